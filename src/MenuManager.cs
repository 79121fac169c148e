/*
 * Keeps the current menu and submenu in static fields shared by every instance.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public enum MenuState { MAIN_MENU, FIGHT_MENU, ACHIEVEMENT_MENU }
    public enum SubMenuState { MAIN_MENU }

    public static MenuState state;
    public static SubMenuState subState;
}
