// Stand-in for Unity's Animator: no clips play here; it keeps the state last played and its parameters
// (bools, triggers, integers, floats) so that scripts read back what they set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        // written as a new copy at each change, so that an instantiated clone does not share its original's
        Dictionary<string, object> m_parameters = new Dictionary<string, object>();
        public float speed = 1f;
        // The state last named by Play (not a Unity member: what a test reads)
        public string currentState { get; private set; }

        public void Play(string stateName) { currentState = stateName; }
        public void Play(string stateName, int layer, float normalizedTime) { currentState = stateName; }

        T Get<T>(string name) { return m_parameters.TryGetValue(name, out object v) && v is T t ? t : default(T); }
        void Set(string name, object value) { m_parameters = new Dictionary<string, object>(m_parameters) { [name] = value }; }

        public void SetBool(string name, bool value) { Set(name, value); }
        public bool GetBool(string name) { return Get<bool>(name); }
        public void SetTrigger(string name) { Set(name, true); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public int GetInteger(string name) { return Get<int>(name); }
    }
}
