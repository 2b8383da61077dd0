// Stand-in for Unity's UnityEngine.Events: UnityAction and UnityEvent, a list of listeners called in order by Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> m_listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in m_listeners.ToArray()) call(); }
    }
}
