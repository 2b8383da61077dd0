/*
 * Empty subclass; SiWa jumping uses JumpController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class SiWaJumpController : JumpController
	{
		
	}
}
