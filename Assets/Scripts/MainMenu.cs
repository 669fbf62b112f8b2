/*
 * Drives the title, level-select, quit and help screens with four bool flags that OnGUI checks in
 * turn each GUI pass. Update applies the saved sound setting and maps Escape to moving between
 * screens. Level buttons write the chosen level to PlayerPrefs under "startLevel" and load the
 * "loadingScreen" scene, which reads that key back. Unlock state comes from PlayerPrefs keys
 * written elsewhere.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// Starts true, so the title buttons show until another screen clears it.
	/// </summary>
	private bool mainMenu= true;

	
	public Texture background;
	public Texture btnSoundOn;
	public Texture btnSoundOff;
	public Texture btnHelp;
	public Texture btnMore;
	public Texture btnPlay;
	public Texture levels;
	public Texture quitScreen;
	public Texture helpScreen;
	
	private bool GUILevels;
	
	private bool lockLevel2;
	private bool quit;
	private bool help;
	/// <summary>
	/// 1 means muted (AudioListener paused) and 0 means audio on. The value is saved under the
	/// "sound" key.
	/// </summary>
	public int sound;
	public int startLevel;
	public GUIStyle btnLevel1 ;
	public GUIStyle btnLevel2 ;
	public GUIStyle btnLock1 ;
	public GUIStyle btnLock2 ;
	public GUIStyle btnLock3 ;
	public GUIStyle btnLock4 ;
	public GUIStyle btnLock5 ;
	public GUIStyle btnLock6 ;
	public GUIStyle btnLock7 ;
	public GUIStyle btnLevel3 ;
	public GUIStyle btnLevel4 ;
	public GUIStyle btnLevel5 ;
	public GUIStyle btnLevel6 ;
	public GUIStyle btnLevel7 ;
	
	public GUIStyle btnBack;
	public GUIStyle btnYes;
	public GUIStyle btnNo;
	
	/// <summary>
	/// Cached once in Start, so button rectangles keep the size the screen had then. The
	/// full-screen textures read Screen.width and Screen.height directly instead.
	/// </summary>
	public int w;
	public int h;
	
	// Use this for initialization
	void Start () {
		w= Screen.width;
		h= Screen.height;
		
		btnLevel1.normal.background =Resources.Load("1") as Texture2D;
		btnLevel2.normal.background =Resources.Load("2") as Texture2D;
		btnLock1.normal.background =Resources.Load("lock")as Texture2D;
		btnLock2.normal.background =Resources.Load("lock")as Texture2D;
		btnLock3.normal.background =Resources.Load("lock")as Texture2D;
		btnLock4.normal.background =Resources.Load("lock")as Texture2D;
		btnLock5.normal.background =Resources.Load("lock")as Texture2D;
		btnLock6.normal.background =Resources.Load("lock")as Texture2D;
		btnLock7.normal.background =Resources.Load("lock")as Texture2D;
		
		btnLevel3.normal.background =Resources.Load("3")as Texture2D;

		btnLevel4.normal.background =Resources.Load("4")as Texture2D;
		btnLevel5.normal.background =Resources.Load("5")as Texture2D;
		btnLevel6.normal.background =Resources.Load("6")as Texture2D;
		btnLevel7.normal.background =Resources.Load("7")as Texture2D;
		
		btnBack.normal.background =Resources.Load("back")as Texture2D;
		btnNo.normal.background =Resources.Load("noo")as Texture2D;
		btnYes.normal.background =Resources.Load("yess")as Texture2D;


		// A missing key returns 0, so audio is on at first launch.
		sound = PlayerPrefs.GetInt ("sound");
		if (sound == 1) {	
			AudioListener.pause = true; }
		else {
			AudioListener.pause = false;		
				}
	
	
	}
	
	// Update is called once per frame
	void Update () {
		// The pause state is applied again every frame, so anything else that changes
		// AudioListener.pause is overridden while this menu runs.
		if (sound == 1) {
						AudioListener.pause = true;	
		}
		else { AudioListener.pause = false; }
		
		// Escape closes help, level select or the quit prompt, checked in that order, and returns
		// to the title. From the title it opens the quit prompt.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		   if(help)
			{
				help=false;
				mainMenu=true;
			}
			else
			if(GUILevels)
			{
				GUILevels=false;
				mainMenu=true;
			}
			else
			if(quit)
			{
				quit=false;
				mainMenu=true;
			}
			else
			quit=true;
	
		}	
	}
	void OnGUI  () {
		
		// A clear background colour hides the default button boxes, so only the textures on the
		// title buttons show.
		GUI.backgroundColor = Color.clear;
		GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height),background);
		
		if (mainMenu ) {
			

			// show main menu with buttons
					
			if (GUI.Button(new Rect(0.19f*w,0.58f*h,0.16f*w,0.18f*h),btnHelp)) {
				help=true;
				mainMenu=false;
				Debug.Log("help");
						}
			// sound on off
			if (sound == 1) {

				// The button shows the current state. Pressing it flips the pause, stores the new
				// value and redraws the other button on the next pass.
				if (GUI.Button(new Rect(0.09f*w,0.45f*h,0.16f*w,0.18f*h),btnSoundOn)) {
					AudioListener.pause =false;
					sound =0;
					PlayerPrefs.SetInt ("sound",sound);
						}
			}
			else
			
					if (GUI.Button(new Rect(0.09f*w,0.45f*h,0.16f*w,0.18f*h),btnSoundOff))
					{
					AudioListener.pause = true;
					sound =1;
					PlayerPrefs.SetInt ("sound",sound);
			}

			
			if (GUI.Button(new Rect(0.02f*w,0.58f*h,0.16f*w,0.18f*h),btnMore)) {
				Debug.Log("more");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games");
				
									}
			
			
			// Switches to level select. The title buttons stop drawing because mainMenu is now
			// false.
			if (GUI.Button(new Rect(0.06f*w,0.26f*h,0.22f*w,0.22f*h),btnPlay)) {
			
			Debug.Log ("play");
			GUILevels=true;
			mainMenu = false;
			}
				
				
			}
		// Each level button sits on a grid of 0.1w by 0.14h cells. With w = 1000 the first row
		// starts at x = 220, 340, 460 and 580.
		if (GUILevels) {
			
			GUI.backgroundColor = Color.white;
			GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height),levels);
	
			
			
			
			
			
			
			// show second menu with levels
				if (GUI.Button(new Rect(0.22f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLevel1)) {
					
					Debug.Log("level1");
					startLevel = 1;
					PlayerPrefs.SetInt ("startLevel",startLevel);
					Application.LoadLevel("loadingScreen");
					}
				// Level 1 is always open. Levels 2 to 7 show their own button only when the
				// matching "levelN0" key equals 1. Otherwise a lock button draws in the same spot
				// and only logs when pressed.
				int level2 = PlayerPrefs.GetInt ("level20");
				if (level2 == 1) {

					if (GUI.Button(new Rect(0.34f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLevel2)) {
						
						Debug.Log("level2");
						startLevel = 2;
						PlayerPrefs.SetInt ("startLevel",startLevel);
						Application.LoadLevel("loadingScreen");
					}
				
				}
				else 
				if (GUI.Button(new Rect(0.34f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLock2)) {
					
					Debug.Log("level2Lock");
				}
				
				int level3 = PlayerPrefs.GetInt ("level30");
				if (level3 == 1) {
					if (GUI.Button(new Rect(0.46f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLevel3)) {
						
						Debug.Log("level3");
						startLevel = 3;
						PlayerPrefs.SetInt ("startLevel",startLevel);
						Application.LoadLevel("loadingScreen");
					}
				
				}
				else
				if (GUI.Button(new Rect(0.46f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLock3)) {
					
					Debug.Log("level3Lock");
				}
				
				int level4 = PlayerPrefs.GetInt ("level40");
				if (level4 == 1) {
					if (GUI.Button(new Rect(0.58f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLevel4)) {
						
						Debug.Log("level4");
						startLevel = 4;
						PlayerPrefs.SetInt ("startLevel",startLevel);
						Application.LoadLevel("loadingScreen");
					}
				
				}
				else
				if (GUI.Button(new Rect(0.58f*w,0.44f*h,0.1f*w,0.14f*h),"",btnLock4)) {
					
					Debug.Log("level4Lock");
				}
				
				int level5 = PlayerPrefs.GetInt ("level50");
				if (level5 == 1) {
				
					if (GUI.Button(new Rect(0.28f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLevel5)) {
					
					Debug.Log("level5");
					startLevel = 5;
					PlayerPrefs.SetInt ("startLevel",startLevel);
					Application.LoadLevel("loadingScreen");
				}
			}
			else
				if (GUI.Button(new Rect(0.28f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLock5)) {
				
				Debug.Log("level5Lock");
				}
				
				int level6 = PlayerPrefs.GetInt ("level60");
				if (level6 == 1) {
				
					if (GUI.Button(new Rect(0.4f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLevel6)) {
					
					Debug.Log("level6");
					startLevel = 6;
					PlayerPrefs.SetInt ("startLevel",startLevel);
					Application.LoadLevel("loadingScreen");
				}
			}
			else
				if (GUI.Button(new Rect(0.4f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLock6)) {
				
				Debug.Log("level6Lock");
				}
				
				int level7 = PlayerPrefs.GetInt ("level70");
				if (level7 == 1) {
				
					if (GUI.Button(new Rect(0.52f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLevel7)) {
					
					Debug.Log("level7");
					startLevel = 7;
					PlayerPrefs.SetInt ("startLevel",startLevel);
					Application.LoadLevel("loadingScreen");
				}
			}
			else
				if (GUI.Button(new Rect(0.52f*w,0.59f*h,0.1f*w,0.14f*h),"",btnLock7)) {
				
				Debug.Log("level7Lock");
				}
				
			
				// Leaves level select by loading the "GUI1" scene rather than resetting the flags.
				if (GUI.Button(new Rect(0f,0f,0.1f*w,0.07f*w),"",btnBack)) {
				Debug.Log("back");
				Application.LoadLevel("GUI1");
					
				}
			
				
				
			}
		
		// While quit is set, the title and level flags are cleared on every pass, so only the
		// prompt's buttons stay active. "No" returns to the title.
		if (quit) {
			GUI.backgroundColor = Color.white;
			mainMenu= false;
			GUILevels = false;
			GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height),quitScreen);
			
			if (GUI.Button(new Rect(0.29f*w,0.54f*h,0.08f*w,0.11f*h),"",btnYes)) {
				Application.Quit ();
				
			}
			
			if (GUI.Button(new Rect(0.59f*w,0.54f*h,0.08f*w,0.11f*h),"",btnNo)) {
				quit=false;
				mainMenu= true;
				
			}
			
			
		}
		
		// The help screen draws no button of its own, so only Escape in Update leaves it.
		if (help) {
			GUI.DrawTexture(new Rect(0,0, Screen.width,Screen.height),helpScreen);
			mainMenu = false;
			
		}
		
		
		
	}
}
