/*
 * Empty subclass; WuWa jumping uses JumpController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaJumpController : JumpController
	{
	}
}
