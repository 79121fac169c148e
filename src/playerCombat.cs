/*
 * Holds the player's round result in one static field that all instances share.
 */
using UnityEngine;

public class playerCombat : MonoBehaviour
{
    public enum playerState { ROUND_VICTORY, ROUND_DEFEAT }

    public static playerState playerCurrentState;
}
