/*
 * Empty subclass; TooTwoMan sounds rely on CharacterSoundController's inherited setup.
 */
using UnityEngine;

namespace ObviVia
{
	public class TooTwoManSoundController : CharacterSoundController
	{

	}
}
