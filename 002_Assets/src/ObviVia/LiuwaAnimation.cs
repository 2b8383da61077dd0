/*
 * Animation controller for Liuwa that adds a public skill animation name.
 */
using UnityEngine;
using Spine;

namespace ObviVia
{
	public class LiuwaAnimation : AnimationController 
	{
        public string skillAnimName = null;
	}
}
