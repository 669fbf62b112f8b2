/*
 * Holds one shared, lazily created record of the current level's stats and settings, plus the
 * string keys for saved data. Callers reach it through Instance, raise counters with the Increase
 * and Add methods, and clear the per-level counters with ResetData.
 */
using UnityEngine;

public class AppLevelData
{
	private static AppLevelData instance;

    public int Killed;
    public int HeadShots;
    public int Accuracy;
    public int score;
    public int coins;

    public int target=13;
    public int timeDuration=70;
    public bool VolumeOn=true;

    public int OverAllTopScore;

    public bool ShotPlayed;
    public Vector3 PlayerPos;

	/// <summary>
	/// Private, so Instance is the only way to get an object.
	/// </summary>
	private AppLevelData ()
	{
	}

	public static AppLevelData Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AppLevelData();
			}

			return instance;
		}
	}

	public static string FIRST_START_KEY="firststart";
	public static string GAME_INDEX="gameindex";
	public static string COINS_KEY="coins";
	
	public static string PLAYER_EXISTS_KEY="player_exists";
	public static string PLAYER_NAME_KEY="player_name";
	
	public static string BEST_SCORE_KEY="best_score";
	public static string GAME_BESTSCORE_KEY="game_bestscore";

    public void IncreaseKilled()
    {
        Killed++;
    }
    public void IncreaseHeadShots()
    {
        HeadShots++;
    }
    public void AddScore(int value)
    {
        score += value;
    }
    public void AddCoins(int value)
    {
        coins += value;
    }
    public void SetTarget(int value)
    {
        target = value;
    }
    public void SetTimeDuration(int value)
    {
        timeDuration = value;
    }

    public void SetPlayerPos(Vector3 pos)
    {
        PlayerPos = pos;
    }
    /// <summary>
    /// Clears only the five per-level counters. Target, timeDuration, VolumeOn, OverAllTopScore,
    /// ShotPlayed and PlayerPos keep their values.
    /// </summary>
    public void ResetData()
    {
        Killed = 0;
        HeadShots = 0;
        Accuracy = 0;
        score = 0;
        coins = 0;
    }
	
	
}
