/*
 * Empty subclass; SiWa sounds rely on CharacterSoundController's inherited setup.
 */
using UnityEngine;

namespace ObviVia
{
	public class SiWaSoundController : CharacterSoundController
	{
		
	}
}
