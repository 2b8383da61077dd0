/*
 * Empty subclass; WuWa sounds rely on CharacterSoundController's inherited setup.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaSoundController : CharacterSoundController
	{
	}
}
