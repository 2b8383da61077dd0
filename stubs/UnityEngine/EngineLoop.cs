// Stand-in for the engine's player loop (not a Unity API): the frame clock that the host program runs. Each frame it
// calls Start before a script's first Update, then FixedUpdate, the physics step, Update, the due invokes, the animators,
// LateUpdate, and at the end of the frame the destroys and the scene load that Application.LoadLevel asked for. Scripts' exceptions are logged.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        class Invocation { public MonoBehaviour owner; public string method; public Action action; public float due, repeat; }

        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();
        static readonly List<Object> s_toDestroy = new List<Object>();
        static readonly List<(string name, bool additive, AsyncOperation op)> s_pendingScenes = new List<(string, bool, AsyncOperation)>();

        // The host's scene loader: builds the named scene's objects.
        public static Action<string> SceneLoader;
        public static int FrameCount { get; private set; }
        // Set when a script calls Application.Quit: the host stops running frames.
        public static bool QuitRequested { get; private set; }
        internal static void Quit() { QuitRequested = true; }

        internal static AsyncOperation RequestScene(string name, bool additive)
        {
            var op = new AsyncOperation();
            s_pendingScenes.Add((name, additive, op));
            return op;
        }

        internal static IEnumerable<GameObject> SceneObjects() { return s_objects.Where(g => !g.m_destroyed).ToList(); }
        internal static void Register(GameObject go) { if (!s_objects.Contains(go)) s_objects.Add(go); }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.m_components.OfType<MonoBehaviour>().ToList())
                .Where(b => b.enabled && !b.m_destroyed && b.m_awoken).ToList();
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_awoken) { mb.m_awoken = true; mb.Call("Awake"); }
            if (mb.enabled && !mb.m_destroyed) mb.Call("OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            foreach (GameObject g in go.Descendants(true).ToList())
            {
                if (g != go && !g.m_activeSelf) continue;
                if (active) foreach (Animator a in g.m_components.OfType<Animator>()) a.Enter();
                foreach (MonoBehaviour mb in g.m_components.OfType<MonoBehaviour>().ToList())
                {
                    if (active) Wake(mb);
                    else if (mb.m_awoken && mb.enabled) mb.Call("OnDisable");
                }
            }
        }

        public static void RunFrame()
        {
            // what was destroyed between frames (by the player's input, which Unity takes in a frame) goes first, as at
            // the end of that frame
            DestroyPending();
            FrameCount++;
            Time.Advance();
            // a script destroyed by another's call earlier in the loop gets no call
            foreach (MonoBehaviour b in Behaviours())
                if (!b.m_started && !b.m_destroyed) { b.m_started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in Behaviours()) if (b.m_started && !b.m_destroyed) b.Call("FixedUpdate");
            Physics2D.Step(Time.fixedDeltaTime);
            foreach (MonoBehaviour b in Behaviours()) if (b.m_started && !b.m_destroyed) b.Call("Update");
            RunInvokes();
            foreach (Animator a in SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.m_components.OfType<Animator>()).ToList())
                if (a.enabled && !a.m_destroyed) a.Tick();
            foreach (MonoBehaviour b in Behaviours()) if (b.m_started && !b.m_destroyed) b.Call("LateUpdate");
            EndOfFrame();
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in s_invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                if (!s_invokes.Contains(inv)) continue;
                if (inv.repeat >= 0f && inv.owner != null) inv.due += Mathf.Max(inv.repeat, Time.deltaTime);
                else s_invokes.Remove(inv);
                try
                {
                    if (inv.action != null) inv.action();
                    else if (inv.owner != null) inv.owner.Call(inv.method);
                    else s_invokes.Remove(inv);
                }
                catch (Exception e) { Debug.LogException(e); }
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            s_invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + Mathf.Max(0f, delay), repeat = repeat });
        }
        internal static void Schedule(float delay, Action action) { s_invokes.Add(new Invocation { action = action, due = Time.time + delay, repeat = -1f }); }
        internal static void CancelInvoke(MonoBehaviour owner, string method) { s_invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method)); }
        internal static bool IsInvoking(MonoBehaviour owner, string method) { return s_invokes.Any(i => i.owner == (object)owner && (method == null || i.method == method)); }

        internal static void DestroyAtEndOfFrame(Object obj) { if (!s_toDestroy.Contains(obj)) s_toDestroy.Add(obj); }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_destroyed) return;
            if (obj is GameObject go)
            {
                foreach (GameObject g in go.Descendants(true).Reverse().ToList())
                {
                    foreach (Component c in g.m_components.ToList()) DestroyComponent(c, g.activeInHierarchy);
                    g.m_destroyed = true;
                    s_objects.Remove(g);
                }
                go.transform.parent?.m_children.Remove(go.transform);
            }
            else if (obj is Component c && !(c is Transform)) { DestroyComponent(c, c.gameObject.activeInHierarchy); c.gameObject.m_components.Remove(c); }
            else obj.m_destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            if (c is MonoBehaviour mb && mb.m_awoken)
            {
                if (active && mb.enabled) mb.Call("OnDisable");
                mb.Call("OnDestroy");
                s_invokes.RemoveAll(i => i.owner == (object)mb);
            }
            c.m_destroyed = true;
        }

        static void EndOfFrame()
        {
            DestroyPending();
            while (s_pendingScenes.Count > 0)
            {
                var scene = s_pendingScenes[0];
                s_pendingScenes.RemoveAt(0);
                LoadScene(scene.name, scene.additive);
                scene.op.isDone = true;
            }
        }

        static void DestroyPending()
        {
            while (s_toDestroy.Count > 0)
            {
                Object obj = s_toDestroy[0];
                s_toDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        // Unity's scene change: every object not kept by DontDestroyOnLoad goes (unless additive), then the host builds the new scene.
        public static void LoadScene(string scene, bool additive = false)
        {
            if (!additive)
                foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null && !g.m_dontDestroyOnLoad).ToList()) DestroyNow(go);
            Application.loadedLevelName = scene;
            Debug.Log("[Engine] scene " + scene);
            SceneLoader?.Invoke(scene);
        }

        // Destroys every object and forgets every invoke: a new start (used between runs in one process).
        public static void Reset()
        {
            foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            s_objects.Clear(); s_invokes.Clear(); s_toDestroy.Clear(); s_pendingScenes.Clear(); FrameCount = 0; QuitRequested = false;
            Input.Press(Vector2.zero, -1);
            Physics2D.Reset();
            Time.Reset();
        }
    }
}
