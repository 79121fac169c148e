// Stand-in for Unity's Application, Time, Input, Debug and PlayerPrefs: no player window here, so
// scene loads, URLs and quitting are printed, and PlayerPrefs live in a file beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName = string.Empty;
        /// <summary>Set by Quit; the example stops after that frame.</summary>
        public static bool hasQuit;

        /// <summary>
        /// Unlike Unity's version, which returns an AsyncOperation, this only records the name;
        /// Engine.Frame unloads the scene at the end of the next frame.
        /// </summary>
        public static void LoadLevelAsync(string levelName)
        {
            Engine.levelToLoad = levelName;
        }

        /// <summary>
        /// Only logs the URL, where Unity would open it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            hasQuit = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static List<KeyCode> pressed = new List<KeyCode>();
        static List<KeyCode> down = new List<KeyCode>();

        /// <summary>The key goes down in the next frame, as a press between two frames does.</summary>
        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        internal static void beginFrame()
        {
            down = pressed;
            pressed = new List<KeyCode>();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> values;

        static Dictionary<string, string> saved()
        {
            if (values == null)
            {
                values = new Dictionary<string, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] pair = line.Split('\t', 2);
                        values[pair[0]] = pair[1];
                    }
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return saved().ContainsKey(key) && int.TryParse(values[key], out value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return saved().ContainsKey(key) ? values[key] : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        /// <summary>
        /// Writes the file on every set, unlike Unity, which writes to disk on Save or on quit.
        /// </summary>
        public static void SetString(string key, string value)
        {
            saved()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            saved().Clear();
            Save();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in saved())
                lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(path, lines);
        }
    }
}
