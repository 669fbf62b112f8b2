/*
 * Reads two bottle counters from PlayerPrefs every frame, raises one of two static layer flags
 * that other scripts can read, and draws the hit count as a label near the top of the screen.
 */
using UnityEngine;

public class HitBottleCount : MonoBehaviour {
	public GUIStyle text;
	public int countBottles;
	public int numOfBottles;
		public static bool showSecondlayer;
		public static bool showThirdlayer;
	private int w;
	private int h;

	// Use this for initialization
	void Start () {

		w = Screen.width;
		h = Screen.height;
		showSecondlayer = false;
		showThirdlayer = false;
	}
	
	// Update is called once per frame
	void Update () {
		countBottles = PlayerPrefs.GetInt("countBottles");
		numOfBottles = PlayerPrefs.GetInt("numOfBottles");
		// Flags change only when the count is exactly 10, 20 or 30. Any other value, such as 15,
		// leaves the flags as the last match set them, so a layer stays shown until the next
		// milestone.
		if (numOfBottles == 10)
				{
			print ("10 bottles");

			showSecondlayer= true;
			showThirdlayer = false;
				}
		else
			if (numOfBottles == 20)
					{
						print ("20 bottles");

						showThirdlayer = true;
						showSecondlayer = false;
					}
		else
				if (numOfBottles == 30)
						{
			print ("levelcomplete");
			showThirdlayer = false;
			showSecondlayer = false;
					}
	}

	void OnGUI() {
			// For example, a 1000 by 600 screen places the label at x = 420, y = 9.
			GUI.Label(new Rect (0.42f*w,0.015f*h, 0.23f*Screen.width, 0.23f*Screen.height),countBottles.ToString(),text );
		}
}
