using System.Collections.Generic;
using UnityEngine;

public class LevelSelectionManager : MonoBehaviour
{
    public static LevelSelectionManager instance;

    public int selectedMapNumber;
    public string selectedOpponentCountry;

    /// <summary>
    /// The map of each team of ControllerScript.getArrayOfTeams, in its order: 0 Europe,
    /// 1 the Americas, 2 Asia and Oceania.
    /// </summary>
    int[] mapOfTeam = { 0, 1, 0, 0, 1, 0, 1, 0, 1, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 2, 0, 0, 0, 0, 0, 1, 2, 2, 2, 2, 2 };

    void Awake()
    {
        instance = this;
    }

    public string[] teamsForContinent(int map)
    {
        string[] arrayOfTeams = ControllerScript.getArrayOfTeams();
        List<string> teams = new List<string>();
        for (int i = 0; i < arrayOfTeams.Length; i++)
        {
            if (mapOfTeam[i] == map)
            {
                teams.Add(arrayOfTeams[i]);
            }
        }
        return teams.ToArray();
    }
}
