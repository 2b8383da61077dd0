/*
 * Skill-item trigger that recycles itself on the second LateUpdate after Active resets its frame
 * count.
 */
using UnityEngine;

namespace ObviVia
{
	public class AttackItem : TriggerObject 
	{
		protected int						useTime = 0;
		private int							_userID;

		public int UserID
		{
			get
			{
				return _userID;
			}

			set
			{
				_userID = value;
			}
		}

		public AttackItem():base()
		{
		}
		
		public override void Start()
		{
			base.Start ();
			_isSkillItem = true;
		}
		
		public override void Active()
		{
			base.Active ();
			
			useTime = 0;
		}
		
		public virtual void LateUpdate()
		{
			//for firework dart, after 1 frame, recycle it
			useTime ++;
			
			// useTime goes 1 and then 2 after Active; the second pass exceeds 1 and recycles.
			if( useTime > 1 )
			{
				Recycle ();
			}
		}
	}
}
