// Stand-in for UnityEngine's PlayerPrefs: integers kept in a dictionary and saved as "key=value" lines
// in one file (Engine.Reset's path; by default $GAME_PREFS or "PlayerPrefs.txt" in the working folder).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static string path;

        public static string DefaultPath { get { return Environment.GetEnvironmentVariable("GAME_PREFS") ?? "PlayerPrefs.txt"; } }
        public static string Path { get { return path; } }

        static PlayerPrefs() { Load(DefaultPath); }

        internal static void Load(string file)
        {
            path = file ?? DefaultPath;
            ints.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.LastIndexOf('=');
                if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v)) ints[line.Substring(0, eq)] = v;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        /// <summary>
        /// Each SetInt and DeleteAll writes the whole file at once. Unity keeps changes in memory
        /// until Save is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { ints[key] = value; Save(); }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); Save(); }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in ints) lines.Add(kv.Key + "=" + kv.Value);
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllLines(path, lines);
        }
    }
}
