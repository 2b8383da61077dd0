/*
 * Empty subclass; WuWa uses PlayerController's inherited behaviour unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaPlayerController : PlayerController
	{
	}
}
