/*
 * Each frame turns thirdPerson toward point1 (left arrow or no key) or point2 (right arrow) and
 * moves it; holding an arrow also swaps Player out for thirdPerson.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour 
{
	public GameObject thirdPerson;
	public Transform point1;
	public Transform point2;
	public GameObject Player;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			Player.SetActive(false);
			thirdPerson.SetActive(true);
			translate(point1);
		}
		else if(Input.GetKey(KeyCode.RightArrow))
		{
			Player.SetActive(false);
			thirdPerson.SetActive(true);
			translate(point2);
		}
		else
			translate(point1);
	}
	
	void translate(Transform p)
	{
		thirdPerson.transform.LookAt(p);
		// Moves along its own forward axis at 18 units per second, scaled by frame time.
		thirdPerson.transform.Translate(Vector3.forward * Time.deltaTime * 18);
	}
}
