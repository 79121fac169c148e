// Stand-in for the NGUI widgets that the menus use: labels, sprites, buttons and localisation.
// Nothing is drawn; the widgets hold what they would show.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
}

public class UILocalize : MonoBehaviour
{
    public string key;
}

public static class Localization
{
    public static string language = "English";

    /// <summary>
    /// Reads Resources/Localization.csv (a KEY,language... header, then one row a key) and gives every
    /// live UILocalize label the text for its key in that language, or the key itself.
    /// </summary>
    public static void LoadAndSelect(string value)
    {
        language = value;
        string[] rows = ((TextAsset)Resources.Load("Localization")).text.Split('\n');
        int column = Array.IndexOf(rows[0].Trim().Split(','), value);
        Dictionary<string, string> texts = new Dictionary<string, string>();
        foreach (string row in rows)
        {
            string[] cells = row.Trim().Split(',');
            if (column > 0 && cells.Length > column)
                texts[cells[0]] = cells[column];
        }
        foreach (UILocalize localize in UnityEngine.Object.FindObjectsOfType<UILocalize>())
        {
            string text;
            localize.GetComponent<UILabel>().text = texts.TryGetValue(localize.key ?? "", out text) ? text : localize.key;
        }
    }
}
