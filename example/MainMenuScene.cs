// Plays the part of the main menu scene file and of the menu prefabs, built as the Inspector wires
// them. The scenes' and prefabs' art is not here; every other path is the engine's blank placeholder.
using System;
using UnityEngine;

public static class MainMenuScene
{
    /// <summary>
    /// Both materials are made once and shared, so every PlayerCustomizationMenu copy puts these
    /// same two objects on its renderers and its listener. When no image file exists, Load returns
    /// a GameObject, so the cast leaves mainTexture null.
    /// </summary>
    static Material glovesMaterial = new Material { mainTexture = Resources.Load("Textures/Gloves/gloves_1") as Texture2D };
    static Material bodyMaterial = new Material { mainTexture = Resources.Load("Textures/Body/Body_1") as Texture2D };

    /// <summary>The scene's own objects, kept across scene loads, and the prefabs by path.</summary>
    public static void build()
    {
        // Objects made by sceneObject are marked kept, so they survive the level loads that
        // Engine.Frame carries out.
        GameObject music = sceneObject("SoundEffectManager");
        // The left side is evaluated first: SoundEffectManager is added and its Awake sets
        // instance before the AudioSource exists. The field is filled only when this statement
        // ends.
        music.AddComponent<SoundEffectManager>().menuBackgroundSound = music.AddComponent<AudioSource>();
        GameObject ui = sceneObject("UI");
        // The tag lets other code reach this object through GameObject.FindGameObjectWithTag,
        // which returns the first live object carrying it.
        ui.tag = "UI";
        ui.AddComponent<AdManager>();
        ui.AddComponent<AdController>();
        ui.AddComponent<GoogleAnalyticsV4>();
        sceneObject("LevelSelectionManager").AddComponent<LevelSelectionManager>();
        sceneObject("LevelManager").AddComponent<LevelManager>();

        // Each builder runs on a new "(Clone)" root when Instantiate is called, so every open copy
        // gets its own children and listener. A path with no entry here at Load time gets no
        // builder from this dictionary.
        Resources.prefabs["Menus/MainMenu"] = menu =>
        {
            MainMenuListener listener = menu.AddComponent<MainMenuListener>();
            listener.coinsLabel = child<UILabel>(menu, "CoinsLabel");
            listener.playerName = child<UILabel>(menu, "PlayerNameLabel");
            listener.flag = child<UISprite>(menu, "Flag");
        };
        Resources.prefabs["Menus/PlayerCustomizationMenu"] = menu =>
        {
            CustomizePlayerMenuListener listener = menu.AddComponent<CustomizePlayerMenuListener>();
            // The chained assignment puts the shared material on the new child's Renderer, then
            // stores that same Material on the listener.
            listener.glovesMaterial = child<Renderer>(menu, "Gloves").material = glovesMaterial;
            listener.bodyMaterial = child<Renderer>(menu, "Body").material = bodyMaterial;
        };
        Resources.prefabs["Menus/StoreMenu"] = menu => menu.tag = "StoreMenu";
        Resources.prefabs["Menus/CountrySelectionMenu"] = menu =>
        {
            // child<Transform> reuses the Transform that every new GameObject already has, so this
            // only creates the FlagButtons child and passes its GameObject on.
            GameObject buttons = child<Transform>(menu, "FlagButtons").gameObject;
            menu.AddComponent<CountrySelectionMenuListener>().countryButtonsParent = buttons;
            // As many flag buttons as the largest map has teams.
            for (int i = 1; i <= 19; i++)
            {
                // Creates FlagButton1 to FlagButton19 under FlagButtons, each with a UISprite, a
                // UIButton and its own button listener.
                GameObject button = child<UISprite>(buttons, "FlagButton" + i).gameObject;
                button.AddComponent<UIButton>();
                button.AddComponent<CountrySelectionButtonListener>();
            }
        };
        Resources.prefabs["Menus/EarnCoinsMenu"] = menu => menu.AddComponent<EarnCoinsMenuListener>();
        Resources.prefabs["SubMenus/KOMatchEndMenu"] = menu =>
        {
            KOMatchEndMenuListener listener = menu.AddComponent<KOMatchEndMenuListener>();
            listener.ownTeamLabel = child<UILabel>(menu, "OwnTeamLabel");
            listener.otherTeamLabel = localized(menu, "OtherTeamLabel");
            listener.ownTeamSprite = child<UISprite>(menu, "OwnTeamFlag");
            listener.otherTeamSprite = child<UISprite>(menu, "OtherTeamFlag");
            listener.results = localized(menu, "ResultLabel");
        };
        Resources.prefabs["SubMenus/MatchEndMenu"] = menu =>
        {
            MatchEndMenuManager listener = menu.AddComponent<MatchEndMenuManager>();
            // Three rounds a match.
            listener.playerPointsLabel = new UILabel[3];
            listener.AIPointsLabel = new UILabel[3];
            // Index i gets the labels for round i + 1: index 0 gets PlayerRound1 and AIRound1, and
            // index 2 gets PlayerRound3 and AIRound3.
            for (int i = 0; i < 3; i++)
            {
                listener.playerPointsLabel[i] = child<UILabel>(menu, "PlayerRound" + (i + 1));
                listener.AIPointsLabel[i] = child<UILabel>(menu, "AIRound" + (i + 1));
            }
            listener.totalPlayerPointsLabel = child<UILabel>(menu, "PlayerTotal");
            listener.totalAIPointsLabel = child<UILabel>(menu, "AITotal");
            listener.ownTeamLabel = child<UILabel>(menu, "OwnTeamLabel");
            listener.otherTeamLabel = localized(menu, "OtherTeamLabel");
            listener.ownTeamSprite = child<UISprite>(menu, "OwnTeamFlag");
            listener.otherTeamSprite = child<UISprite>(menu, "OtherTeamFlag");
            listener.results = localized(menu, "ResultLabel");
        };
    }

