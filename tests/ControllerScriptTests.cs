/*
 * Runs ControllerScript against the stub engine: scene loads with their loading menu, the team
 * list and enemy stats, own-team renaming, saved settings, menu music and match counters. Several
 * asserts expect defaults and zero counts, so each test needs empty PlayerPrefs at its start.
 */
using System;
using UnityEngine;
using Xunit;
using static GameConstants;

public class ControllerScriptTests : SceneTest
{
    [Fact]
    public void sceneLoadsShowLoadingAtNormalTimeAndTutorialIsAgainstTeamOne()
    {
        var loads = new (Action, string)[] { (ControllerScript.LoadGamePlayScene, "Football_Match"), (ControllerScript.LoadMainMenuScene, "MainMenuScene"),
            (ControllerScript.LoadVictoryMenuScene, "Victory Scene"), (ControllerScript.LoadTrainingScene, "Training_Match"), (ControllerScript.displayTutorial, "Football_Match") };
        foreach (var (load, scene) in loads)
        {
            // Time scale is set to zero before each load, so the check after the load proves the
            // loader sets it back to 1. The new scene name appears only after Engine.Frame, which
            // carries out the deferred load.
            Time.timeScale = 0;
            load();
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(1, count("LoadingMenu"));
            Engine.Frame();
            Assert.Equal(scene, Application.loadedLevelName);
        }
        // Checked after the loop, so these hold once displayTutorial, the last loader, has run.
        Assert.Equal(1, ControllerScript.team2);
        Assert.Equal(GameMode.TUTORIAL, GameConstants.mode);
    }

    [Fact]
    public void teamNumbersFollowTheTeamListAndOnlyTeamsOneToNineSetEnemyStats()
    {
        // In SUDDEN_DEATH getTeamNameInt keeps the own team's name, so the whole list can be
        // compared unchanged.
        GameConstants.mode = GameMode.SUDDEN_DEATH;
        ControllerScript.team1 = 1;
        string[] teams = ControllerScript.getArrayOfTeams();
        Assert.Equal(new[] { 32, 9 }, new[] { teams.Length, ControllerScript.getArrayOfPlayerNames().Length });
        Assert.Equal(ControllerScript.arrayOfTopPlayingTeams, teams[..9]);
        // The stats are zeroed before each call, so any nonzero value was set by that call. Teams
        // 1 to 9 set all five, 10 to 32 set none, and 33, one past the list, gives an empty name.
        // Team 2 gives 80, 80, 80, 45, 90.
        for (int i = 1; i <= 33; i++)
        {
            GameConstants.ENEMY_DEFENCE_VALUE = GameConstants.ENEMY_SPEED_VALUE = GameConstants.ENEMY_ATTACK_VALUE = GameConstants.ENEMY_QUICKNESS_VALUE = GameConstants.ENEMY_KICK_VALUE = 0;
            Assert.Equal(i <= 32 ? teams[i - 1] : string.Empty, ControllerScript.getTeamNameInt(i));
            int[] stats = { GameConstants.ENEMY_DEFENCE_VALUE, GameConstants.ENEMY_SPEED_VALUE, GameConstants.ENEMY_ATTACK_VALUE, GameConstants.ENEMY_QUICKNESS_VALUE, GameConstants.ENEMY_KICK_VALUE };
            Assert.Equal(i <= 9, Array.TrueForAll(stats, stat => stat > 0));
            Assert.Equal(i > 9, Array.TrueForAll(stats, stat => stat == 0));
            if (i == 2)
                Assert.Equal(new[] { 80, 80, 80, 45, 90 }, stats);
        }
    }

    [Fact]
    public void ownTeamTurnsIntoUruguayInWorldCupAndQuickMatchOnly()
    {
        // Team 4 is GER in the list. Only the number equal to team1 is renamed, so team 3 stays
        // ESP in every mode.
        ControllerScript.team1 = 4;
        foreach (GameMode mode in Enum.GetValues<GameMode>())
        {
            GameConstants.mode = mode;
            bool uru = mode == GameMode.WORLDCUP || mode == GameMode.QUICK_MATCH;
            Assert.Equal(uru ? "URU" : "GER", ControllerScript.getTeamNameInt(4));
            Assert.Equal("ESP", ControllerScript.getTeamNameInt(3));
        }
    }

    [Fact]
    public void savedSettingsAndTheirDefaults()
    {
        Assert.Equal(new object[] { true, true, true, 3, false, 0, "Player", 1, 1 }, new object[] { ControllerScript.isFacebookSharingEnabled(), ControllerScript.isSnowOn(),
            ControllerScript.isEveryPlayOn(), ControllerScript.getGamePlayTimeFactor(), ControllerScript.hasUserRatedApp(),
            GameConstants.getCoins(), GameConstants.getPlayerName(), GameConstants.getSelectedGloves(), GameConstants.getSelectedBody() });
        // With no saved team, team 1 is loaded, which is BEL.
        GameConstants.loadMySelectedTeam();
        Assert.Equal("BEL", ControllerScript.team1Name);
        // The toggles switch off with 0 or false, and the getters then read the saved values back.
        ControllerScript.toggleFacebookSharingOnOff(0);
        ControllerScript.toggleSnowOnOff(false);
        ControllerScript.toggleisEveryPlayOnOff(0);
        ControllerScript.setGamePlayTimeFactor(5);
        ControllerScript.userHasRatedApp();
        Assert.Equal(new object[] { false, false, false, 5, true }, new object[] { ControllerScript.isFacebookSharingEnabled(), ControllerScript.isSnowOn(),
            ControllerScript.isEveryPlayOn(), ControllerScript.getGamePlayTimeFactor(), ControllerScript.hasUserRatedApp() });
    }

    [Fact]
    public void soundSettingStartsAndStopsTheMenuMusicAndKeepsItSilent()
    {
        AudioSource music = SoundEffectManager.instance.menuBackgroundSound;
        Assert.True(ControllerScript.isSoundOn());
        // Turning sound on starts the music and turning it off stops it. The main menu opened
        // afterwards must not start it again while sound is off.
        ControllerScript.toggleSoundOnOff(true);
        Assert.True(music.isPlaying);
        ControllerScript.toggleSoundOnOff(false);
        Assert.False(ControllerScript.isSoundOn());
        Assert.False(music.isPlaying);
        open<MainMenuListener>("Menus/MainMenu");
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void matchCountersCountWins()
    {
        // Recording wins adds no played matches: two wins leave the played count at 0.
        ControllerScript.recordAMatchWon();
        ControllerScript.recordAMatchWon();
        Assert.Equal(new[] { 2, 0 }, new[] { ControllerScript.totalNumberOfMatchesWon(), ControllerScript.totalNumberOfMatchesPlayed() });
    }
}
