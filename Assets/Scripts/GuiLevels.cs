/*
 * Level-select menu: Start caches the screen size and loads button skins from Resources, then
 * OnGUI draws two full-screen textures and four text-free buttons whose rectangles are fractions
 * of that cached size, each loading a scene when clicked; Escape in Update also returns to "GUI1".
 */
using UnityEngine;

public class GuiLevels : MonoBehaviour {

   public Texture background;
   public Texture levels;
   public GUIStyle btnLevel1;
   public GUIStyle btnLevel2;
   public GUIStyle btnLevel3;
   public GUIStyle btnBack;


   public int w;
   public int h;

	// Use this for initialization
	void Start ()
    {
        // Cached once, so the button rectangles keep the startup resolution while the backgrounds
        // use the live screen size.
        w = Screen.width;
        h = Screen.height;
        // Resources.Load yields null for a missing asset, leaving the button without a background
        // image.
        btnLevel1.normal.background = Resources.Load("level1") as Texture2D;
        btnLevel2.normal.background = Resources.Load("level2") as Texture2D;
        btnLevel3.normal.background = Resources.Load("level3") as Texture2D;
        btnBack.normal.background = Resources.Load("back") as Texture2D;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel("GUI1");
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levels);
        //level 1
        if(GUI.Button(new Rect(0.15f*w,0.4f*h,0.2f * w,0.3f*h),string.Empty, btnLevel1))
        {
			Debug.Log ("level1" );
            // Level 1 opens "loadingScreen", not a scene of its own.
            Application.LoadLevel("loadingScreen");
        }
        //level 2
        if(GUI.Button(new Rect(0.4f * w, 0.4f * h, 0.2f * w, 0.3f * h), string.Empty, btnLevel2))
        {
			Debug.Log ("level2" );
			Application.LoadLevel("level2");
        }
        //level 3
        if (GUI.Button(new Rect(0.65f * w, 0.4f * h, 0.2f * w, 0.3f * h), string.Empty, btnLevel3))
        {
			Debug.Log ("level3" );
			Application.LoadLevel("level3");
        }
        
        //back
        if (GUI.Button(new Rect(0.07f * w, 0.92f * h, 0.15f * w, 0.08f * h), string.Empty, btnBack))
        {
			Debug.Log ("back" );
			Application.LoadLevel("GUI1");
        }

    }





}
