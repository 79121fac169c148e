/*
 * Holds the enemy's round result in one static field that all instances share.
 */
using UnityEngine;

public class AiScript : MonoBehaviour
{
    public enum enemyState { ROUND_VICTORY, ROUND_DEFEAT }

    public static enemyState enemyCurrentState;
}
