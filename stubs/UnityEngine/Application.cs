// Stand-in for Unity's Application, PlayerPrefs, Time and Input: only the members the game's
// scripts call. The host (Engine and its caller) sets what the device and the player would.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; }

        /// <summary>Drops every object of the loaded scene and has the host build scene index.</summary>
        public static void LoadLevel(int index)
        {
            string name = Engine.sceneNames[index];
            foreach (GameObject g in Engine.objects.ToArray())
                Engine.Drop(g);
            Engine.drawn.Clear();
            loadedLevel = index;
            loadedLevelName = name;
            Engine.buildScene(index);
        }

        /// <summary>The browser's stand-in: writes the address on standard output.</summary>
        public static void OpenURL(string url)
        {
            System.Console.WriteLine("open " + url);
        }
    }

    /// <summary>Saved ints, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return saved.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        /// <summary>The device's acceleration, set by the host.</summary>
        public static Vector3 acceleration;
    }
}
