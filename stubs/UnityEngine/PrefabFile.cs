// Stand-in for Unity's prefab assets (not a Unity API): builds the object tree of a `.prefab` file of plain JSON under
// Resources/, as ../shared/DESIGN.md (section Prefabs) gives it: objects with their active state, tag, layer, position,
// scale, components (type name -> field values) and children; a field value names a child by its path from the root
// ("." the root), another prefab by its Prefabs/... path, or is a plain value, a list, or an object; a UnityEvent
// (Button.onClick, an Animator state's events) takes "Script.Method" or "Script.Method(arg)" persistent calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// Builds a prefab's object tree from JSON and runs the persistent calls of its UnityEvents.
    /// Unity stores prefabs as serialized YAML that refers to objects by ID, not as JSON that names
    /// them by path. Here Build creates every object and component first, and queues the field
    /// values to be set after the whole tree exists.
    /// </summary>
    static class PrefabFile
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // the prefab asset (not in the scene) built from the file's text
        public static GameObject Build(string name, string json)
        {
            using JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            var root = new GameObject(name, false);
            var fields = new List<Action>();
            Fill(root, doc.RootElement, root, fields);
            // field values last, once every object of the tree is there to be named
            foreach (Action set in fields) set();
            return root;
        }

        static void Fill(GameObject go, JsonElement node, GameObject root, List<Action> fields)
        {
            foreach (JsonProperty p in node.EnumerateObject())
                switch (p.Name)
                {
                    case "active": go.m_activeSelf = p.Value.GetBoolean(); break;
                    case "tag": go.tag = p.Value.GetString(); break;
                    case "layer": go.layer = p.Value.GetInt32(); break;
                    case "position": go.transform.localPosition = (Vector3)Value(typeof(Vector3), p.Value, root); break;
                    case "scale": go.transform.localScale = (Vector3)Value(typeof(Vector3), p.Value, root); break;
                    case "children":
                        foreach (JsonProperty child in p.Value.EnumerateObject())
                        {
                            var c = new GameObject(child.Name, false);
                            c.transform.SetParent(go.transform, false);
                            Fill(c, child.Value, root, fields);
                        }
                        break;
                    case "components":
                        foreach (JsonProperty comp in p.Value.EnumerateObject())
                        {
                            Type type = ComponentType(comp.Name) ?? throw new ArgumentException("prefab " + root.name + ": no component type " + comp.Name);
                            Component c = go.GetComponent(type) ?? go.AddComponent(type);
                            JsonElement values = comp.Value.Clone();
                            fields.Add(() => SetFields(c, values, root, c));
                        }
                        break;
                }
        }

        static void SetFields(object target, JsonElement values, GameObject root, Component owner)
        {
            foreach (JsonProperty p in values.EnumerateObject())
            {
                FieldInfo f = null;
                PropertyInfo prop = null;
                for (Type t = target.GetType(); t != null && f == null && prop == null; t = t.BaseType)
                {
                    f = t.GetField(p.Name, Members | BindingFlags.DeclaredOnly);
                    prop = f == null ? t.GetProperty(p.Name, Members | BindingFlags.DeclaredOnly) : null;
                }
                if (f != null) f.SetValue(target, Value(f.FieldType, p.Value, root, owner, f.GetValue(target)));
                else if (prop != null && prop.CanWrite) prop.SetValue(target, Value(prop.PropertyType, p.Value, root, owner, prop.GetValue(target)));
                else throw new ArgumentException("prefab " + root.name + ": " + target.GetType().Name + " has no field " + p.Name);
            }
        }

        static object Value(Type type, JsonElement v, GameObject root, Component owner = null, object current = null)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (typeof(UnityEvent).IsAssignableFrom(type))
            {
                var e = (UnityEvent)(current ?? Activator.CreateInstance(type));
                e.m_owner = owner;
                foreach (JsonElement call in v.ValueKind == JsonValueKind.Array ? v.EnumerateArray().ToArray() : new[] { v }) e.m_persistent.Add(call.GetString());
                return e;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                string path = v.GetString();
                GameObject go = path.StartsWith("Prefabs/") ? Resources.Load(path) as GameObject
                    : path == "." ? root : root.transform.Find(path)?.gameObject;
                if (go == null) throw new ArgumentException("prefab " + root.name + ": nothing at " + path);
                return type == typeof(GameObject) || type == typeof(Object) ? go : (object)go.GetComponent(type)
                    ?? throw new ArgumentException("prefab " + root.name + ": no " + type.Name + " at " + path);
            }
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type == typeof(bool)) return v.GetBoolean();
            if (type == typeof(LayerMask) && v.ValueKind == JsonValueKind.Number) return (LayerMask)v.GetInt32();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt32());
            if (type.IsPrimitive) return Convert.ChangeType(v.GetDouble(), type, CultureInfo.InvariantCulture);
            if (type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Color))
            {
                float[] n = v.EnumerateArray().Select(x => (float)x.GetDouble()).ToArray();
                float At(int i, float d) { return i < n.Length ? n[i] : d; }
                if (type == typeof(Vector2)) return new Vector2(At(0, 0), At(1, 0));
                if (type == typeof(Vector3)) return new Vector3(At(0, 0), At(1, 0), At(2, 0));
                return new Color(At(0, 0), At(1, 0), At(2, 0), At(3, 1));
            }
            if (type.IsArray)
            {
                JsonElement[] items = v.EnumerateArray().ToArray();
                Array a = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(Value(type.GetElementType(), items[i], root, owner), i);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement item in v.EnumerateArray()) list.Add(Value(type.GetGenericArguments()[0], item, root, owner));
                return list;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var map = (IDictionary)Activator.CreateInstance(type);
                foreach (JsonProperty p in v.EnumerateObject()) map[p.Name] = Value(type.GetGenericArguments()[1], p.Value, root, owner);
                return map;
            }
            object obj = current ?? Activator.CreateInstance(type, true);
            SetFields(obj, v, root, owner);
            return obj;
        }

        // the components by their simple and full names, read again when an assembly is loaded
        static Dictionary<string, Type> s_types;
        static int s_assemblies;

        // a component type by its simple or full name: the engine's, the plug-ins' and the game's
        internal static Type ComponentType(string name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (s_types == null || s_assemblies != assemblies.Length)
            {
                s_assemblies = assemblies.Length;
                s_types = new Dictionary<string, Type>();
                foreach (Type t in assemblies.Where(a => !a.IsDynamic)
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } }))
                    if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        if (!s_types.ContainsKey(t.Name)) s_types[t.Name] = t;
                        s_types[t.FullName] = t;
                    }
            }
            return s_types.TryGetValue(name, out Type type) ? type : null;
        }

        // a persistent call "Script.Method" or "Script.Method(arg)": the method of that script on the nearest object up
        // from `context`, with the call's argument, or the event's own (a field's text, a toggle's state)
        public static void Call(string call, Component context, object dynamicArg)
        {
            // Unity keeps a persistent call as a reference to its target object plus a method
            // name. Here the target is the first live component whose type name matches the
            // script, found on the context's object or the nearest one above it. The method is
            // matched by name alone, and one whose parameter count fits whether an argument is
            // present is tried first.
            int dot = call.IndexOf('.'), open = call.IndexOf('(');
            string script = call.Substring(0, dot);
            string method = open < 0 ? call.Substring(dot + 1) : call.Substring(dot + 1, open - dot - 1);
            string arg = open < 0 ? null : call.Substring(open + 1, call.LastIndexOf(')') - open - 1).Trim('"', '\'');
            for (Transform t = context.transform; t != null; t = t.parent)
            {
                Component target = t.gameObject.m_components.FirstOrDefault(c => c.GetType().Name == script && !c.m_destroyed);
                if (target == null) continue;
                MethodInfo m = target.GetType().GetMethods(Members).Where(x => x.Name == method && x.GetParameters().Length <= 1)
                    .OrderBy(x => (arg != null || dynamicArg != null) == (x.GetParameters().Length == 1) ? 0 : 1).FirstOrDefault();
                if (m == null) throw new MissingMethodException(script, method);
                ParameterInfo[] ps = m.GetParameters();
                object value = ps.Length == 0 ? null : arg != null ? Parse(ps[0].ParameterType, arg) : dynamicArg;
                try { m.Invoke(target, ps.Length == 0 ? null : new[] { value }); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                return;
            }
            throw new MissingMemberException("no " + script + " above " + context.name + " for " + call);
        }

        static object Parse(Type type, string arg)
        {
            if (type == typeof(string)) return arg;
            if (type.IsEnum) return Enum.Parse(type, arg);
            return Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
        }
    }
}
