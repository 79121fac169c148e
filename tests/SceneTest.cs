using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from cleared preferences and the example's fresh main menu scene.</summary>
public abstract class SceneTest
{
    StringWriter output = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        AndroidJavaObject.installedPackages.Clear();
        Engine.NewScene();
        MainMenuScene.build();
        Console.SetOut(output);
    }

    /// <summary>Instantiates the prefab, runs a frame and gives the menu's script.</summary>
    protected static T open<T>(string path) where T : MonoBehaviour
    {
        GameObject menu = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path));
        Engine.Frame();
        return menu.GetComponent<T>();
    }

    protected static int count(string menuName)
    {
        return UnityEngine.Object.FindObjectsOfType<GameObject>().Count(go => go.name == menuName + "(Clone)");
    }

    protected static string text(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>().text;
    }

    protected static string sprite(string name)
    {
        return GameObject.Find(name).GetComponent<UISprite>().spriteName;
    }

    /// <summary>What the stand-ins printed after the prefix, a line each.</summary>
    protected string[] said(string prefix)
    {
        return output.ToString().Split('\n').Where(line => line.StartsWith(prefix)).Select(line => line.Substring(prefix.Length).Trim()).ToArray();
    }
}
