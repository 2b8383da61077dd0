/*
 * Empty subclass; WuWa effects come from CharacterEffect unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaEffect : CharacterEffect
	{
	}
}
