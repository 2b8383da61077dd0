// Stand-in for Unity's Animator: no clips play here; it keeps the state last played and its parameters
// (bools, triggers, integers, floats) so that scripts read back what they set. A state that a prefab file gives a length
// and end events (`states`, the first the entry state played when the object becomes active; Play, or a trigger or a
// bool set of its name, plays it) calls them when it has played that long, as a clip's events would.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum AnimatorUpdateMode { Normal, UnscaledTime }

    public class Animator : Behaviour
    {
        // written as a new copy at each change, so that an instantiated clone does not share its original's
        Dictionary<string, object> m_parameters = new Dictionary<string, object>();
        public float speed = 1f;
        // UnscaledTime: the states play on while Time.timeScale is 0 (a paused game's UI)
        public AnimatorUpdateMode updateMode = AnimatorUpdateMode.Normal;
        // The state last named by Play (not a Unity member: what a test reads)
        public string currentState { get; private set; }

        public class State
        {
            public float length;
            public UnityEvent events = new UnityEvent();
        }
        public Dictionary<string, State> states = new Dictionary<string, State>();
        float m_stateTime;
        bool m_stateEnded;

        public void Play(string stateName) { currentState = stateName; m_stateTime = 0f; m_stateEnded = false; }
        public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); }

        internal void Enter() { if (states.Count > 0) Play(states.Keys.First()); }

        // a frame of the state's clip: its end events once it has played its length
        internal void Tick()
        {
            m_stateTime += (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.Step : Time.deltaTime) * speed;
            if (m_stateEnded || currentState == null || !states.TryGetValue(currentState, out State state) || m_stateTime < state.length) return;
            m_stateEnded = true;
            state.events.Invoke(this, null);
        }

        T Get<T>(string name) { return m_parameters.TryGetValue(name, out object v) && v is T t ? t : default(T); }
        void Set(string name, object value) { m_parameters = new Dictionary<string, object>(m_parameters) { [name] = value }; }

        public void SetBool(string name, bool value) { Set(name, value); if (value && states.ContainsKey(name)) Play(name); }
        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetTrigger(string name) { Set(name, true); if (states.ContainsKey(name)) Play(name); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public int GetInteger(string name) { return Get<int>(name); }
    }
}
