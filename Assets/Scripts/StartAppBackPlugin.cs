using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape)) 
		{
			// When onBackPressed returns false, the back key goes unhandled there, so the app
			// quits.
			if(false == StartApp.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}
		}
	}
	
	private void exit()
	{
		Application.Quit();
	}
}
