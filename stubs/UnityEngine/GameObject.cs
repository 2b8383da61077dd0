// Stand-in for Unity's GameObject: a named object with a Transform, components, a tag and an active state.
// A GameObject made by a script is in the scene; an asset (a prefab placeholder from Resources.Load) is not, until instantiated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        internal bool m_live;
        internal bool m_dontDestroyOnLoad;
        readonly RectTransform m_transform;

        /// <summary>
        /// Any string is taken as a tag in this stub; Unity's tag setter throws a UnityException
        /// for a tag not defined in the project's tag list.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool live)
        {
            this.name = name;
            // Every object here gets a RectTransform as its transform, so
            // GetComponent<RectTransform>() finds one on any object; in Unity only UI objects have
            // a RectTransform, and a plain object's GetComponent<RectTransform>() gives null.
            m_transform = new RectTransform();
            Attach(m_transform);
            if (live) Live();
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy { get { return m_activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            bool before = activeInHierarchy;
            m_activeSelf = value;
            if (m_live && before != activeInHierarchy) EngineLoop.ActiveChanged(this, activeInHierarchy);
        }

        void Attach(Component c) { c.m_gameObject = this; m_components.Add(c); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (m_live && activeInHierarchy && c is MonoBehaviour mb) EngineLoop.Wake(mb);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return m_components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.m_destroyed); }
        public T[] GetComponents<T>() { return m_components.Where(c => c is T && !c.m_destroyed).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Descendants(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray(); }

        internal IEnumerable<GameObject> Descendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in transform.m_children.ToList())
                foreach (GameObject g in child.gameObject.Descendants(includeInactive)) yield return g;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>()) mb.CallByName(methodName, value);
        }

        // a name, or a path "a/b/c" whose first part may be any object ("/a/b/c": a root object)
        public static GameObject Find(string name)
        {
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy || go.name != parts[0] || (fromRoot && go.transform.parent != null)) continue;
                Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag not defined in the project gives an empty array here (and null from
        /// FindGameObjectWithTag), unlike Unity, which throws a UnityException for it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineLoop.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }

        // 场景: marks this object and its children as being in the scene, and wakes their scripts
        internal void Live()
        {
            foreach (GameObject g in Descendants(true))
            {
                g.m_live = true;
                EngineLoop.Register(g);
            }
            if (activeInHierarchy) EngineLoop.ActiveChanged(this, true);
        }

        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            var copy = new GameObject(name, false) { tag = tag, layer = layer, m_activeSelf = m_activeSelf };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.CopyFrom(transform);
            foreach (Component c in m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var componentCopy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(componentCopy);
                map[c] = componentCopy;
            }
            foreach (Transform child in transform.m_children)
                child.gameObject.CloneTree(map).transform.SetParent(copy.transform, false);
            return copy;
        }
    }
}
