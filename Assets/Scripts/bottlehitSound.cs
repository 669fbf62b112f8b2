using UnityEngine;

public class bottlehitSound : MonoBehaviour {
	public AudioClip hitSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "Bullet") {
			// Needs an AudioSource on this object; overlapping hits play together.
			audio.PlayOneShot(hitSound);
		}
	}
}
