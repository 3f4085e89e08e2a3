// Stand-in for the Unity engine (UnityEngine): only the members that the menu scripts and the start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Only flips the flag, whereas Unity would also call OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the named method, private or not, on each component that has it.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                // Only parameterless methods are found, and a message no component handles is
                // skipped silently, whereas Unity by default logs an error when nothing receives
                // it.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                if (method != null)
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component { }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Console.WriteLine("Music starts"); }
        public void Stop() { isPlaying = false; Console.WriteLine("Music stops"); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    // Kept in a small file, so that a setting made in one run is read at the next start.
    public static class PlayerPrefs
    {
        public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "MainMenu", "PlayerPrefs.txt");

        static Dictionary<string, int> Load()
        {
            if (!File.Exists(file))
                return new Dictionary<string, int>();
            return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        public static int GetInt(string key)
        {
            int value;
            Load().TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Application
    {
        public static event Action quitting;
        public static void OpenURL(string url) { Console.WriteLine("Opening " + url); }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            if (quitting != null)
                quitting();
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // Set by the start for the one frame in which the key goes down.
        internal static KeyCode keyDown;
        public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only prints the name, whereas Unity would replace the current scene with the named one.
        /// </summary>
        public static void LoadScene(string sceneName) { Console.WriteLine("Loading scene " + sceneName); }
    }
}
