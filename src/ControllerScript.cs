/*
 * Holds static match state shared across scenes, such as the player name, team numbers and
 * tournament flags, and wraps settings and counters stored in PlayerPrefs. Each of the four scene
 * loaders resets Time.timeScale to 1, spawns the loading overlay prefab from Resources and then
 * starts an asynchronous level load, so a menu shown over a paused match can call them directly.
 * Team numbers are 1-based: getTeamNameInt turns them into three-letter codes in the same order as
 * getArrayOfTeams. For numbers 1–9 it also writes the enemy stat values in GameConstants. Every
 * setter calls PlayerPrefs.Save at once, and the feature-toggle getters treat a missing key as on.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour
{
    public static string myPlayerName = string.Empty;

    /// <summary>
    /// Team numbers in the range getTeamNameInt understands (1–32); 0 is the unset default, which
    /// CustomizePlayerMenuListener.Start replaces with 1.
    /// </summary>
    public static int team1, team2;
    /// <summary>
    /// Three-letter code that the menus use both as label text and as the flag sprite name.
    /// </summary>
    public static string team1Name;

    public static string tournamentPlayingTeam = string.Empty;

    public static bool isGameEnd = false;

    public static int rateCount = 1;

    public static bool sprintEnabled = false;

    public static bool isTournament;

    /// <summary>
    /// The first nine codes of getArrayOfTeams, the same teams for which getTeamNameInt sets enemy
    /// stats.
    /// </summary>
    public static string[] arrayOfTopPlayingTeams = { "BEL", "ARG", "ESP", "GER", "BRA", "POR", "COL", "ENG", "URU" };

	// Use this for initialization
	void Start () 
	{
	
	}
	
	
	// Update is called once per frame
	void Update () 
	{
 	
	}
	
	public static void LoadGamePlayScene()
	{
		// Restores normal time first, so the next scene does not start frozen when the caller had
		// paused the game with timeScale 0.
		Time.timeScale = 1;
		Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("Football_Match");
	}
	
    public static void LoadMainMenuScene()
	{
		Time.timeScale = 1;
		Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("MainMenuScene");
	}
	
	
	public static void LoadVictoryMenuScene()
	{
		Time.timeScale = 1;
		Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync ("Victory Scene");
	}

    public static void displayTutorial()
    {
        // Opponent and mode are set before the load starts, so both are already in place when the
        // gameplay scene runs; team number 2 maps to ARG in getTeamNameInt.
        team2 = 1;
        GameConstants.mode = GameConstants.GameMode.TUTORIAL;
        LoadGamePlayScene();
    }

    public static string[] getArrayOfTeams()
    {
        // Builds a new array on each call, so a caller can change its copy without affecting
        // others; index i holds the code that getTeamNameInt returns for number i + 1.
        string[] arrayOfTeams = { "BEL", "ARG", "ESP", "GER", "BRA", "POR", "COL", "ENG", "URU", "SUI", "ECU", "ITA", "NED", "RUS", "WAL",
									"CRO", "HUN", "TUR", "BIH", "MEX", "JPN", "FRA", "CZE", "SVK", "UKR", "IRE", "USA", "IND", "PAK", "INA","SAU","AUS"};
        return arrayOfTeams;
    }

    public static string[] getArrayOfPlayerNames()
    {
        string[] arrayOfPlayerNames = { "Francious", "Ali", "Jack", "Shang", "George", "Ahmed", "Angelo", "Bruce", "Craig" };

        return arrayOfPlayerNames;
    }

    public static bool isFacebookSharingEnabled()
    {
        // A missing key reads as 1, meaning enabled; any stored value other than 1 counts as off,
        // because toggleFacebookSharingOnOff stores its flag as given.
        return (PlayerPrefs.GetInt("FacebookSharing", 1) == 1);
    }

    public static void toggleFacebookSharingOnOff(int flag)
    {
        PlayerPrefs.SetInt("FacebookSharing", flag);
        PlayerPrefs.Save();
    }

    public static bool isSoundOn()
    {
        return PlayerPrefs.GetInt("soundEnabled", 1) == 1;
    }

    public static void toggleSoundOnOff(bool shouldSoundEnabled)
    {
		// Stores the flag and starts or stops the menu music immediately through the
		// SoundEffectManager singleton, which must already exist.
		if(shouldSoundEnabled)
		{
			PlayerPrefs.SetInt("soundEnabled", 1);
			SoundEffectManager.instance.playMenuBackgroundSound();
		}
        else
		{
            PlayerPrefs.SetInt("soundEnabled", 0);
			SoundEffectManager.instance.stopMenuBackgroundSound();
		}
        PlayerPrefs.Save();

    }

    public static bool isSnowOn()
    {
        return PlayerPrefs.GetInt("snowEnabled", 1) == 1;
    }

    public static void toggleSnowOnOff(bool shouldSnowEnabled)
    {
        if (shouldSnowEnabled)
            PlayerPrefs.SetInt("snowEnabled", 1);
        else
            PlayerPrefs.SetInt("snowEnabled", 0);

        PlayerPrefs.Save();
    }

    public static void userHasRatedApp()
    {
        PlayerPrefs.SetInt("isAppRate", 1);
        PlayerPrefs.Save();
    }

    public static bool hasUserRatedApp()
    {
        return PlayerPrefs.GetInt("isAppRate", 0) == 1;
    }

	public static void submitScoreToLeaderBoard (int score, string leaderboard_key)
	{
	}

	public static void displayLeaderBoard (string leaderboard_key)
	{
	}
    
    public static int totalNumberOfMatchesPlayed()
    {
        return PlayerPrefs.GetInt("MatchedPlayed", 0);
    }

    public static string getSocialSharingMessage()
    {
        return "wow";
    }

    public static int totalNumberOfMatchesWon()
    {
        return PlayerPrefs.GetInt("MatchedWon", 0);
    }

    public static void recordAMatchWon()
    {
        // Read, increment, write: a stored 4 becomes 5 and is saved immediately; with no key the
        // count starts from 0 and becomes 1.
        int noOfMatchesWon = totalNumberOfMatchesWon();
        noOfMatchesWon++;

        PlayerPrefs.SetInt("MatchedWon", noOfMatchesWon);
        PlayerPrefs.Save();
    }

   
     public static string getTeamNameInt(int TeamNumber)
    {
        // In WORLDCUP or QUICK_MATCH, a number equal to team1 is replaced with 9, so the result is
        // URU with URU's stats. For example, with team1 = 3 in a quick match, getTeamNameInt(3)
        // returns "URU"; in other modes the number is used as given.
        if (TeamNumber == team1)
        {
            if (GameConstants.mode == GameConstants.GameMode.WORLDCUP)
            {
                TeamNumber = 9;
            }
            else if (GameConstants.mode == GameConstants.GameMode.QUICK_MATCH)
            {
                TeamNumber = 9;
            }
        }
		
        string teamName = string.Empty;
        // Cases 1–9 also overwrite the five ENEMY_* values in GameConstants on every call,
        // including calls made only to fill menu labels. Cases 10–32 set just the name and leave
        // the previous enemy values in place, and numbers outside 1–32 return the empty string.
        switch (TeamNumber)
        {
			case 1:
				teamName = "BEL";
				GameConstants.ENEMY_DEFENCE_VALUE = 90;
				GameConstants.ENEMY_SPEED_VALUE = 90;
				GameConstants.ENEMY_ATTACK_VALUE = 90;
				GameConstants.ENEMY_QUICKNESS_VALUE = 40;
				GameConstants.ENEMY_KICK_VALUE = 100;
				break;
			case 2:
				teamName = "ARG";
				GameConstants.ENEMY_DEFENCE_VALUE = 80;
				GameConstants.ENEMY_SPEED_VALUE = 80;
				GameConstants.ENEMY_ATTACK_VALUE = 80;
				GameConstants.ENEMY_QUICKNESS_VALUE = 45;
				GameConstants.ENEMY_KICK_VALUE = 90;
				break;
			case 3:
				teamName = "ESP";
				GameConstants.ENEMY_DEFENCE_VALUE = 75;
				GameConstants.ENEMY_SPEED_VALUE = 70;
				GameConstants.ENEMY_ATTACK_VALUE = 70;
				GameConstants.ENEMY_QUICKNESS_VALUE = 50;
				GameConstants.ENEMY_KICK_VALUE = 80;
				break;
			case 4:
				teamName = "GER";
				GameConstants.ENEMY_DEFENCE_VALUE = 65;
				GameConstants.ENEMY_SPEED_VALUE = 60;
				GameConstants.ENEMY_ATTACK_VALUE = 60;
				GameConstants.ENEMY_QUICKNESS_VALUE = 55;
				GameConstants.ENEMY_KICK_VALUE = 70;
				break;
			case 5:
				teamName = "BRA";
				GameConstants.ENEMY_DEFENCE_VALUE = 55;
				GameConstants.ENEMY_SPEED_VALUE = 50;
				GameConstants.ENEMY_ATTACK_VALUE = 60;
				GameConstants.ENEMY_QUICKNESS_VALUE = 60;
				GameConstants.ENEMY_KICK_VALUE = 60;
				break;
			case 6:
				teamName = "POR";
				GameConstants.ENEMY_DEFENCE_VALUE = 50;
				GameConstants.ENEMY_SPEED_VALUE = 40;
				GameConstants.ENEMY_ATTACK_VALUE = 45;
				GameConstants.ENEMY_QUICKNESS_VALUE = 65;
				GameConstants.ENEMY_KICK_VALUE = 60;
				break;
			case 7:
				teamName = "COL";
				GameConstants.ENEMY_DEFENCE_VALUE = 50;
				GameConstants.ENEMY_SPEED_VALUE = 30;
				GameConstants.ENEMY_ATTACK_VALUE = 55;
				GameConstants.ENEMY_QUICKNESS_VALUE = 70;
				GameConstants.ENEMY_KICK_VALUE = 55;
				break; 
			case 8:
				teamName = "ENG";
				GameConstants.ENEMY_DEFENCE_VALUE = 45;
				GameConstants.ENEMY_SPEED_VALUE = 25;
				GameConstants.ENEMY_ATTACK_VALUE = 50;
				GameConstants.ENEMY_QUICKNESS_VALUE = 75;
				GameConstants.ENEMY_KICK_VALUE = 55;
				break;
			case 9:
				teamName = "URU";
				GameConstants.ENEMY_DEFENCE_VALUE = 40;
				GameConstants.ENEMY_SPEED_VALUE = 20;
				GameConstants.ENEMY_ATTACK_VALUE = 55;
				GameConstants.ENEMY_QUICKNESS_VALUE = 70;
				GameConstants.ENEMY_KICK_VALUE = 50;
				break;
			case 10:
				teamName = "SUI";
				break;
			case 11:
				teamName = "ECU";
				break;
			case 12:
				teamName = "ITA";
				break;
			case 13:
				teamName = "NED";
				break;
			case 14:
				teamName = "RUS";
				break;
			case 15:
				teamName = "WAL";
				break;
			case 16:
				teamName = "CRO";
				break;
			case 17:
				teamName = "HUN";
				break;
			case 18:
				teamName = "TUR";
				break;
			case 19:
				teamName = "BIH";
				break;
			case 20:
				teamName = "MEX";
				break;
			case 21:
				teamName = "JPN";
				break;
			case 22:
				teamName = "FRA";
				break;
			case 23:
				teamName = "CZE";
				break;
			case 24:
				teamName = "SVK";
				break;
			case 25:
				teamName = "UKR";
				break;
			case 26:
				teamName = "IRE";
				break;
			case 27:
				teamName = "USA";
				break;
			case 28:
				teamName = "IND";
				break;
			case 29:
				teamName = "PAK";
				break;
			case 30:
				teamName = "INA";
				break;
			case 31:
				teamName = "SAU";
				break;
			case 32:
				teamName = "AUS";
				break;
        }
        return teamName;
    }
    /// <summary>
    /// The factor is stored under "GamePlayTimeCounter"; getGamePlayTimeFactor returns 3 when
    /// nothing is stored yet.
    /// </summary>
    public static void setGamePlayTimeFactor(int factor)
    {
        PlayerPrefs.SetInt("GamePlayTimeCounter", factor);
        PlayerPrefs.Save();
    }
    public static int getGamePlayTimeFactor()
    {
        return PlayerPrefs.GetInt("GamePlayTimeCounter", 3);
    }
    public static bool isEveryPlayOn()
    {
        return PlayerPrefs.GetInt("isEveryPlayOn", 1) == 1;
    }

    public static void toggleisEveryPlayOnOff(int flag)
    {
        PlayerPrefs.SetInt("isEveryPlayOn", flag);
        PlayerPrefs.Save();
    }
    public static void LoadTrainingScene()
    {
        Time.timeScale = 1;
		Instantiate (Resources.Load ("SubMenus/LoadingMenu"));
		Application.LoadLevelAsync("Training_Match");
    }


  
}
