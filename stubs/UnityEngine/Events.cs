// Stand-in for Unity's UnityEngine.Events: UnityAction and UnityEvent, a list of listeners called in order by Invoke,
// after the persistent calls that a prefab file gives it ("Script.Method(arg)", see PrefabFile).
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> m_listeners = new List<UnityAction>();
        internal readonly List<string> m_persistent = new List<string>();
        // the component whose event this is: a persistent call goes to the script nearest up from it
        internal Component m_owner;

        public void AddListener(UnityAction call) { m_listeners.Add(call); }
        public void Invoke() { Invoke(m_owner, null); }

        internal void Invoke(Component context, object dynamicArg)
        {
            // a call's exception is logged, as Unity does, and the others are called
            foreach (string call in m_persistent.ToArray())
                try { PrefabFile.Call(call, context, dynamicArg); }
                catch (System.Exception e) { Debug.LogException(e); }
            foreach (UnityAction call in m_listeners.ToArray())
                try { call(); }
                catch (System.Exception e) { Debug.LogException(e); }
        }

        // the event as a clone of its owner gets it: the persistent calls, not the listeners added at run time
        internal UnityEvent CopyFor(Component owner)
        {
            var copy = (UnityEvent)System.Activator.CreateInstance(GetType());
            copy.m_persistent.AddRange(m_persistent);
            copy.m_owner = owner;
            return copy;
        }
    }
}
