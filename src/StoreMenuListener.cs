/*
 * Holds the store menu's state in one static field, whose only value is SELF_BUY.
 */
using UnityEngine;

public class StoreMenuListener : MonoBehaviour
{
    public enum StoreMenuState { SELF_BUY }

    public static StoreMenuState state;
}
