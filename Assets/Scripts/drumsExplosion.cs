using UnityEngine;

public class drumsExplosion : MonoBehaviour {

    public GameObject explosionParticles;

	// Use this for initialization
	void Start () { }
	
	// Update is called once per frame
	void Update () { }

    void OnCollisionEnter(Collision collision)
    {
        print("drum collide to : " + collision.gameObject.tag);
        // Only objects tagged "Bullet" count, and every such hit spawns another explosion at the
        // drum's position.
        if (collision.gameObject.tag == "Bullet")
        {
            Instantiate(explosionParticles, transform.position, Quaternion.identity);
        }
    }
}
