/*
 * Runs one timed level. Update counts a 210-second clock down, and once it goes below zero it
 * compares the count of objects tagged DeadBird3 against 30, raising either the game-over flag or
 * the level-complete flag. Each OnGUI pass reads those flags, along with the pause and quit flags,
 * to draw the timer bar and full-screen overlays whose buttons reload scenes, resume or quit. Each
 * overlay spawns the admobInt prefab once per showing, guarded by the shared adShow flag.
 */
using UnityEngine;

public class Timer3 : MonoBehaviour 
{
	public GUIStyle text;
	public GUIStyle btnPause;
	public GUIStyle btnResume;
	public GUIStyle btnRestart;
	public GUIStyle btnMenu;
	public GUIStyle btnMore;
	public GUIStyle btnNext;
	public GUIStyle btnYes;
	public GUIStyle btnNo;
	public GUIStyle labelStart;
	public Texture paused;
	public Texture gameOver;
	public Texture levelComplete;
	public Texture bar;
	public Texture quitScreen;
	
	/// <summary>
	/// Screen size is cached in Start and used to scale the HUD and button rectangles as fractions
	/// of the screen.
	/// </summary>
	int w;
	int h;
	int sound;
	int startLevel;
	
	/// <summary>
	/// Seconds remaining; 210 displays as 3:30.
	/// </summary>
	float timeLeft = 210;
	
	GameObject[] deadBirds;
	
	bool GUIEnabled;
	bool timeEnd;
	bool levelComp;
	bool quit;
	bool startlabel = true;
	
	public GameObject admobInt;
	
	/// <summary>
	/// Set false after an overlay spawns admobInt, so repeated OnGUI calls for the same overlay
	/// create it only once; Resume and No set it back to true.
	/// </summary>
	public bool adShow = true;
	
	void Start()
	{
		btnPause.normal.background = Resources.Load("pause") as Texture2D;
		btnResume.normal.background = Resources.Load("resume") as Texture2D;
		btnRestart.normal.background = Resources.Load("restart") as Texture2D;
		btnMenu.normal.background = Resources.Load("menu") as Texture2D;
		btnMore.normal.background = Resources.Load("moree") as Texture2D;
		btnNext.normal.background = Resources.Load("next") as Texture2D;
		btnNo.normal.background = Resources.Load("no") as Texture2D;
		btnYes.normal.background = Resources.Load("yes") as Texture2D;
		
		w = Screen.width;
		h = Screen.height;
		
		// A stored value of 1 pauses all audio through AudioListener; any other value, including
		// the default 0 when the key is absent, unpauses it.
		sound = PlayerPrefs.GetInt("sound");
		print(sound);
		
		if (sound == 1)
		{
			AudioListener.pause = true;
		}
		else
		{
			AudioListener.pause = false;
		}
	}
	
