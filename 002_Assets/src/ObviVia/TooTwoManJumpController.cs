/*
 * Empty subclass; TooTwoMan jumping uses JumpController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManJumpController : JumpController
	{
		
	}
}
