/*
 * Sets up a bottom-centred horizontal banner ad when the object starts, sliding in from the left
 * and fading out, and then turns ads on.
 */
using UnityEngine;

public class AdvertisementManager : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Debug.Log("Unity Calling Start");
		AdvertisementHandler.Instantiate("YOUR_APP_ID", AdvertisementHandler.AdvSize.BANNER, AdvertisementHandler.AdvOrientation.HORIZONTAL, AdvertisementHandler.Position.BOTTOM, AdvertisementHandler.Position.CENTER_HORIZONTAL, false, AdvertisementHandler.AnimationInType.SLIDE_IN_LEFT, AdvertisementHandler.AnimationOutType.FADE_OUT,AdvertisementHandler.LevelOfDebug.LOW);
		// Ads are enabled only after Instantiate has been given the settings above.
		AdvertisementHandler.EnableAds();
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	void OnGUI() 
	{
	}
}
