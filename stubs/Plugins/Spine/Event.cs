// Stand-in for the Spine runtime's Event and EventData (namespace Spine): an event keyed in an animation.
namespace Spine
{
	public class EventData
	{
		public string Name { get; private set; }

		public EventData (string name)
		{
			Name = name;
		}
	}

	public class Event
	{
		public EventData Data { get; private set; }

		public Event (EventData data)
		{
			Data = data;
		}

		public override string ToString ()
		{
			return Data.Name;
		}
	}
}
