/*
 * Runs a timed barrel level: an 80-second countdown, a hit-count HUD, and pause, game-over and
 * level-complete overlays. Start zeroes four PlayerPrefs counters. Update rereads numOfBottles
 * from PlayerPrefs each frame, so hits reach this class only through that key. Reaching 40 hits,
 * or holding 40 when the timer shows 0, sets levelComp and stores level60 = 1. Otherwise a timer
 * of 0 sets timeEnd. OnGUI turns these flags into overlays.
 */
using UnityEngine;
using UnityScript.Lang;

public class TimerBottle5 : MonoBehaviour
{
	public GUIStyle text,labelStart,hitBottleCount;
	public GUIStyle btnPause,btnResume,btnRestart,btnMenu,btnMore,btnNext;
	internal float  timeLeft = 80;
	public  Texture bars;
	public int level2;
	public static bool variableInScriptA;
	public GameObject[] gos;
	public GameObject timer;
	public int w,h;
	public int countBottles,numOfBottles;
	public bool GUIEnabled = false;
	public bool timeEnd = false;
	public bool levelComp = false;
	public bool startlabel = true;
	public Texture paused,gameOver,levelComplete;
	public Texture bar1;
	public int sound1;
	public int level60;
	public int startLevel;

	public int level2FarBottle;
	public int farBottle;
	public bool adShow = true;
	public GameObject admobInt;
	
	
	void Start ()
	{
		farBottle=0;
		level2FarBottle=0;
		countBottles=0;
		numOfBottles=0;

		// Zeroing the stored counters keeps a previous run's hits from carrying into this one.
		PlayerPrefs.SetInt("level2FarBottle",level2FarBottle);
		PlayerPrefs.SetInt("farBottle",farBottle);
		PlayerPrefs.SetInt("countBottles",countBottles);
		PlayerPrefs.SetInt("numOfBottles",numOfBottles);

		text.normal.background = Resources.Load("score_bar")as Texture2D; 
		btnPause.normal.background = Resources.Load("pause")as Texture2D; 
		btnResume.normal.background = Resources.Load("resume")as Texture2D; 
		btnRestart.normal.background = Resources.Load("restart")as Texture2D; 
		btnMenu.normal.background = Resources.Load("home")as Texture2D; 
		btnMore.normal.background = Resources.Load("moree")as Texture2D; 
		btnNext.normal.background = Resources.Load("next")as Texture2D; 
		
		w = Screen.width;
		h = Screen.height;
		
		sound1=PlayerPrefs.GetInt("sound");	
		print (sound1);
		// A stored sound of 1 pauses all audio; any other value, including the default 0 for a
		// missing key, leaves it playing.
		if(sound1==1)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
		
	}

	void Update()
	{	
		numOfBottles = PlayerPrefs.GetInt("numOfBottles");
		countBottles = PlayerPrefs.GetInt("countBottles");
		
		// More than 39 means 40 or more hits, the same threshold the timer check uses.
		if(numOfBottles > 39)
		{
			print("next level");
			levelComp = true;
			
			//here we level 60
			level60=1;
			PlayerPrefs.SetInt("level60",level60);
		}
		
		if (timeLeft > 0)
		{
			// Time.deltaTime is 0 while paused with timeScale 0, so the countdown freezes under
			// the pause overlay.
			timeLeft -= Time.deltaTime;
		}
		if(variableInScriptA == true)
		{
			gos = GameObject.FindGameObjectsWithTag("DeadDuck");
		}
		else
		{
			gos = GameObject.FindGameObjectsWithTag("DeadBird");
		}
		
		guiText.text = UnityBuiltins.parseInt(timeLeft).ToString();
		
		// parseInt drops the fraction, so the label reads 0 once under one second remains, e.g.
		// 0.7 becomes 0.
		if(guiText.text == "0")
		{		
			if(numOfBottles < 40)
			{
				print("GameOver");
				timeEnd = true;
			}
			else
			{
				print("next level");
				levelComp = true;
				
				level60=1;
				PlayerPrefs.SetInt("level60",level60);
			}
		}
		
	}
		
	void OnGUI ()
	{
		// w and h are captured in Start, so these sizes keep the launch screen size while
		// Screen.width terms follow the current one.
		GUI.DrawTexture(new Rect(0, 0, Screen.width,0.1f*h), bar1);
		GUI.Label(new Rect(0.19f*w, 0.015f*h, 0.23f*Screen.width, 0.23f*Screen.height), numOfBottles.ToString() ,hitBottleCount);
		
		if(startlabel)	
		{
			GUI.Label(new Rect(0.25f*w, 0.12f*h, 0.5f*Screen.width, 0.43f*Screen.height), "Shoot 40 barrels to clear"+"\n"+"the level " ,labelStart);
			// Invoke runs on scaled time and is scheduled again on every GUI pass while the label
			// shows; the first to fire hides it.
			Invoke("DontShowStartLabel",10);
		}
			
		GUI.Label(new Rect(0.06f*w, 0.015f*h, 0.23f*Screen.width, 0.23f*Screen.height), UnityBuiltins.parseInt(timeLeft).ToString(),text); 
		if(GUI.Button (new Rect(0.95f*w, 0.01f*h, 0.03f*w, 0.07f*h),string.Empty,btnPause)|| Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale=0;
			GUIEnabled=true;
		}

		if(GUIEnabled==true)
		{
			// adShow makes each overlay create the ad object once rather than every GUI pass;
			// Resume resets it for the next pause.
			if (adShow == true) 
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), paused);
			
			if(GUI.Button (new Rect(0.22f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnResume))
			{
				adShow = true;
				Time.timeScale=1;
				GUIEnabled=false;
			}
			
			if(GUI.Button (new Rect(0.4f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnRestart))
			{
				// timeScale is global and survives scene loads, so it is restored before
				// reloading.
				Time.timeScale=1;
				Application.LoadLevel (Application.loadedLevel);
			}
			
			if(GUI.Button (new Rect(0.58f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnMenu))
			{
				Time.timeScale=1;
				Application.LoadLevel("GUI1");
			}
		}
		
		if(timeEnd==true)
		{
			if (adShow == true) 
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), gameOver);
			if(GUI.Button (new Rect(0.22f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnRestart))
				Application.LoadLevel (Application.loadedLevel);
			
			if(GUI.Button (new Rect(0.4f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnMenu))
				Application.LoadLevel("GUI1");
			
			if(GUI.Button (new Rect(0.58f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnMore))
				Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
		}
		
		
		// Drawn after the game-over overlay, so this panel covers it if both flags are set.
		if(levelComp==true)
		{
			if (adShow == true) 
			{
				Instantiate(admobInt);
				adShow = false;
			}
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelComplete);
			if(GUI.Button (new Rect(0.22f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnNext))
			{
				startLevel=6;
				// Stores 6 under startLevel before switching to the scene named loadingScreen.
				PlayerPrefs.SetInt("startLevel",startLevel);
				Application.LoadLevel("loadingScreen");
			}
			
			if(GUI.Button (new Rect(0.4f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnMenu))
				Application.LoadLevel("GUI1");
			
			if(GUI.Button (new Rect(0.58f*w, 0.48f*h, 0.15f*w, 0.2f*h),string.Empty,btnMore))
			{
				adShow = true;
				Application.OpenURL("https://store.example/apps/dev?id=0000000000000000000");
			}
		}
	}
			
	void DontShowStartLabel (){
		startlabel = false;	
	}
}
