// Stand-in for Unity's UnityEngine.Object: the base of every engine object, with Unity's "destroyed equals null" rule,
// Instantiate (a clone of the object, its children and its components' fields: a script's serialized ones) and Destroy
// at the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        readonly int m_id = ++s_nextId;
        string m_name;
        internal bool m_destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }
        public int GetInstanceID() { return m_id; }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive(this); }

        static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }
        public static implicit operator bool(Object o) { return IsAlive(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(b, null)) return !IsAlive(a);
            if (ReferenceEquals(a, null)) return !IsAlive(b);
            return false;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static Object Instantiate(Object original) { return Clone(original, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

        static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // An object that is neither a GameObject nor a Component is copied field by field
            // here, so any arrays, lists or other objects in its fields are shared with the
            // original; Unity's copy gets its own copies of its serialized data.
            if (source == null) { Object copy = (Object)original.MemberwiseClone(); copy.m_name = original.name + "(Clone)"; return copy; }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = source.CloneTree(map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component c && !(c is Transform)) CopyFields((Component)pair.Key, c, map);
            if (parent != null) clone.transform.SetParent(parent, false);
            clone.Live();
            return original is Component ? (Object)map[original] : clone;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            // a script's serialized fields, as Unity copies them (its other fields keep a new component's values);
            // an engine component's fields; the engine's flags (awoken, started) stay those of a new component
            bool script = from is MonoBehaviour;
            if (script) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
            for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only public fields count as serialized here; Unity also copies private and
                    // protected fields marked [SerializeField], which in this stub keep a new
                    // component's values.
                    if (script && !(f.IsPublic && !f.IsInitOnly && !f.IsNotSerialized && Serialized(f.FieldType))) continue;
                    object v = f.GetValue(from);
                    f.SetValue(to, script ? CopyValue(v, map) : v is Events.UnityEvent e ? e.CopyFor(to) : v != null && map.TryGetValue(v, out object mapped) ? mapped : v);
                }
        }

        // the field types that Unity serializes: values, strings, engine objects, [Serializable] classes, and arrays and lists of them
        static bool Serialized(Type t)
        {
            // Jagged arrays and lists of arrays or lists (int[][], List<int[]>) pass here; Unity
            // does not serialize them and leaves such fields at a new component's values.
            if (t.IsArray) return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serialized(t.GetGenericArguments()[0]);
            // Any struct passes as serialized here; Unity serializes a custom struct only when it
            // is marked [Serializable].
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || (t.IsClass && !t.IsAbstract && !t.IsGenericType && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"));
        }

        // a serialized value as a clone gets it: its own arrays, lists and [Serializable] objects, and references to the
        // original's objects turned into references to their copies
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
            if (v is Object) return map.TryGetValue(v, out object mapped) ? mapped : v;
            if (v is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
                return copy;
            }
            if (v is System.Collections.IList list)
            {
                var copy = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            object clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
            foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.FieldType.IsPrimitive) f.SetValue(clone, CopyValue(f.GetValue(v), map));
            return clone;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null)) return;
            if (t <= 0f) EngineLoop.DestroyAtEndOfFrame(obj);
            else EngineLoop.Schedule(t, () => EngineLoop.DestroyAtEndOfFrame(obj));
        }
        public static void DestroyImmediate(Object obj) { if (!ReferenceEquals(obj, null)) EngineLoop.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                found.AddRange(go.m_components.Where(type.IsInstanceOfType));
            }
            return found.ToArray();
        }
    }
}
