/*
 * Tests the two match end screens, the knockout one and the general one, against a match faked in
 * static state. playedAgainst fills GameConstants, ControllerScript and LevelManager with teams,
 * round points and a result. Each screen prefab is then opened and its labels, flags, combat
 * states, restart and quit checked. Restart and quit are invoked by message name, because the
 * tests hold only the GameObject.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static GameConstants;

public class MatchEndTests : SceneTest
{
    /// <summary>
    /// Both screens share these button message names, so each restart and quit check loops over
    /// them.
    /// </summary>
    static readonly string[] screens = { "KOMatchEndMenu", "MatchEndMenu" };

    static void playedAgainst(int team2, GameMode mode)
    {
        GameConstants.mode = mode;
        // Preferences are cleared, so the player's own team is the default, which shows as BEL.
        GameConstants.loadMySelectedTeam();
        ControllerScript.team2 = team2;
        LevelManager.instance.matchResults = "You Win";
        // Values chosen to test rounding: 7.46 shows as 7.5, 3 as 3.0, and the total 10.46 as
        // 10.5.
        GameConstants.plRoundPoints = new List<float> { 7.46f, 3f };
        GameConstants.aiRoundPoints = new List<float> { 2.3f, 6f };
        GameConstants.totalPlayerPoints = 10.46f;
        GameConstants.totalAIPoints = 8.3f;
    }

    static GameObject openScreen(string screen)
    {
        return open<MonoBehaviour>("SubMenus/" + screen).gameObject;
    }

    [Fact]
    public void bothResultsShowTeamsAndTheLocalisedResult()
    {
        playedAgainst(12, GameMode.SUDDEN_DEATH);
        foreach (string screen in screens)
        {
            openScreen(screen);
            // Team 12 is labelled Italy with flag ITA, and the raw "You Win" is shown localised.
            Assert.Equal(new[] { "BEL", "Italy", "result: you win" }, new[] { text("OwnTeamLabel"), text("OtherTeamLabel"), text("ResultLabel") });
            Assert.Equal(new[] { "BEL", "ITA" }, new[] { sprite("OwnTeamFlag"), sprite("OtherTeamFlag") });
            // A new scene between screens keeps the label lookups from finding the previous
            // screen's objects.
            Engine.NewScene();
        }
    }

    [Fact]
    public void pointsResultShowsRoundsAndTotalsAndSetsRoundEndStates()
    {
        playedAgainst(2, GameMode.LEAGUE);
        // These preset states equal the AI-win outcome, so the draw check shows they were left
        // untouched.
        AiScript.enemyCurrentState = AiScript.enemyState.ROUND_VICTORY;
        playerCombat.playerCurrentState = playerCombat.playerState.ROUND_DEFEAT;
        GameConstants.winner = Winner.DRAW;
        openScreen("MatchEndMenu");
        Assert.Equal(new[] { "7.5", "3.0", "2.3", "6.0", "10.5", "8.3" },
            new[] { text("PlayerRound1"), text("PlayerRound2"), text("AIRound1"), text("AIRound2"), text("PlayerTotal"), text("AITotal") });
        // A draw leaves both states as they were.
        Assert.Equal(AiScript.enemyState.ROUND_VICTORY, AiScript.enemyCurrentState);
        Assert.Equal(playerCombat.playerState.ROUND_DEFEAT, playerCombat.playerCurrentState);
        // A player win flips both states. The AI case after it then shows they are set back, not
        // merely kept.
        GameConstants.winner = Winner.PLAYER;
        openScreen("MatchEndMenu");
        Assert.Equal(AiScript.enemyState.ROUND_DEFEAT, AiScript.enemyCurrentState);
        Assert.Equal(playerCombat.playerState.ROUND_VICTORY, playerCombat.playerCurrentState);
        GameConstants.winner = Winner.AI;
        openScreen("MatchEndMenu");
        Assert.Equal(AiScript.enemyState.ROUND_VICTORY, AiScript.enemyCurrentState);
        Assert.Equal(playerCombat.playerState.ROUND_DEFEAT, playerCombat.playerCurrentState);
    }

    [Fact]
    public void bothRestartsLoadTheMatchAtNormalTime()
    {
        foreach (string screen in screens)
        {
            playedAgainst(2, GameMode.SUDDEN_DEATH);
            GameObject menu = openScreen(screen);
            // Time is frozen first, so the assert proves that restart restores a time scale of 1.
            Time.timeScale = 0;
            menu.SendMessage("restartButtonClicked");
            Assert.Equal(1, Time.timeScale);
            Engine.Frame();
            Assert.Equal("Football_Match", Application.loadedLevelName);
            Assert.Equal(0, count(screen));
        }
    }

    [Fact]
    public void bothQuitsOpenTheModesNextScreenAndClearTheMatch()
    {
        // Maps each mode to the next screen that quit should open. The league target is opened
        // only by the general screen.
        var next = new Dictionary<GameMode, string> {
            { GameMode.QUICK_MATCH, "QuickMatchEndMenuManager" }, { GameMode.WORLDCUP, "WCMatchEndMenuManager" },
            { GameMode.SUDDEN_DEATH, "KOMatchEndMenuManager" }, { GameMode.LEAGUE, "MatchEndMenu_Leaguae" } };
        foreach (string screen in screens)
            foreach (var pair in next)
            {
                Engine.NewScene();
                playedAgainst(2, pair.Key);
                GameObject menu = openScreen(screen);
                Time.timeScale = 0;
                menu.SendMessage("QuitMatchButtonClicked");
                Engine.Frame();
                Assert.Equal(1, Time.timeScale);
                // Quitting clears the stored round points.
                Assert.Empty(GameConstants.plRoundPoints);
                Assert.Equal(0, count(screen));
                // The knockout screen has no league branch.
                Assert.Equal(screen == "MatchEndMenu" || pair.Key != GameMode.LEAGUE ? 1 : 0, count(pair.Value));
            }
    }
}
