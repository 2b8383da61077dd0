/*
 * Holds a character's two speed values; ResetBuff sets both to zero.
 */
using UnityEngine;
using ObviVia;

namespace ObviVia{
	public class CharacterBuff{

		public float forwardSpeed;

		public float residentSpeed;

		public void ResetBuff()
		{
			forwardSpeed = 0;
			residentSpeed = 0;
		}
}

}