	void Update()
	{
		// Counted again every frame so the check below sees the current number of tagged objects.
		deadBirds = GameObject.FindGameObjectsWithTag("DeadBird3");
		
		//Time
		if(timeLeft >0)
		{
			timeLeft -= Time.deltaTime;
		}
		else if(timeLeft <0)
		{
			// Winning needs at least 30 tagged objects when the clock has run out; 29 gives game
			// over.
			if(deadBirds.Length < 30)
			{
				Debug.Log("gameOver");
				timeEnd = true;
			}
			else
			{
				Debug.Log("Next Level");
				levelComp = true;
			}
		}
		
		GetComponent<GUIText>().text =  ((int)timeLeft).ToString();
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			quit= true;
		}
	}
	
	void OnGUI()
	{
		if(startlabel)
		{
			GUI.Label(new Rect(Screen.width/2 -50 ,0.02f*h,100,50), "Shoot 30 birds to clear\n the level ",labelStart);
			
			// Called on every OnGUI pass while the label shows; the first scheduled call, ten
			// seconds later, clears startlabel.
			Invoke("DontShowStartLabel" ,10);
		}
		
		GUI.DrawTexture(new Rect(0.02f * w ,0.045f * h,0.19f * w,0.19f*h),bar);
		
		int minutes = Mathf.FloorToInt(timeLeft/60);
		int seconds = Mathf.FloorToInt(timeLeft%60);
		
		// Past zero both parts go negative: at -0.5 seconds, FloorToInt(-0.5/60) is -1 and
		// FloorToInt(-0.5%60) is -1, so 00:00 is shown instead.
		if(minutes >=0 || seconds>=0)
		{
			string timeString = string.Format("{0:0}:{1:00}", minutes, seconds );
			GUI.Label(new Rect(0.03f * w ,0.07f * h,0.23f * w,0.23f*h),"Time : "+timeString,text);
		}
		else
		{
			GUI.Label(new Rect(0.03f * w ,0.07f * h,0.23f * w,0.23f*h),"Time : 00:00",text);
		}
		
		//pause
		if(GUI.Button(new Rect(0.9f * w,0.03f * h,0.05f * w,0.1f*h),"",btnPause))
		{
			Debug.Log("pause");
			
			// A time scale of 0 makes Time.deltaTime 0, which stops the countdown in Update.
			Time.timeScale = 0;
			GUIEnabled = true;
		}
		
		//Paused screen
		if(GUIEnabled)
		{
			if(adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),paused);
			
			if(GUI.Button(new Rect(0.15f * w,0.4f * h,0.2f * w,0.3f * h),"",btnResume))
			{
				Debug.Log("resume");
				
				Time.timeScale = 1;
				GUIEnabled = false;
				adShow = true;
			}
			
			if(GUI.Button(new Rect(0.4f * w,0.4f * h,0.2f * w,0.3f * h),"",btnRestart))
			{
				Debug.Log("restart");
				// Time.timeScale carries over into the next scene, so it is restored before
				// leaving the paused state.
				Time.timeScale = 1;
				startLevel = 3;
			
				PlayerPrefs.SetInt("startLevel" ,startLevel);
				
				Application.LoadLevel("loadingScreen");
			}
			
			if(GUI.Button(new Rect(0.65f * w,0.4f * h,0.2f * w,0.3f * h),"",btnMenu))
			{
				Debug.Log("menu");
				Time.timeScale = 1;
				Application.LoadLevel("GUI1");	
			}
		}
		
		
		//Time End
		if(timeEnd)
		{
			if(adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),gameOver);
			
			if(GUI.Button(new Rect(0.15f * w,0.4f * h,0.2f * w,0.3f * h),"",btnRestart))
			{
				Debug.Log("restart");
				startLevel = 3;
			
				PlayerPrefs.SetInt("startLevel" ,startLevel);
				Application.LoadLevel("loadingScreen");
			}
			
			if(GUI.Button(new Rect(0.4f * w,0.4f * h,0.2f * w,0.3f * h),"",btnMenu))
			{
				Debug.Log("menu");
				Application.LoadLevel("GUI1");	
			}
			
			if(GUI.Button(new Rect(0.65f * w,0.4f * h,0.2f * w,0.3f * h),"",btnMore))
			{
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
				Debug.Log("more");
			}
		}
		
		//Level Complete
		if(levelComp)
		{
			if(adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelComplete);
			
			if(GUI.Button(new Rect(0.15f * w,0.4f * h,0.2f * w,0.3f * h),"",btnMenu))
			{
				Debug.Log("menu");
				Application.LoadLevel("GUI1");	
			}
			
			if(GUI.Button(new Rect(0.65f * w,0.4f * h,0.2f * w,0.3f * h),"",btnMore))
			{
				Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
				Debug.Log("more");
			}
		}
		
		// quit 
		if(quit)
		{
			if(adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),quitScreen);
			
			if(GUI.Button(new Rect(0.25f * w,0.4f * h,0.2f * w,0.3f * h),"",btnYes))
			{
			    Application.Quit();
			}
			
			if(GUI.Button(new Rect(0.55f * w,0.4f * h,0.2f * w,0.3f * h),"",btnNo))
			{
			    quit = false;
				adShow = true;
			}
		}
	}
	
	void DontShowStartLabel()
	{
		startlabel = false;
	}
}
