// Stand-in for the Spine runtime's AnimationState and TrackEntry (namespace Spine): the animations playing on each
// track, advanced by Update. An entry's Complete fires each time its time passes the animation's duration (every loop
// for a looping one, once for the others, which then hold their last pose until replaced). End fires when an entry
// is replaced or cleared.
using System.Collections.Generic;

namespace Spine
{
	public delegate void StartEndDelegate (AnimationState state, int trackIndex);
	public delegate void EventDelegate (AnimationState state, int trackIndex, Event e);
	public delegate void CompleteDelegate (AnimationState state, int trackIndex, int loopCount);

	public class TrackEntry
	{
		internal float lastTime;

		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float Time { get; set; }
		public float EndTime { get; set; }
		public float TimeScale { get; set; }

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		internal void OnStart (AnimationState state, int index) { if (Start != null) Start(state, index); }
		internal void OnEnd (AnimationState state, int index) { if (End != null) End(state, index); }
		internal void OnEvent (AnimationState state, int index, Event e) { if (Event != null) Event(state, index, e); }
		internal void OnComplete (AnimationState state, int index, int loopCount) { if (Complete != null) Complete(state, index, loopCount); }

		public override string ToString ()
		{
			return Animation == null ? "<none>" : Animation.Name;
		}
	}

	public class AnimationState
	{
		readonly SkeletonData data;
		readonly List<TrackEntry> tracks = new List<TrackEntry>();
		readonly List<Event> events = new List<Event>();

		public float TimeScale { get; set; }

		public event StartEndDelegate Start;
		public event StartEndDelegate End;
		public event EventDelegate Event;
		public event CompleteDelegate Complete;

		public AnimationState (SkeletonData data)
		{
			if (data == null) throw new System.ArgumentNullException("data", "data cannot be null.");
			this.data = data;
			TimeScale = 1;
		}

		/// <summary>
		/// Unlike the Spine runtime, this stub has no queue: Update only advances each entry's
		/// clock and fires Complete, and no queued entry ever takes over when one ends.
		/// </summary>
		public void Update (float delta)
		{
			delta *= TimeScale;
			for (int i = 0; i < tracks.Count; i++) {
				TrackEntry current = tracks[i];
				if (current == null) continue;

				current.lastTime = current.Time;
				current.Time += delta * current.TimeScale;
				float lastTime = current.lastTime, time = current.Time, endTime = current.EndTime;

				// 播放完一遍: Complete
				if (endTime > 0) {
					int loopCount = 0;
					if (current.Loop) {
						if ((int)(time / endTime) > (int)(lastTime / endTime)) loopCount = (int)(time / endTime);
					} else if (lastTime < endTime && time >= endTime) {
						loopCount = 1;
					}
					if (loopCount > 0) {
						current.OnComplete(this, i, loopCount);
						if (Complete != null) Complete(this, i, loopCount);
					}
				}
			}
		}

		// Poses the skeleton and fires the events keyed since the last update.
		public void Apply (Skeleton skeleton)
		{
			for (int i = 0; i < tracks.Count; i++) {
				TrackEntry current = tracks[i];
				if (current == null) continue;
				events.Clear();
				float time = current.Time;
				if (!current.Loop && time > current.EndTime) time = current.EndTime;
				// Each entry is applied alone here, whereas the Spine runtime mixes in the entry
				// it replaced when a mix duration is set.
				current.Animation.Apply(skeleton, current.lastTime, time, current.Loop, events);
				foreach (Event e in events) {
					current.OnEvent(this, i, e);
					if (Event != null) Event(this, i, e);
				}
			}
		}

		public void ClearTrack (int trackIndex)
		{
			if (trackIndex >= tracks.Count) return;
			TrackEntry current = tracks[trackIndex];
			if (current == null) return;
			tracks[trackIndex] = null;
			current.OnEnd(this, trackIndex);
			if (End != null) End(this, trackIndex);
		}

		TrackEntry ExpandToIndex (int index)
		{
			while (index >= tracks.Count) tracks.Add(null);
			return tracks[index];
		}

		void SetCurrent (int index, TrackEntry entry)
		{
			TrackEntry current = ExpandToIndex(index);
			if (current != null) {
				tracks[index] = null;
				current.OnEnd(this, index);
				if (End != null) End(this, index);
			}
			tracks[index] = entry;
			entry.OnStart(this, index);
			if (Start != null) Start(this, index);
		}

		public TrackEntry SetAnimation (int trackIndex, string animationName, bool loop)
		{
			return SetAnimation(trackIndex, data.FindAnimation(animationName), loop);
		}

		// Plays the animation at once on the track, in place of what played there and what was queued.
		public TrackEntry SetAnimation (int trackIndex, Animation animation, bool loop)
		{
			TrackEntry entry = NewEntry(animation, loop);
			SetCurrent(trackIndex, entry);
			return entry;
		}

		public TrackEntry GetCurrent (int trackIndex)
		{
			return trackIndex >= tracks.Count ? null : tracks[trackIndex];
		}

		static TrackEntry NewEntry (Animation animation, bool loop)
		{
			if (animation == null) throw new System.ArgumentNullException("animation", "animation cannot be null.");
			return new TrackEntry { Animation = animation, Loop = loop, EndTime = animation.Duration, TimeScale = 1 };
		}
	}
}
