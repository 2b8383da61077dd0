/*
 * Dismisses a tutorial prompt: once ComeInAnimationEnd is set, the first click or new touch sets
 * the animator's Out flag and clears the flag, so the prompt reacts to one tap.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	/// <summary>
	/// PVE教程提示，点击屏幕任意地方提示消失.
	/// </summary>
	public class PVETutorial : MonoBehaviour {

		public Animator _tutorialAnimator;

		protected bool _comeInAnimationEnd;
		public bool ComeInAnimationEnd
		{
			get{ return _comeInAnimationEnd; }
			set{ _comeInAnimationEnd = value; }
		}

		public void Update()
		{
			if(_comeInAnimationEnd)
			{
				if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
				{
					_tutorialAnimator.SetBool("Out", true);
					_comeInAnimationEnd = false;
				}
			}
		}
	}
}
