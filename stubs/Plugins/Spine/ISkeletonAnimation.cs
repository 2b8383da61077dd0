// Stand-in for spine-unity's Spine.Unity namespace: the interface of a component that animates a skeleton.
namespace Spine.Unity
{
	public interface ISkeletonAnimation
	{
		Skeleton Skeleton { get; }
	}
}
