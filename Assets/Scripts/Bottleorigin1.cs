/*
 * Tilts 40 degrees upward on start, then every 5 seconds fires prefab 0 or 1 forward at speed 18,
 * ignoring collision with its root, and prints the running shot count.
 */
using UnityEngine;

public class Bottleorigin1 : MonoBehaviour
{
	public GameObject[] projectile;
	internal float speed = 18;
     public int count;

	void Start(){
		transform.Rotate(-40,0,0);
		InvokeRepeating ("LaunchDrum", 5f, 5f);
	}

	void Update(){}

	void LaunchDrum(){
		var shot = (GameObject)  Instantiate(projectile[Random.Range(0,2)],transform.position,transform.rotation);
		shot.rigidbody.velocity = transform.TransformDirection(new Vector3(0,0,speed));
		Physics.IgnoreCollision(shot.collider, transform.root.collider);
		count++;
		print(count);
	}
}