    static GameObject sceneObject(string name)
    {
        GameObject go = new GameObject(name);
        UnityEngine.Object.DontDestroyOnLoad(go);
        return go;
    }

    /// <summary>
    /// Always creates a new child, even if one of that name exists. For T = Transform, GetComponent
    /// finds the Transform the object already has, so no second one is added. For any other T the
    /// lookup is null and the component is added.
    /// </summary>
    static T child<T>(GameObject parent, string name) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }

    /// <summary>
    /// A child label that also carries a UILocalize, so Localization.LoadAndSelect later rewrites
    /// its text.
    /// </summary>
    static UILabel localized(GameObject parent, string name)
    {
        UILabel label = child<UILabel>(parent, name);
        label.gameObject.AddComponent<UILocalize>();
        return label;
    }

    /// <summary>Prints each open menu with its labels' texts, sprite names and materials' textures.</summary>
    public static void show()
    {
        foreach (GameObject menu in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            // Only roots with the "(Clone)" suffix that Instantiate gives are printed, so open
            // menus appear and kept scene objects such as UI do not. A destroyed menu has left the
            // live list and is not printed.
            if (menu.transform.parent != null || !menu.name.EndsWith("(Clone)"))
                continue;
            string line = "[" + menu.name + "]";
            // Goes depth first, the root's own components before its children's, which come in
            // creation order. The main menu prints as "[MainMenu(Clone)] CoinsLabel=...
            // PlayerNameLabel=... Flag:...", and a null text prints as two quotes.
            foreach (Component part in menu.GetComponentsInChildren<Component>())
            {
                if (part is UILabel)
                    line += " " + part.name + "=\"" + ((UILabel)part).text + "\"";
                else if (part is UISprite)
                    line += " " + part.name + ":" + ((UISprite)part).spriteName;
                else if (part is Renderer)
                    line += " " + part.name + ":" + ((Renderer)part).material.mainTexture?.name;
            }
            Console.WriteLine(line);
        }
    }
}
