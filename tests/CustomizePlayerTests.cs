/*
 * Tests the player customisation menu: its gloves and body arrows, and its back, next and
 * main-menu buttons. Each test opens the menu prefab through the shared helper. It then clicks
 * buttons and checks the saved selections, the material textures or which menus exist after a
 * frame. The selected gloves and body live in GameConstants, so a test that sets them before
 * opening sees them on screen.
 */
using UnityEngine;
using Xunit;
using static GameConstants;

public class CustomizePlayerTests : SceneTest
{
    /// <summary>
    /// Loads the customisation prefab and runs one frame before returning its listener.
    /// </summary>
    static CustomizePlayerMenuListener customizeMenu()
    {
        return open<CustomizePlayerMenuListener>("Menus/PlayerCustomizationMenu");
    }

    [Fact]
    public void arrowsStartOnTheSavedKitAndWrapBothWays()
    {
        // Starting values near the top of the range make the wrap visible: gloves 4 goes to 5 and
        // then wraps to 1.
        GameConstants.setSelectedGloves(4);
        GameConstants.setSelectedBody(2);
        CustomizePlayerMenuListener menu = customizeMenu();
        Assert.True(SoundEffectManager.instance.menuBackgroundSound.isPlaying);
        // The texture names are appended after every click, so the one string records the whole
        // path.
        string shown = "";
        foreach (System.Action click in new System.Action[] { menu.nextGlovesArrowClicked, menu.nextGlovesArrowClicked, menu.backGlovesArrowClicked,
            menu.backBodyArrowClicked, menu.backBodyArrowClicked, menu.nextBodyArrowClicked })
        {
            click();
            shown += " " + menu.glovesMaterial.mainTexture.name + "/" + menu.bodyMaterial.mainTexture.name;
        }
        // Gloves go 5, 1, 5. Body goes from 2 back to 1, wraps back to 5, then forward to 1, so
        // the range is 1 to 5 both ways.
        Assert.Equal(" gloves_5/Body_1 gloves_1/Body_1 gloves_5/Body_1 gloves_5/Body_1 gloves_5/Body_5 gloves_5/Body_1", shown);
    }

    [Fact]
    public void backSavesTheKitAndOpensTeamSelect()
    {
        CustomizePlayerMenuListener menu = customizeMenu();
        menu.nextGlovesArrowClicked();
        menu.backBodyArrowClicked();
        // Preferences start cleared, and the arrows alone have not changed the stored gloves yet.
        Assert.Equal(1, GameConstants.getSelectedGloves());
        menu.backButtonClicked();
        Engine.Frame();
        // After back, the defaults have moved: gloves 1 went forward to 2, and body 1 went back
        // and wrapped to 5.
        Assert.Equal(new[] { 2, 5 }, new[] { GameConstants.getSelectedGloves(), GameConstants.getSelectedBody() });
        Assert.Equal(new[] { 1, 0 }, new[] { count("TeamSelectMenu"), count("PlayerCustomizationMenu") });
    }

    [Fact]
    public void nextOpensTheModesMenuAndCloses()
    {
        foreach (GameMode mode in new[] { GameMode.QUICK_MATCH, GameMode.SUDDEN_DEATH, GameMode.WORLDCUP })
        {
            // Each mode gets a fresh scene, so menus opened in one pass cannot be counted in the
            // next.
            Engine.NewScene();
            GameConstants.mode = mode;
            customizeMenu().nextButtonClicked();
            Engine.Frame();
            Assert.Equal(0, count("PlayerCustomizationMenu"));
            // World cup opens neither the versus menu nor the sudden death menu.
            Assert.Equal(mode == GameMode.QUICK_MATCH ? 1 : 0, count("VersusMenu"));
            Assert.Equal(mode == GameMode.SUDDEN_DEATH ? 1 : 0, count("SuddenDeathTournament"));
        }
    }

    [Fact]
    public void customizePlayerButtonOpensTheMainMenu()
    {
        customizeMenu().customizePlayerButtonClicked();
        Engine.Frame();
        Assert.Equal(new[] { 1, 0 }, new[] { count("MainMenu"), count("PlayerCustomizationMenu") });
    }
}
