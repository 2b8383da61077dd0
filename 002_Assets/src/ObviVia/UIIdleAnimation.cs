/*
 * For a role id, this looks up the prefab name in the RolePrefab table and shows only the child
 * with exactly that name. It restarts that child's looping idle animation unless the child is
 * already current and restart is false.
 */
using UnityEngine;

namespace ObviVia
{
	// 界面上的角色待机动画: 每个角色一个子物体(以角色prefab名命名), 只显示当前角色并播放它的待机动画
	public class UIIdleAnimation : MonoBehaviour
	{
		public string _idleAnimName = "idle";

		protected GameObject _currentRole;

		// restart: 同一个角色也从头播放
		public void setupWithRoleID(int roleID, bool restart)
		{
			string roleName = Global.g_DataManager().GetPrefabByIndex("RolePrefab", roleID);
			GameObject role = null;
			foreach (Transform child in transform)
			{
				bool isRole = child.name == roleName;
				child.gameObject.SetActive(isRole);
				if (isRole)
				{
					role = child.gameObject;
				}
			}

			// If no child matches, every child is hidden and the current role becomes null.
			if (role == null || (role == _currentRole && !restart))
			{
				_currentRole = role;
				return;
			}
			_currentRole = role;

			SkeletonAnimation skeletonAnimation = role.GetComponent<SkeletonAnimation>();
			if (skeletonAnimation != null)
			{
				skeletonAnimation.loop = true;
				// Clearing the name first makes the idle start again even when it is already the
				// set animation.
				skeletonAnimation.AnimationName = null;
				skeletonAnimation.AnimationName = _idleAnimName;
			}
		}
	}
}
