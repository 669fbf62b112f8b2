using UnityEngine;

public class startAppShow : MonoBehaviour 
{
	bool adshow = true;
	
	void Awake () 
	{
		StartApp.StartAppWrapper.loadAd();
		StartApp.StartAppWrapper.showAd();
	}
	
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(adshow)
		{
			// Retries each frame until showAd reports success, then stops.
			adshow = !StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}
}
