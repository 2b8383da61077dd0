/*
 * Character effect that only forwards Awake and Start to its base class.
 */
using UnityEngine;

namespace ObviVia
{
	public class WukongEffect : CharacterEffect 
	{		
		public WukongEffect():base()
		{
		}

		public override void Awake()
		{
			base.Awake();
		}

		public override void Start()
		{
			base.Start();
		}
		
	}
}
