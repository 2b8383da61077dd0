// Stand-in for the Spine runtime's Animation (namespace Spine): a name, a duration and the timelines it applies.
using System.Collections.Generic;

namespace Spine
{
	public class Animation
	{
		public string Name { get; private set; }
		public float Duration { get; set; }
		public List<Timeline> Timelines { get; private set; }

		public Animation (string name, List<Timeline> timelines, float duration)
		{
			if (name == null) throw new System.ArgumentNullException("name", "name cannot be null.");
			Name = name;
			Timelines = timelines;
			Duration = duration;
		}

		// Poses the skeleton at time; the events keyed between lastTime and time go into events.
		public void Apply (Skeleton skeleton, float lastTime, float time, bool loop, List<Event> events)
		{
			if (loop && Duration != 0) {
				time %= Duration;
				lastTime %= Duration;
			}
			foreach (Timeline timeline in Timelines)
				timeline.Apply(skeleton, lastTime, time, events, 1f);
		}

		public override string ToString ()
		{
			return Name;
		}
	}
}
