/*
 * Empty subclass adding nothing to AnimationController's inherited behaviour.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaAnimation : AnimationController
	{
	}
}
