// Stand-in for Unity's Resources and assets: a prefab is a builder that the example provides for
// its path; else a file under Resources/ beside the program (an image gives a Texture2D, any other
// file a TextAsset); else, for content that is not in this project, a blank placeholder prefab.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The prefabs, by path: each builds its content into the new instance's root.</summary>
        public static Dictionary<string, Action<GameObject>> prefabs = new Dictionary<string, Action<GameObject>>();

        public static Object Load(string path)
        {
            string assetName = Path.GetFileName(path);
            if (prefabs.ContainsKey(path))
                return new GameObject(assetName, prefabs[path]);
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, assetName + ".*") : new string[0];
            if (files.Length == 0)
                return new GameObject(assetName, root => { });
            if (Path.GetExtension(files[0]) == ".png")
                return new Texture2D { name = assetName };
            return new TextAsset { name = assetName, text = File.ReadAllText(files[0]) };
        }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class TextAsset : Object
    {
        public string text;
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    /// <summary>Plays nothing: it says what starts and stops.</summary>
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Debug.Log("Music playing: " + name);
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("Music stopped: " + name);
        }
    }
}
