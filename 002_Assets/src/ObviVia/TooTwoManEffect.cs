/*
 * Empty subclass; TooTwoMan effects come from CharacterEffect unchanged.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManEffect : CharacterEffect
	{
		
	}
}
