/*
 * Empty subclass; TooTwoMan uses PlayerController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManPlayerController : PlayerController
	{
	
	}
}
