/*
 * Plain data holder with a triple upward speed and two integer fields.
 */
using UnityEngine;

namespace ObviVia
{
	public class WukongCharacterProp
	{
		public	float tripleUpwardSpeed;
		public int characterDogProp;
		public int imageDogProp;
	}
}
