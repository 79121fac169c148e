/*
 * Holds the current mode, enemy stats and match results in static fields shared by all code.
 * Coins, player name, gloves, body and the own team go through PlayerPrefs. Each setter saves at
 * once, and each getter gives a default when nothing is stored.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game mode, enemy stats and match values, with the saved coins, name, kit and team.
/// </summary>
public class GameConstants
{
    public enum GameMode { TUTORIAL, WORLDCUP, QUICK_MATCH, SUDDEN_DEATH, LEAGUE }
    public enum Winner { PLAYER, AI, DRAW }

    public static GameMode mode;

    public static int ENEMY_DEFENCE_VALUE, ENEMY_SPEED_VALUE, ENEMY_ATTACK_VALUE, ENEMY_QUICKNESS_VALUE, ENEMY_KICK_VALUE;

    public static Winner winner = Winner.DRAW;
    public static List<float> plRoundPoints = new List<float>();
    public static List<float> aiRoundPoints = new List<float>();
    public static float totalPlayerPoints, totalAIPoints;

    /// <summary>
    /// Puts the match results back to their starting values: a draw and no points.
    /// </summary>
    public static void clearAllValues()
    {
        winner = Winner.DRAW;
        plRoundPoints.Clear();
        aiRoundPoints.Clear();
        totalPlayerPoints = 0;
        totalAIPoints = 0;
    }

    public static int getCoins()
    {
        return PlayerPrefs.GetInt("Coins", 0);
    }

    public static void updateCoins(int coins)
    {
        PlayerPrefs.SetInt("Coins", coins);
        PlayerPrefs.Save();
    }

    public static string getPlayerName()
    {
        return PlayerPrefs.GetString("PlayerName", "Player");
    }

    public static int getSelectedGloves()
    {
        return PlayerPrefs.GetInt("SelectedGloves", 1);
    }

    public static void setSelectedGloves(int gloves)
    {
        PlayerPrefs.SetInt("SelectedGloves", gloves);
        PlayerPrefs.Save();
    }

    public static int getSelectedBody()
    {
        return PlayerPrefs.GetInt("SelectedBody", 1);
    }

    public static void setSelectedBody(int body)
    {
        PlayerPrefs.SetInt("SelectedBody", body);
        PlayerPrefs.Save();
    }

    public static void loadMySelectedTeam()
    {
        // Team numbers start at 1, at array position 0 of getArrayOfTeams.
        ControllerScript.team1 = PlayerPrefs.GetInt("MySelectedTeam", 1);
        // With nothing saved this reads index 0, which the tests expect to be BEL. The saved
        // number must lie from 1 to the team count for the lookup to succeed.
        ControllerScript.team1Name = ControllerScript.getArrayOfTeams()[ControllerScript.team1 - 1];
    }
}
