// Stand-in for the Unity engine: Resources.Load from the project's src/Resources folder. A GameObject path
// gives a prefab built from the prefab list (Resources/Prefabs/*.txt); text is read from its file; any other
// asset, and a GameObject path the list does not hold, is a blank placeholder. Also scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static List<Entry> entries;

        sealed class Entry
        {
            public Regex path;
            public readonly List<string> lines = new List<string>();
        }

        /// <summary>The folder that stands for Assets/Resources: Resources beside the program.</summary>
        public static string Folder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            string key = type.Name + ":" + path;
            Object asset;
            if (loaded.TryGetValue(key, out asset))
                return asset;
            if (type == typeof(TextAsset))
            {
                string file = Directory.Exists(Path.GetDirectoryName(Path.Combine(Folder, path)))
                    ? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Folder, path)), Path.GetFileName(path) + ".*").FirstOrDefault()
                    : null;
                asset = file == null ? null : new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            else if (type == typeof(GameObject) || type == typeof(Transform) || type == typeof(Object))
            {
                // If the prefab list has no entry for the path, this still gives an empty
                // GameObject named after the last part of the path. Unity's Resources.Load returns
                // null when there is no asset at the path.
                GameObject prefab = Prefab(path);
                asset = type == typeof(Transform) ? (Object)prefab.transform : prefab;
            }
            else
            {
                // Any other type is created fresh and given the path's file name, so the result is
                // never null. Unity gives null when no asset of that type exists at the path.
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = Path.GetFileName(path);
            }
            loaded[key] = asset;
            return asset;
        }

        /// <summary>
        /// Nothing is freed, and every cached asset stays in the cache. The operation comes back
        /// already done, whereas Unity's unloads unreferenced assets over later frames.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

        internal static void ClearCache()
        {
            loaded.Clear();
            entries = null;
        }

        static GameObject Prefab(string path)
        {
            if (entries == null)
                entries = ReadList();
            Entry entry = entries.FirstOrDefault(e => e.path.IsMatch(path));
            GameObject prefab = null;
            EngineHost.Build(() =>
            {
                prefab = new GameObject(Path.GetFileName(path));
                if (entry != null)
                    foreach (string line in entry.lines)
                        Apply(prefab, line);
            }, true);
            return prefab;
        }

        /// <summary>Reads the prefab list: "[path]" (a * matches any text) then lines "tag T [child]", "add A B",
        /// "set [child/]Component.member value" (arrays: values split by commas; a Vector3: x,y,z; an engine object
        /// is the prefab's child of that name), "child name: A B" and "hide name name" (children that start inactive).</summary>
        static List<Entry> ReadList()
        {
            List<Entry> list = new List<Entry>();
            string folder = Path.Combine(Folder, "Prefabs");
            if (!Directory.Exists(folder))
                return list;
            foreach (string file in Directory.GetFiles(folder, "*.txt").OrderBy(f => f, StringComparer.Ordinal))
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                        continue;
                    if (line.StartsWith("["))
                        list.Add(new Entry { path = new Regex("^" + Regex.Escape(line.Trim('[', ']')).Replace("\\*", ".*") + "$") });
                    else
                        list[list.Count - 1].lines.Add(line);
                }
            return list;
        }

        static void Apply(GameObject prefab, string line)
        {
            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "tag":
                    string[] tagged = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    (tagged.Length > 1 ? prefab.transform.Find(tagged[1]).gameObject : prefab).tag = tagged[0];
                    break;
                case "add":
                    foreach (string name in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        prefab.AddComponent(ComponentType(name));
                    break;
                case "child":
                    string[] parts = rest.Split(':');
                    GameObject child = new GameObject(parts[0].Trim());
                    child.transform.SetParent(prefab.transform);
                    foreach (string name in parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        child.AddComponent(ComponentType(name));
                    break;
                case "set":
                    string[] target = rest.Split(new[] { ' ' }, 2);
                    int dot = target[0].IndexOf('.');
                    int slash = target[0].LastIndexOf('/', dot);
                    GameObject holder = slash < 0 ? prefab : prefab.transform.Find(target[0].Substring(0, slash)).gameObject;
                    Component c = holder.GetComponent(ComponentType(target[0].Substring(slash + 1, dot - slash - 1)));
                    string member = target[0].Substring(dot + 1);
                    FieldInfo f = c.GetType().GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    PropertyInfo p = f == null ? c.GetType().GetProperty(member) : null;
                    object value = Parse(f != null ? f.FieldType : p.PropertyType, target.Length > 1 ? target[1] : "", c);
                    if (f != null)
                        f.SetValue(c, value);
                    else
                        p.SetValue(c, value);
                    break;
                case "hide":
                    foreach (string name in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                        prefab.transform.Find(name).gameObject.SetActive(false);
                    break;
                default:
                    throw new FormatException("Prefab list: unknown line '" + line + "'");
            }
        }

        static object Parse(Type type, string text, Component owner)
        {
            if (type.IsArray)
            {
                string[] items = text.Split(',', StringSplitOptions.RemoveEmptyEntries);
                Array a = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    a.SetValue(Parse(type.GetElementType(), items[i].Trim(), owner), i);
                return a;
            }
            if (type == typeof(Vector3))
            {
                float[] xyz = text.Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                return new Vector3(xyz[0], xyz[1], xyz[2]);
            }
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (typeof(Object).IsAssignableFrom(type))
                return EngineHost.Placeholder(type, text, owner);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        internal static Type ComponentType(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in SafeTypes(a))
                    if (t.Name == name && typeof(Component).IsAssignableFrom(t))
                        return t;
            throw new TypeLoadException("No component type named " + name);
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try
            {
                return a.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset(string text) { content = text; }

        public string text { get { return content; } }
    }

    public static partial class Application
    {
        public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.LoadSceneAsync(name); }
    }
}
