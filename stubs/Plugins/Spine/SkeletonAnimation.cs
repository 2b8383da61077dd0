// Stand-in for spine-unity's SkeletonAnimation (global namespace, as the scripts use it): the component that plays a
// skeleton's animations. Nothing is drawn; Update advances the skeleton and its AnimationState on the engine's frame
// clock (Time.deltaTime scaled by timeScale), so the state's Complete and End handlers fire as the animations end.
using UnityEngine;
using Spine;

public class SkeletonAnimation : MonoBehaviour, Spine.Unity.ISkeletonAnimation
{
	public SkeletonData skeletonData;
	public Skeleton skeleton;
	public Spine.AnimationState state;
	public bool valid;
	public bool loop;
	public float timeScale = 1;

	// the animation played on track 0 when the skeleton is (re)built
	string _animationName;

	public Skeleton Skeleton { get { return skeleton; } }

	public string AnimationName
	{
		get
		{
			TrackEntry entry = state == null ? null : state.GetCurrent(0);
			return entry == null ? null : entry.Animation.Name;
		}
		set
		{
			if (_animationName == value) return;
			_animationName = value;
			if (state == null) return;
			if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
			else state.SetAnimation(0, value, loop);
		}
	}

	public virtual void Awake ()
	{
		Reset();
	}

	// Builds the skeleton and its state anew, from the start of AnimationName.
	public virtual void Reset ()
	{
		if (skeletonData == null) skeletonData = new SkeletonData();
		skeleton = new Skeleton(skeletonData);
		state = new Spine.AnimationState(skeletonData);
		valid = true;
		if (!string.IsNullOrEmpty(_animationName)) {
			state.SetAnimation(0, _animationName, loop);
			Update(0);
		}
	}

	public virtual void Update ()
	{
		Update(Time.deltaTime);
	}

	public virtual void Update (float deltaTime)
	{
		if (!valid) return;
		deltaTime *= timeScale;
		skeleton.Update(deltaTime);
		state.Update(deltaTime);
		state.Apply(skeleton);
	}
}
