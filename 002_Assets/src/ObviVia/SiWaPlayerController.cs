/*
 * Empty subclass; SiWa uses PlayerController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class SiWaPlayerController : PlayerController
	{
	
	}
}
