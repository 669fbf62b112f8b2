/*
 * Shows a StartApp ad on Awake, then each frame retries showAd and reloads until a call returns
 * true.
 */
using UnityEngine;

public class startAppShow : MonoBehaviour 
{
	bool adShow = true;
	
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
		if(adShow)
		{
			adShow = !StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
	}
}
