// Stand-in for the Unity engine's static services (Time, Random, Debug, PlayerPrefs, Resources,
// Screen, Application, Input): the members the game's scripts call, doing the engine's plain work.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        /// <summary>An int from min up to but not including max (min when max is not above it).</summary>
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) { return min + (max - min) * (generator.Next(0, 16777217) / 16777216f); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    /// <summary>Each key keeps its type; the whole set is written to a file in persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "playerprefs.txt");
                if (path != loadedFrom)
                {
                    loadedFrom = path;
                    values = new Dictionary<string, object>();
                    if (File.Exists(path))
                        foreach (var line in File.ReadAllLines(path))
                        {
                            var part = line.Split('\t');
                            if (part[0] == "int") values[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                            else values[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return Values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value; Save(); }

        static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add((pair.Value is int ? "int" : "float") + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(loadedFrom, lines);
        }
    }

    public static class Application
    {
        /// <summary>GAME_DATA_DIR, else a folder in the user's home; like the engine's, it ends with no separator.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fruit-machine");
                Directory.CreateDirectory(dir);
                return dir.TrimEnd(Path.DirectorySeparatorChar);
            }
        }
    }

    /// <summary>Loads from the Resources folder beside the game's assembly.</summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (systemTypeInstance != typeof(Sprite) || !Directory.Exists(dir)) return null;
            foreach (var file in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(file) == path) return new Sprite { name = path };
            return null;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    /// <summary>No input device is attached here, so no button is ever pressed.</summary>
    public static class Input
    {
        public static bool GetButtonDown(string buttonName) { return false; }
    }
}
