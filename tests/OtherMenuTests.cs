/*
 * Tests the opponent country selection and earn coins menus. The selected map number on
 * LevelSelectionManager decides which team buttons the country menu keeps. A flag click stores the
 * opponent and loads the match. The back buttons and the reward video are checked through menu
 * counts, MenuManager.state, coins and console output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherMenuTests : SceneTest
{
    [Fact]
    public void opponentChoiceShowsTheMapsTeamsAndDropsSpareButtons()
    {
        // Map 1 keeps the seven American teams and removes the other buttons.
        LevelSelectionManager.instance.selectedMapNumber = 1;
        Transform buttons = open<CountrySelectionMenuListener>("Menus/CountrySelectionMenu").countryButtonsParent.transform;
        string[] americas = { "ARG", "BRA", "COL", "URU", "ECU", "MEX", "USA" };
        Assert.Equal(americas.Length, buttons.childCount);
        for (int i = 0; i < americas.Length; i++)
        {
            GameObject button = buttons.GetChild(i).gameObject;
            UIButton states = button.GetComponent<UIButton>();
            // The button name, the sprite and all three button-state sprites must each equal the
            // team code.
            Assert.All(new[] { button.name, button.GetComponent<UISprite>().spriteName, states.normalSprite, states.hoverSprite, states.pressedSprite },
                shown => Assert.Equal(americas[i], shown));
        }
        // The prefab has a button for each team of the largest map.
        Assert.Equal(19, LevelSelectionManager.instance.teamsForContinent(0).Length);
    }

    [Fact]
    public void aFlagsClickPicksTheOpponentAndLoadsTheMatch()
    {
        LevelSelectionManager.instance.selectedMapNumber = 2;
        open<CountrySelectionMenuListener>("Menus/CountrySelectionMenu");
        GameObject.Find("AUS").SendMessage("OnClick");
        Assert.Equal("AUS", LevelSelectionManager.instance.selectedOpponentCountry);
        // The loading menu exists before any frame runs. The match scene loads only on the next
        // frame.
        Assert.Equal(1, count("LoadingMenu"));
        Engine.Frame();
        Assert.Equal("Football_Match", Application.loadedLevelName);
        Assert.Equal(0, count("CountrySelectionMenu"));
    }

    [Fact]
    public void opponentChoiceBackOpensTheMapMenu()
    {
        open<CountrySelectionMenuListener>("Menus/CountrySelectionMenu").backButtonClicked();
        Engine.Frame();
        Assert.Equal(new[] { 1, 0 }, new[] { count("MapSelectionMenu"), count("CountrySelectionMenu") });
    }

    [Fact]
    public void rewardVideoAsksTheAdControllerAndGrantsNothing()
    {
        open<EarnCoinsMenuListener>("Menus/EarnCoinsMenu").ShowRewardVideo();
        Assert.Single(said("No rewarded video"));
        // With no rewarded video available, coins stay at the cleared value of 0.
        Assert.Equal(0, GameConstants.getCoins());
    }

    [Fact]
    public void earnCoinsBackOpensTheMainMenu()
    {
        MenuManager.state = MenuManager.MenuState.FIGHT_MENU;
        open<EarnCoinsMenuListener>("Menus/EarnCoinsMenu").backButtonClicked();
        // The state changes at once, while the menu swap waits for the frame.
        Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
        Engine.Frame();
        Assert.Equal(new[] { 1, 0 }, new[] { count("MainMenu"), count("EarnCoinsMenu") });
    }
}
