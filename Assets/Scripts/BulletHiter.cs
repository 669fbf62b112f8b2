using UnityEngine;

public class BulletHiter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes this bullet 9 seconds after it spawns, hit or not.
		Destroy (gameObject, 9);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
