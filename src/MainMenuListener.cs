/*
 * Main menu controller: on start it marks the menu state, loads the saved team, fills in the coin
 * count, player name and flag, and starts the menu music. Most buttons spawn a menu prefab from
 * Resources and destroy this menu's root, so only one menu shows at a time; the store and settings
 * menus open as overlays instead. The more-games buttons go through the AdManager on the object
 * tagged "UI". The Facebook button checks the installed Android packages to choose between the app
 * and the website.
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour
{
	public UILabel coinsLabel;
	public UILabel playerName;
    public UISprite flag;

    // Use this for initialization
	void Start()
	{
	    MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        MenuManager.subState = MenuManager.SubMenuState.MAIN_MENU;
		GameConstants.loadMySelectedTeam ();
		coinsLabel.text = "" + GameConstants.getCoins ();
		playerName.text = GameConstants.getPlayerName();
        flag.spriteName = ControllerScript.team1Name;
        SoundEffectManager.instance.playMenuBackgroundSound();
	}

    // Update is called once per frame
    void Update()
    {
        // The Android back button maps to Escape; a press opens the menu unless one is already open.
        if (Input.GetKeyDown(KeyCode.Escape) && GameObject.Find("MoreGamesEndMenu(Clone)") == null)
        {
            // The name check stops a second copy from opening while one is already on screen.
            Instantiate(Resources.Load("Menus/MoreGamesEndMenu"));
        }
    }

    public void exitButton()
    {
        Application.Quit();
    }

	public void ClearAllPlayerPreference(){
		// Erases every stored preference, including coins, match counters and settings; afterwards
		// the toggles read as on again through their defaults.
		PlayerPrefs.DeleteAll();
	}
	
	public void AdsCoins(){
		// Adds 500 to the stored coin total and refreshes the label, so 1200 becomes 1700.
		GameConstants.updateCoins(GameConstants.getCoins() + 500);
		coinsLabel.text = "" + GameConstants.getCoins ();
	}

    public void storeButtonClicked()
    {
        // The tag check prevents a second store menu when the button is tapped repeatedly.
        if (GameObject.FindGameObjectWithTag("StoreMenu") == null)
        {
			StoreMenuListener.state = StoreMenuListener.StoreMenuState.SELF_BUY;
            Instantiate(Resources.Load("Menus/StoreMenu"));
        }
    }

    public void tournamentButtonClicked()
    {
		GameConstants.mode = GameConstants.GameMode.SUDDEN_DEATH;
        Instantiate(Resources.Load("Menus/CareerMenu"));
        Destroy(transform.root.gameObject);
    }

    public void EditPlayerButtonClicked()
    {
        Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
        Destroy(transform.root.gameObject);

    }

    public void quickStartButtonClicked()
    {
        // Sets both GameModeManager.mode and GameConstants.mode; the match-end menus shown here
        // branch on GameConstants.mode.
        ControllerScript.isTournament = false;
        MenuManager.state = MenuManager.MenuState.FIGHT_MENU;
        GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
        GameConstants.mode = GameConstants.GameMode.QUICK_MATCH;
        
        Instantiate(Resources.Load("SubMenus/VersusMenu3d"));
        Destroy(transform.root.gameObject);
    }

	
	public void settingsButtonClicked()
	{
        Instantiate(Resources.Load("SubMenus/SettingsMenu"));
	}

    public void PlayerGymButtonClicked()
    {
        Instantiate(Resources.Load("Menus/PlayerGymMenu"));
        Destroy(transform.root.gameObject);
    }

    public void moreGamesButtonClicked()
    {
        Debug.Log("moreGamesButtonClicked");

        GameObject ad = GameObject.FindGameObjectWithTag("UI");

        // Nothing happens when no object has the "UI" tag; the state is set before ChangeState, so
        // the manager acts on OnMoreGames.
        if (ad != null)
        {
            AdConstants.currentState = AdConstants.States.OnMoreGames;
            ad.GetComponent<AdManager>().ChangeState();
        }

    }

    public void ResetEverything()
    {
        PlayerPrefs.DeleteAll();
    }
    public void RateUsButtonClicked()
    {

        /// Open Android rate url
        Application.OpenURL(AndroidNativeConstants.ratePopupUrl);
    }

    public void MoreGamesButtonClicked()
    {

        GameObject ad = GameObject.FindGameObjectWithTag("UI");

        if (ad != null)
        {
            AdConstants.currentState = AdConstants.States.OnMoreGames;
            ad.GetComponent<AdManager>().ChangeState();
        }
    }
    public void FacebookButtonClicked()
    {
        OpenFacebookPage();

    }
    public void LeaderboardButtonClicked()
    {
        GoogleAnalyticsV4.instance.LogScreen("LEADERBOARD_CLICKED");
    }


    public void playerProgressButtonClicked()
    {
        Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
        Destroy(transform.root.gameObject);
    }


    private static bool checkPackageAppIsPresent(string package)
    {
        
        // Reaches the Android PackageManager through JNI and walks the installed-package list,
        // returning true on the first exact packageName match and false if none matches.
        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject PackageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");      
        AndroidJavaObject appList = PackageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        
        int tot = appList.Call<int>("size");      
        for (int i = 0; i < tot; i++)
        {
            AndroidJavaObject appInfo = appList.Call<AndroidJavaObject>("get", i);
            string packageNew = appInfo.Get<string>("packageName");
            if (packageNew.CompareTo(package) == 0)
            {
                return true;
            }
        }
            
        return false;
    }


    public static void OpenFacebookPage()
    {
        // Opens the app's profile URI when the Facebook Android app is installed, and the web page
        // otherwise.
        if (checkPackageAppIsPresent("com.facebook.katana")) // Facebook App
        {
            Application.OpenURL("fb://profile/000000000000000");
        }
        else // Facebook website
        {
            Application.OpenURL("http://facebook.com/examplestudio");
        }

    }

    public void languageButtonClicked()
    {
        Instantiate(Resources.Load("Menus/LanguageSettings"));
        Destroy(transform.root.gameObject);
    }

    public void OpenPlayerAchievementMenu()
    {
        Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
        MenuManager.state = MenuManager.MenuState.ACHIEVEMENT_MENU;
        Destroy(transform.root.gameObject);
    }


}
