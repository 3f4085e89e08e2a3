// The start: plays the Unity player's part for the menu scene. It builds the scene in code, runs
// Start and Update, and turns each typed line into a click (an object's name) or a key press (Escape).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MenuScene
{
    public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    bool quit;

    public MenuScene()
    {
        Time.timeScale = 1;
        Application.quitting += () => quit = true;
        Add<MainManueController>().gameObject.AddComponent<AudioSource>();
        Add<LevelManager>();
        AdsScript ads = Add<AdsScript>();
        // AdMob's published test unit ids, and a placeholder Unity Ads game id, as the Inspector would set them.
        ads.InterstitialUnitId = "ca-app-pub-3940256099942544/1033173712";
        ads.UnityGameId = "1234567";
        Add<adsTesting>().gameObject.AddComponent<AdmobeRewardedVedioAd>().RewardedUnitId = "ca-app-pub-3940256099942544/5224354917";
        string[] hidden = { "LevelSelectionPanel", "ExitPanel", "MissionPanel_L1", "MissionPanel_L2", "MissionPanel_L3", "MissionPanel_L4", "Locklevel_2", "Locklevel_3", "Locklevel_4" };
        foreach (string name in hidden)
            objects[name].SetActive(false);
        Frame(() => Send("Start"));
    }

    static void Main()
    {
        MenuScene scene = new MenuScene();
        Console.WriteLine("Showing: " + string.Join(" ", scene.objects.Values.Where(obj => obj.activeSelf).Select(obj => obj.name)));
        Console.WriteLine("Type an object's name to click it, or Escape.");
        string line;
        while ((line = Console.ReadLine()) != null && scene.Line(line.Trim())) { }
    }

    // Puts the script on an object of its own, with one object for each of its public GameObject fields.
    T Add<T>() where T : MonoBehaviour, new()
    {
        GameObject holder = new GameObject(typeof(T).Name);
        objects[holder.name] = holder;
        T script = holder.AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(field => field.FieldType == typeof(GameObject)))
        {
            GameObject obj = new GameObject(field.Name);
            objects[obj.name] = obj;
            field.SetValue(script, obj);
        }
        return script;
    }

    void Send(string message)
    {
        foreach (GameObject obj in objects.Values.ToList())
            obj.SendMessage(message);
    }

    // Takes the input, runs one frame and prints what it showed or hid.
    void Frame(Action input)
    {
        var before = objects.ToDictionary(pair => pair.Key, pair => pair.Value.activeSelf);
        input();
        Send("Update");
        Input.keyDown = KeyCode.None;
        foreach (var pair in objects.Where(pair => pair.Value.activeSelf != before[pair.Key]))
            Console.WriteLine((pair.Value.activeSelf ? "shown: " : "hidden: ") + pair.Key);
    }

    // Clicks the named object, or presses Escape, then runs one frame; false once the game has quit.
    public bool Line(string line)
    {
        GameObject target;
        Frame(() =>
        {
            if (line == "Escape")
                Input.keyDown = KeyCode.Escape;
            else if (objects.TryGetValue(line, out target) && target.activeSelf)
                target.SendMessage("OnClick");
            else
                Console.WriteLine("Nothing to click: " + line);
        });
        return !quit;
    }
}
