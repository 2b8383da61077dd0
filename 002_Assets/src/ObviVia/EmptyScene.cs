/*
 * A static, publicly settable scene name plus a frame counter that Start zeroes.
 */
using UnityEngine;

namespace ObviVia
{
	public class EmptyScene : MonoBehaviour 
	{
		private int frameCount = 0;

		public static string NextGameSceneName = string.Empty;

		// Use this for initialization
		void  Start ()
		{
			frameCount = 0;
		}
	}
}
