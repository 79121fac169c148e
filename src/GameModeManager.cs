/*
 * Keeps a second game mode enum, whose only value is QUICK_MATCH, in one static field.
 */
using UnityEngine;

public class GameModeManager : MonoBehaviour
{
    public enum GameMode { QUICK_MATCH }

    public static GameMode mode;
}
