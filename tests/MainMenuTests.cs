/*
 * Tests the main menu listener, checking the values it shows on open and what each button opens or
 * changes. Saved preferences and static state such as GameConstants.mode and MenuManager.state are
 * set before the menu opens, then read back after clicks. Menu changes take effect only after
 * Engine.Frame, so most checks run a frame first. Calls to ads, analytics and URLs are checked
 * through console lines read by said.
 */
using System;
using UnityEngine;
using Xunit;
using static GameConstants;

public class MainMenuTests : SceneTest
{
    static MainMenuListener mainMenu()
    {
        return open<MainMenuListener>("Menus/MainMenu");
    }

    [Fact]
    public void openShowsSavedCoinsNameAndTeamAndPlaysMusic()
    {
        // These preferences are written before opening, because the menu reads them when it
        // starts.
        PlayerPrefs.SetInt("Coins", 700);
        PlayerPrefs.SetString("PlayerName", "Ali");
        // Team index 3 is shown as the ESP flag sprite.
        PlayerPrefs.SetInt("MySelectedTeam", 3);
        // A state other than MAIN_MENU shows that opening the menu resets it.
        MenuManager.state = MenuManager.MenuState.FIGHT_MENU;
        mainMenu();
        Assert.Equal(new[] { "700", "Ali", "ESP" }, new[] { text("CoinsLabel"), text("PlayerNameLabel"), sprite("Flag") });
        Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
        Assert.True(SoundEffectManager.instance.menuBackgroundSound.isPlaying);
    }

    [Fact]
    public void escapeOpensOneMoreGamesMenuAPress()
    {
        mainMenu();
        Input.PressKey(KeyCode.Escape);
        Engine.Frame();
        // The second frame shows that one held press opens only a single menu.
        Engine.Frame();
        Assert.Equal(1, count("MoreGamesEndMenu"));
    }

    [Fact]
    public void exitQuits()
    {
        mainMenu().exitButton();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void bothResetsForgetEverySavedPreference()
    {
        MainMenuListener menu = mainMenu();
        foreach (Action reset in new Action[] { menu.ClearAllPlayerPreference, menu.ResetEverything })
        {
            // Coins and snow are changed away from their defaults before each reset, so each reset
            // is checked separately.
            GameConstants.updateCoins(50);
            ControllerScript.toggleSnowOnOff(false);
            reset();
            Assert.Equal(0, GameConstants.getCoins());
            // With preferences cleared, snow reads as on again.
            Assert.True(ControllerScript.isSnowOn());
        }
    }

    [Fact]
    public void adsCoinsAddsFiveHundredSavedAndShown()
    {
        GameConstants.updateCoins(100);
        mainMenu().AdsCoins();
        // 100 saved coins plus 500 gives 600, and the label shows the new total.
        Assert.Equal(600, GameConstants.getCoins());
        Assert.Equal("600", text("CoinsLabel"));
    }

    [Fact]
    public void storeOpensOnceInSelfBuy()
    {
        MainMenuListener menu = mainMenu();
        menu.storeButtonClicked();
        // Clicking the store twice still leaves a single store menu.
        menu.storeButtonClicked();
        Assert.Equal(1, count("StoreMenu"));
    }

    [Fact]
    public void menuButtonsOpenTheirMenu()
    {
        GameConstants.mode = GameMode.QUICK_MATCH;
        // Each entry holds the click, the prefab it should open, and the menu state expected
        // afterwards. Only the achievement shortcut moves the state away from MAIN_MENU.
        var buttons = new (Action<MainMenuListener>, string, MenuManager.MenuState)[] {
            (m => m.tournamentButtonClicked(), "CareerMenu", MenuManager.MenuState.MAIN_MENU),
            (m => m.EditPlayerButtonClicked(), "PlayerCustomizationMenu", MenuManager.MenuState.MAIN_MENU),
            (m => m.PlayerGymButtonClicked(), "PlayerGymMenu", MenuManager.MenuState.MAIN_MENU),
            (m => m.playerProgressButtonClicked(), "PlayerAchievementsMenu", MenuManager.MenuState.MAIN_MENU),
            (m => m.OpenPlayerAchievementMenu(), "PlayerAchievementsMenu", MenuManager.MenuState.ACHIEVEMENT_MENU),
            (m => m.languageButtonClicked(), "LanguageSettings", MenuManager.MenuState.MAIN_MENU),
            (m => m.settingsButtonClicked(), "SettingsMenu", MenuManager.MenuState.MAIN_MENU) };
        foreach (var (click, opened, state) in buttons)
        {
            // The mode is static, so it carries across these fresh scenes while the menus do not.
            Engine.NewScene();
            click(mainMenu());
            Engine.Frame();
            Assert.Equal(1, count(opened));
            // Only the settings open over the main menu.
            Assert.Equal(opened == "SettingsMenu" ? 1 : 0, count("MainMenu"));
            Assert.Equal(state, MenuManager.state);
        }
        // At least one of these clicks switches the mode from quick match to sudden death.
        Assert.Equal(GameMode.SUDDEN_DEATH, GameConstants.mode);
    }

    [Fact]
    public void quickStartSetsQuickMatchAndOpensVersus()
    {
        // The tournament flag and mode start opposite to what quick start sets, so all three
        // changes are observable.
        ControllerScript.isTournament = true;
        GameConstants.mode = GameMode.SUDDEN_DEATH;
        mainMenu().quickStartButtonClicked();
        Engine.Frame();
        Assert.False(ControllerScript.isTournament);
        Assert.Equal(MenuManager.MenuState.FIGHT_MENU, MenuManager.state);
        Assert.Equal(GameMode.QUICK_MATCH, GameConstants.mode);
        Assert.Equal(new[] { 1, 0 }, new[] { count("VersusMenu3d"), count("MainMenu") });
    }

    [Fact]
    public void moreGamesAndLeaderboardReachTheirPlugIns()
    {
        MainMenuListener menu = mainMenu();
        menu.moreGamesButtonClicked();
        menu.MoreGamesButtonClicked();
        // Once the UI tag is removed, the same two calls behave differently. Only two of the four
        // calls reach the ad manager in total.
        GameObject.FindGameObjectWithTag("UI").tag = "Untagged";
        menu.moreGamesButtonClicked();
        menu.MoreGamesButtonClicked();
        Assert.Equal(new[] { "OnMoreGames", "OnMoreGames" }, said("AdManager state: "));
        menu.LeaderboardButtonClicked();
        Assert.Equal(new[] { "LEADERBOARD_CLICKED" }, said("Analytics screen hit: "));
    }

    [Fact]
    public void rateUsAndFacebookOpenTheirAddresses()
    {
        MainMenuListener menu = mainMenu();
        menu.RateUsButtonClicked();
        // An unrelated installed package still leads to the web address. Only the second package
        // switches Facebook to its app link.
        AndroidJavaObject.installedPackages.Add("com.example.other");
        menu.FacebookButtonClicked();
        AndroidJavaObject.installedPackages.Add("com.facebook.katana");
        menu.FacebookButtonClicked();
        Assert.Equal(new[] { AndroidNativeConstants.ratePopupUrl, "http://facebook.com/examplestudio", "fb://profile/000000000000000" }, said("OpenURL: "));
    }
}
