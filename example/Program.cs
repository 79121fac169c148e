// The start: builds the main menu scene, then reads one command a line, runs a frame after each and
// prints what the scene shows. Commands: a button's method name, "click NAME", "key Escape",
// "open PATH".
using System;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        MainMenuScene.build();
        UnityEngine.Object.Instantiate(Resources.Load("Menus/MainMenu"));
        Engine.Frame();
        MainMenuScene.show();
        string command;
        while (!Application.hasQuit && (command = Console.ReadLine()) != null)
        {
            if (!run(command.Trim()))
            {
                Console.WriteLine("Unknown command: " + command);
                continue;
            }
            Engine.Frame();
            MainMenuScene.show();
        }
    }

    static bool run(string command)
    {
        string[] words = command.Split(' ', 2);
        KeyCode key;
        if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
            Input.PressKey(key);
        else if (words[0] == "click" && words.Length == 2 && GameObject.Find(words[1]) != null)
            GameObject.Find(words[1]).SendMessage("OnClick");
        else if (words[0] == "open" && words.Length == 2)
            UnityEngine.Object.Instantiate(Resources.Load(words[1]));
        else
        {
            // A button's method, called on the newest open menu that has it, as an NGUI button does.
            MonoBehaviour[] menus = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
            for (int i = menus.Length - 1; i >= 0; i--)
            {
                MonoBehaviour menu = menus[i];
                MethodInfo method = menu.GetType().GetMethod(command, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(menu, null);
                    return true;
                }
            }
            return false;
        }
        return true;
    }
}
