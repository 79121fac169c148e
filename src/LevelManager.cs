using UnityEngine;

public class LevelManager : MonoBehaviour
{
    public static LevelManager instance;

    /// <summary>The match's result text, which the match end screens turn into a localisation key.</summary>
    public string matchResults = string.Empty;

    void Awake()
    {
        instance = this;
    }
}
