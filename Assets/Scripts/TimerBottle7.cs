/*
 * Runs a timed bottle-shooting level with a 76-second countdown and a goal of 35 hits, read each
 * frame from the PlayerPrefs key numOfBottles. Start zeroes four counter keys, and Update turns
 * the count and the clock into timeEnd or levelComp. OnGUI draws a score bar, a start hint that
 * hides itself after 10 seconds, and overlays for pause, game over and level complete. Pausing
 * sets Time.timeScale to 0, and every pause-overlay button restores it to 1. adShow gates
 * instantiating admobInt to once per overlay until reset.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimerBottle7 : MonoBehaviour
{
	public GUIStyle text;
	public GUIStyle labelStart;
	public GUIStyle hitBottleCount;
	public GUIStyle btnPause;
	public GUIStyle btnResume;
	public GUIStyle btnRestart;
	public GUIStyle btnMenu;
	public GUIStyle btnMore;
	public GUIStyle btnNext;
	public GameObject[] gos;
	public GameObject timer;
	[NonSerialized]
	public static bool variableInScriptA;
	/// <summary>
	/// Seconds on the clock at start; Update stops subtracting once it is 0 or below.
	/// </summary>
	internal float timeLeft = 76;
	public Texture bars;
	public int level2;
	public int w;
	public int h;
	public int countBottles;
	public int numOfBottles;
	public bool GUIEnabled;
	public bool timeEnd;
	public bool levelComp;
	public bool startlabel = true;
	public Texture paused;
	public Texture gameOver;
	public Texture levelComplete;
	public Texture bar1;
	public int sound1;
	public int level70;
	public int startLevel;
	public int level2FarBottle;
	public int farBottle;
	public bool adShow = true;
	public GameObject admobInt;

	public virtual void Start()
	{
		farBottle = 0;
		level2FarBottle = 0;
		countBottles = 0;
		numOfBottles = 0;
		// Zeroed at load so Update never reads a count left over from an earlier run.
		PlayerPrefs.SetInt("level2FarBottle", level2FarBottle);
		PlayerPrefs.SetInt("farBottle", farBottle);
		PlayerPrefs.SetInt("countBottles", countBottles);
		PlayerPrefs.SetInt("numOfBottles", numOfBottles);
		text.normal.background = Resources.Load("score_bar") as Texture2D;
		btnPause.normal.background = Resources.Load("pause") as Texture2D;
		btnResume.normal.background = Resources.Load("resume") as Texture2D;
		btnRestart.normal.background = Resources.Load("restart") as Texture2D;
		btnMenu.normal.background = Resources.Load("home") as Texture2D;
		btnMore.normal.background = Resources.Load("moree") as Texture2D;
		btnNext.normal.background = Resources.Load("next") as Texture2D;
		w = Screen.width;
		h = Screen.height;
		// A stored sound value of 1 pauses the AudioListener; any other value, including a missing
		// key read as 0, unpauses it.
		sound1 = PlayerPrefs.GetInt("sound");
		print(sound1);
		if (sound1 == 1)
			AudioListener.pause = true;
		else
			AudioListener.pause = false;
	}

	public virtual void Update()
	{
		numOfBottles = PlayerPrefs.GetInt("numOfBottles");
		countBottles = PlayerPrefs.GetInt("countBottles");
		// More than 34 hits, that is 35 or more, completes the level without waiting for the
		// timer.
		if (numOfBottles > 34)
		{
			print("next level");
			levelComp = true;
		}
		if (!(timeLeft <= 0))
			timeLeft -= Time.deltaTime;
		if (variableInScriptA)
			gos = GameObject.FindGameObjectsWithTag("DeadDuck");
		else
			gos = GameObject.FindGameObjectsWithTag("DeadBird");
		GetComponent<GUIText>().text = UnityScript.Lang.UnityBuiltins.parseInt(timeLeft).ToString();
		// The check compares the displayed text, so it fires once the integer shown reaches 0;
		// fewer than 35 hits then means game over.
		if (GetComponent<GUIText>().text == "0")
			if (numOfBottles < 35)
			{
				print("GameOver");
				timeEnd = true;
			}
			else
			{
				print("next level");
				levelComp = true;
			}
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, 0.1f * h), bar1);
		GUI.Label(new Rect(0.25f * w, 0.015f * h, 0.23f * Screen.width, 0.23f * Screen.height), numOfBottles.ToString(), hitBottleCount);
		if (startlabel)
		{
			GUI.Label(new Rect(0.25f * w, 0.12f * h, 0.5f * Screen.width, 0.43f * Screen.height), "Shoot 35 bottles to clear" + "\n" + "the level ", labelStart);
			// Scheduled on every GUI call while startlabel is true; the label hides 10 seconds
			// after the first call.
			Invoke("DontShowStartLabel", 10);
		}
		GUI.Label(new Rect(0.06f * w, 0.015f * h, 0.23f * Screen.width, 0.23f * Screen.height), UnityScript.Lang.UnityBuiltins.parseInt(timeLeft).ToString(), text);
		// Escape pauses too; timeScale 0 makes Time.deltaTime 0, freezing the countdown.
		if (GUI.Button(new Rect(0.95f * w, 0.01f * h, 0.03f * w, 0.07f * h), string.Empty, btnPause) || Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			GUIEnabled = true;
		}
		if (GUIEnabled)
		{
			// adShow stays false after one instantiation until Resume or the level-complete More
			// button sets it true.
			if (adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), paused);
			if (GUI.Button(new Rect(0.22f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnResume))
			{
				adShow = true;
				Time.timeScale = 1;
				GUIEnabled = false;
			}
			if (GUI.Button(new Rect(0.4f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnRestart))
			{
				Time.timeScale = 1;
				// timeScale carries across scene loads, so it is set back to 1 first.
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(0.58f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMenu))
			{
				Time.timeScale = 1;
				Application.LoadLevel("GUI1");
			}
		}
		// Overlays draw in sequence, so level complete covers game over if both flags are set.
		if (timeEnd)
		{
			if (adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), gameOver);
			if (GUI.Button(new Rect(0.22f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnRestart))
				Application.LoadLevel(Application.loadedLevel);
			if (GUI.Button(new Rect(0.4f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMenu))
				Application.LoadLevel("GUI1");
			if (GUI.Button(new Rect(0.58f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMore))
				Application.OpenURL("https://apps.example/developer");
		}
		if (levelComp)
		{
			if (adShow)
			{
				Instantiate(admobInt);
				adShow = false;
			}
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), levelComplete);
			// The level-complete overlay offers only the menu and More buttons, with no button
			// that loads another level.
			if (GUI.Button(new Rect(0.22f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMenu))
				Application.LoadLevel("GUI1");
			if (GUI.Button(new Rect(0.58f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMore))
			{
				adShow = true;
				Application.OpenURL("https://apps.example/developer");
			}
		}
	}

	public virtual void DontShowStartLabel()
	{
		// Called by name through Invoke, so the method name must match the string in OnGUI.
		startlabel = false;
	}
}
