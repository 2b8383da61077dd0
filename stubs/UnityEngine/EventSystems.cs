// Stand-in for Unity's UnityEngine.EventSystems: the pointer event a drag handler receives and the handler interfaces.
// No event system runs here: whoever drags (a test) builds the PointerEventData and calls the handler. An EventTrigger
// holds the calls of a button held down (pointer down, then up), which the host's click gives.
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public class EventTrigger : Behaviour
    {
        public UnityEvent PointerDown = new UnityEvent(), PointerUp = new UnityEvent();
    }

    public interface IEventSystemHandler { }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 delta;
    }
}
