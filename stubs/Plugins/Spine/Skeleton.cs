// Stand-in for the Spine runtime's SkeletonData and Skeleton (namespace Spine). No skeleton files are read and nothing
// is drawn: a skeleton's data holds its animations by name, each found on first use with the plain duration of
// SkeletonData.DefaultDuration; the skeleton keeps its own clock.
using System.Collections.Generic;

namespace Spine
{
	public class SkeletonData
	{
		// the length of every animation, in seconds
		public const float DefaultDuration = 1f;

		readonly Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

		public Animation FindAnimation (string animationName)
		{
			if (animationName == null) throw new System.ArgumentNullException("animationName", "animationName cannot be null.");
			Animation animation;
			if (!animations.TryGetValue(animationName, out animation)) {
				animation = new Animation(animationName, new List<Timeline>(), DefaultDuration);
				animations.Add(animationName, animation);
			}
			return animation;
		}
	}

	public class Skeleton
	{
		public SkeletonData Data { get; private set; }
		public float Time { get; set; }

		public Skeleton (SkeletonData data)
		{
			if (data == null) throw new System.ArgumentNullException("data", "data cannot be null.");
			Data = data;
		}

		public void Update (float delta)
		{
			Time += delta;
		}
	}
}
