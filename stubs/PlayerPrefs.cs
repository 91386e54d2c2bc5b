// Stand-in for Unity's PlayerPrefs: typed keys with the engine's defaults, kept in memory, and in a file once UseFile names one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // The example keeps the player's progress here; tests never call it.
        public static void UseFile(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] part = line.Split('\t');
                if (part.Length != 3) continue;
                switch (part[1])
                {
                    case "int": values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture); break;
                    case "float": values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture); break;
                    default: values[part[0]] = part[2]; break;
                }
            }
        }

        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        static T Get<T>(string key, T fallback)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : fallback;
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            // Every set rewrites the whole file at once, while Unity keeps changes in memory until
            // PlayerPrefs.Save or quitting.
            Save();
        }

        static void Save()
        {
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                lines.Add(kv.Key + "\t" + type + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }
    }
}
