/*
 * Runs a timed shooting level: a 50-second countdown, a hit count read each frame from the
 * PlayerPrefs key numOfBottles, and OnGUI overlays for pause, game over and level complete. Start
 * zeroes the counter keys so a previous run's count does not carry over. Update turns the count
 * and the clock into the timeEnd or levelComp flags that OnGUI draws from. Pausing sets
 * Time.timeScale to 0, and every button that leaves the pause overlay sets it back to 1. adShow
 * lets an overlay instantiate admobInt once, until Resume or the level-complete More button sets
 * it true again.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TimerBottle : MonoBehaviour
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
	/// Seconds left; Update subtracts from it until it reaches 0 or below.
	/// </summary>
	internal float timeLeft = 50;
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
	public int level2FarBottle;
	public int farBottle;
	public int level70;
	public int startLevel;
	public bool adShow = true;
	public GameObject admobInt;

	public virtual void Start()
	{
		farBottle = 0;
		countBottles = 0;
		numOfBottles = 0;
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
		// Cached once; layout positions scale by these, while several widths and heights read
		// Screen directly.
		w = Screen.width;
		h = Screen.height;
		// A stored value of 1 mutes all audio; any other value, including a missing key, which
		// reads as 0, unmutes it.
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
		// More than 44 hits, that is 45 or more, completes the level at once, even with time left,
		// and stores level70 = 1.
		if (numOfBottles > 44)
		{
			print("next level");
			levelComp = true;
			level70 = 1;
			PlayerPrefs.SetInt("level70", level70);
		}
		if (!(timeLeft <= 0))
			timeLeft -= Time.deltaTime;
		// The static flag picks which tag is gathered into gos each frame.
		if (variableInScriptA)
			gos = GameObject.FindGameObjectsWithTag("DeadDuck");
		else
			gos = GameObject.FindGameObjectsWithTag("DeadBird");
		// The end check compares this text with "0", so the level ends when the shown integer
		// reaches 0.
		GetComponent<GUIText>().text = UnityScript.Lang.UnityBuiltins.parseInt(timeLeft).ToString();
		if (GetComponent<GUIText>().text == "0")
			if (numOfBottles < 45)
			{
				print("GameOver");
				timeEnd = true;
			}
			else
			{
				print("next level");
				levelComp = true;
				level70 = 1;
				PlayerPrefs.SetInt("level70", level70);
			}
	}

	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, 0.1f * h), bar1);
		GUI.Label(new Rect(0.21f * w, 0.015f * h, 0.23f * Screen.width, 0.23f * Screen.height), numOfBottles.ToString(), hitBottleCount);
		if (startlabel)
		{
			GUI.Label(new Rect(0.25f * w, 0.12f * h, 0.5f * Screen.width, 0.43f * Screen.height), "Shoot 45 objects to clear" + "\n" + "the level ", labelStart);
			// Invoke is scheduled on every GUI call while the label shows; the label disappears 10
			// seconds after the first call.
			Invoke("DontShowStartLabel", 10);
		}
		GUI.Label(new Rect(0.06f * w, 0.015f * h, 0.23f * Screen.width, 0.23f * Screen.height), UnityScript.Lang.UnityBuiltins.parseInt(timeLeft).ToString(), text);
		// Escape pauses too; with timeScale 0, Time.deltaTime is 0, so Update's countdown stops.
		if (GUI.Button(new Rect(0.95f * w, 0.01f * h, 0.03f * w, 0.07f * h), string.Empty, btnPause) || Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 0;
			GUIEnabled = true;
		}
		if (GUIEnabled)
		{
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
				// timeScale persists across scene loads, so it is restored to 1 before reloading.
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(0.58f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMenu))
			{
				Time.timeScale = 1;
				Application.LoadLevel("GUI1");
			}
		}
		// Overlays are drawn in the order pause, game over, level complete, so a later one covers
		// an earlier one if both flags are set.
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
			if (GUI.Button(new Rect(0.22f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnNext))
			{
				startLevel = 7;
				// Stored under startLevel before loadingScreen is loaded.
				PlayerPrefs.SetInt("startLevel", startLevel);
				Application.LoadLevel("loadingScreen");
			}
			if (GUI.Button(new Rect(0.4f * w, 0.48f * h, 0.15f * w, 0.2f * h), string.Empty, btnMenu))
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
		// Reached only through Invoke by name from OnGUI, so the name must match that string.
		startlabel = false;
	}
}
