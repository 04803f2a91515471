// Stand-in for the Unity engine: PlayerPrefs kept in a plain text file, one "type<TAB>key<TAB>value" line a key.
// The file is the environment variable UNITY_PLAYERPREFS (default ~/.local/share/unity-standin/playerprefs.txt);
// it is read at first use and again whenever that variable names another file, and written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object gate = new object();
        static string loadedPath;
        static Dictionary<string, object> values;

        // Each key holds one type, as in Unity: reading it as another type gives the default.
        public static int GetInt(string key) { return Get(key) is int v ? v : 0; }
        public static float GetFloat(string key) { return Get(key) is float v ? v : 0f; }
        public static string GetString(string key) { return Get(key) as string ?? ""; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static void Save()
        {
            lock (gate)
            {
                var lines = Store().Select(e => Kind(e.Value) + "\t" + Escape(e.Key) + "\t" + Escape(Text(e.Value)));
                Directory.CreateDirectory(Path.GetDirectoryName(loadedPath));
                File.WriteAllLines(loadedPath + ".tmp", lines);
                File.Move(loadedPath + ".tmp", loadedPath, true);
            }
        }

        static object Get(string key)
        {
            lock (gate)
            {
                object value;
                Store().TryGetValue(key, out value);
                return value;
            }
        }

        static void Set(string key, object value)
        {
            lock (gate)
            {
                Store()[key] = value;
                // Every Set writes the whole store to disk straight away. Unity keeps the change
                // in memory and writes it only on Save or when the application quits.
                Save();
            }
        }

        static Dictionary<string, object> Store()
        {
            string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin", "playerprefs.txt");
            if (path == loadedPath) return values;
            values = new Dictionary<string, object>();
            loadedPath = path;
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 3) values[Unescape(f[1])] = Parse(f[0], Unescape(f[2]));
                }
            return values;
        }

        static string Kind(object v) { return v is int ? "int" : v is float ? "float" : "string"; }

        static string Text(object v) { return Convert.ToString(v, CultureInfo.InvariantCulture); }

        static object Parse(string kind, string text)
        {
            if (kind == "int") return int.Parse(text, CultureInfo.InvariantCulture);
            if (kind == "float") return float.Parse(text, CultureInfo.InvariantCulture);
            return text;
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
