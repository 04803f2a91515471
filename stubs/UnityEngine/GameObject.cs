// Stand-in for the Unity engine: scene objects with name, tag, active state, a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;
        string objectTag = "Untagged";
        readonly Transform ownTransform;

        public GameObject(string name)
        {
            this.name = name;
            // A RectTransform is created here, while Unity gives a new GameObject a plain
            // Transform, so a cast to RectTransform that fails in Unity succeeds in this stub.
            ownTransform = new RectTransform();
            ownTransform.gameObject = this;
            components.Add(ownTransform);
            EngineHost.Created(this);
        }

        public Transform transform { get { return ownTransform; } }

        public string tag
        {
            get { return objectTag; }
            // Any string is taken as a tag in this stub, while Unity throws when the tag is not
            // defined in its tag list.
            set { objectTag = value; }
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = ownTransform.parent;
                return active && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public bool CompareTag(string tag) { return objectTag == tag; }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool wasActive = activeInHierarchy;
            active = value;
            EngineHost.Show(this, value ? "shown" : "hidden");
            if (!wasActive && activeInHierarchy)
                EngineHost.Activated(this);
            else if (wasActive && !activeInHierarchy)
                EngineHost.Deactivated(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType) { return EngineHost.AddComponent(this, componentType); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed)
                    return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed)
                    found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            foreach (Component c in GetComponentsInChildren(typeof(T), includeInactive))
                found.Add((T)(object)c);
            return found.ToArray();
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            List<Component> found = new List<Component>();
            Collect(this, type, includeInactive, found);
            return found.ToArray();
        }

        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !go.active)
                return;
            foreach (Component c in go.components)
                if (type.IsInstanceOfType(c) && !c.destroyed)
                    found.Add(c);
            foreach (Transform child in go.ownTransform.children)
                Collect(child.gameObject, type, includeInactive, found);
        }

        /// <summary>Finds an active object by name, or by a path such as "Canvas/Panel".</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.SceneObjects())
                if (go.activeInHierarchy && (go.name == name || EngineHost.PathOf(go) == name))
                    return go;
            if (name.Contains("/"))
                foreach (GameObject go in EngineHost.SceneObjects())
                    if (go.activeInHierarchy && EngineHost.PathOf(go).EndsWith("/" + name))
                        return go;
            return null;
        }

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// FindGameObjectsWithTag below differs in the same way.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in EngineHost.SceneObjects())
                if (go.activeInHierarchy && go.objectTag == tag)
                    return go;
            return null;
        }


        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in EngineHost.SceneObjects())
                if (go.activeInHierarchy && go.objectTag == tag)
                    found.Add(go);
            return found.ToArray();
        }
    }
}
