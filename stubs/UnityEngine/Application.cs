// Stand-in for the Unity engine: level loading and the saved preferences.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pending = index;
        }

        public static void LoadLevel(string name)
        {
            int index;
            if (Engine.indexes.TryGetValue(name, out index)) Engine.pending = index;
            else Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
        }
    }

    /// <summary>
    /// Kept across runs in a text file of key=value lines: the file that the environment variable
    /// PLAYERPREFS names, else playerprefs.txt in the working folder. Written on each change.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string Path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(Path))
                        foreach (string line in File.ReadAllLines(Path))
                        {
                            int eq = line.LastIndexOf('=');
                            if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in Values) lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(Path, lines);
        }
    }
}
