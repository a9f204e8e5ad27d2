// The host's part of the Unity engine, and no more: it builds the scene a Unity scene file would
// hold, and turns the player's commands into clicks, typing and looks at the screen.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>Frames run after a command until no Invoke or delayed Destroy is pending, 10 s of game time at most.</summary>
    const int MaxFrames = 100;

    /// <summary>Builds a new game's scene and runs it until it settles.</summary>
    public static void Start()
    {
        Runtime.sceneBuilder = BuildScene;
        BuildScene();
        Settle();
    }

    static void BuildScene()
    {
        Runtime.Clear();
        GameObject playerData = new GameObject("PlayerData");
        playerData.AddComponent<Bag>();
        playerData.AddComponent<PlayerData>();
        playerData.AddComponent<BagDetail>();
        GameObject otherData = new GameObject("OtherData");
        otherData.AddComponent<InStory>();
        otherData.AddComponent<TalkStr>();
        otherData.AddComponent<Enemy>();
        otherData.AddComponent<Battle>();
        otherData.AddComponent<SetGameMenu>();
        otherData.AddComponent<GoodsList>();
        otherData.AddComponent<Smithy>();
        otherData.AddComponent<DKPShop>();
        otherData.AddComponent<GetWeaponAndArmor>();
        otherData.AddComponent<OtherMenu>();
        GameObject uiData = new GameObject("UIdata");
        UIPrefab prefabs = uiData.AddComponent<UIPrefab>();
        uiData.AddComponent<UIdata>();
        GameObject saveData = new GameObject("SaveData");
        saveData.AddComponent<Save1>();
        saveData.AddComponent<Save2>();
        saveData.AddComponent<Save3>();
        new GameObject("1");
        new GameObject("2");
        // Blank placeholders for the prefabs, inactive as prefabs are, named as the code looks
        // their clones up.
        foreach (FieldInfo field in typeof(UIPrefab).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            GameObject panel = new GameObject(field.Name == "Status" ? "StatusMenu" : field.Name);
            panel.SetActive(false);
            field.SetValue(prefabs, panel);
        }
    }

    /// <summary>A button carrying the game's button scripts gets one frame, then is clicked if
    /// still interactable.</summary>
    public static string Click(string name)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>();
        button.AddComponent<OtherMenu>();
        button.AddComponent<BagDetail>();
        button.AddComponent<SetGameMenu>();
        Runtime.Step();
        string shown = "";
        if (button.GetComponent<Button>().interactable)
        {
            try
            {
                button.GetComponent<Button>().onClick.Invoke();
            }
            catch (Exception e)
            {
                Runtime.errors.Add(e);
            }
        }
        else
        {
            shown = name + " is disabled\n";
        }
        Settle();
        UnityEngine.Object.Destroy(button);
        Runtime.Step();
        return shown + Report();
    }

    /// <summary>Sets the text of the input field NAME, making it first if there is none.</summary>
    public static string Type(string name, string text)
    {
        GameObject field = GameObject.Find(name);
        if (field == null || field.GetComponent<InputField>() == null)
        {
            field = new GameObject(name);
            field.AddComponent<InputField>();
        }
        field.GetComponent<InputField>().text = text;
        Settle();
        return Report();
    }

    /// <summary>A text object named NAME, carrying the game's display scripts, gets one frame;
    /// what the scripts wrote on it is the screen.</summary>
    public static string Look(string name)
    {
        return Show(name) + "\n" + Report();
    }

    /// <summary>What a text object named NAME shows, and its colour where the scripts set one.</summary>
    public static string Show(string name)
    {
        GameObject text = new GameObject(name);
        text.AddComponent<RectTransform>();
        text.AddComponent<Text>();
        text.AddComponent<Image>();
        text.AddComponent<SetGameMenu>();
        text.AddComponent<BagDetail>();
        Runtime.Step();
        string shown = name + ": " + text.GetComponent<Text>().text;
        Color color = text.GetComponent<Image>().color;
        if (color.r != 1f || color.g != 1f || color.b != 1f || color.a != 1f)
        {
            shown += " [" + color + "]";
        }
        UnityEngine.Object.Destroy(text);
        Settle();
        return shown;
    }

    /// <summary>The names of the open panels: the active children of "1" and "2".</summary>
    public static List<string> Panels()
    {
        List<string> panels = new List<string>();
        foreach (string layer in new[] { "1", "2" })
        {
            Transform parent = GameObject.Find(layer).transform;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (parent.GetChild(i).gameObject.activeSelf)
                {
                    panels.Add(parent.GetChild(i).gameObject.name);
                }
            }
        }
        return panels;
    }

    /// <summary>Frames run until no Invoke or delayed Destroy is pending, at least one and 10 s at most.</summary>
    public static void Settle()
    {
        int frames = 0;
        do
        {
            Runtime.Step();
            frames++;
        }
        while (Runtime.pending && frames < MaxFrames);
    }

    static string Report()
    {
        string report = "panels: " + string.Join(", ", Panels());
        foreach (Exception error in Runtime.errors)
        {
            report += "\nerror: " + error.GetType().Name + ": " + error.Message + "\n" + error.StackTrace;
        }
        Runtime.errors.Clear();
        return report;
    }
}
