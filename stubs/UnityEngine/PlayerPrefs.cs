// Stand-in for the engine's PlayerPrefs: values in memory that Save writes to a file in the current folder, read again by the next run.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.txt";
        private static Dictionary<string, object> values;

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, object>();
                    foreach (string line in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
                    {
                        string[] parts = line.Split('\t');
                        values[parts[0]] = parts[1] == "int" ? (object)int.Parse(parts[2]) : parts[2];
                    }
                }
                return values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static int GetInt(string key)
        {
            object value;
            return Values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        /// <summary>
        /// Only this call writes the file here; Unity also writes the values when the application
        /// quits.
        /// </summary>
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                lines.Add(pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value);
            }
            File.WriteAllLines(FileName, lines);
        }

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            File.Delete(FileName);
        }

        // Drops the values in memory, so that the next read takes them from the file.
        internal static void Reload()
        {
            values = null;
        }
    }
}
