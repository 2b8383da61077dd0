/*
 * Nuclear blast hit box: each valid character it touches, unless it shares the item's UserID, is
 * hit with skill type NUCLEAR and knocked down for NuclearLayDownTime.
 */
using UnityEngine;

namespace ObviVia
{
	// BOSS新国王的核弹: 出现在BOSS身上一帧, 范围内的玩家被烧成灰烬, 倒地一段时间
	public class NuclearAttackItem : AttackItem
	{
		protected float				_nuclearLayDownTime;				// 倒地时间

		public float NuclearLayDownTime
		{
			get { return _nuclearLayDownTime; }
			set { _nuclearLayDownTime = value; }
		}

		public NuclearAttackItem():base()
		{
			_toSkillType = SkillType.NUCLEAR;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The UserID comparison leaves the blast's own owner unhurt.
			if (character != null && character.PlayerCtl.UserID != UserID)
			{
				HitCharacterBySkill(character, _nuclearLayDownTime, 0.0f);
			}
		}
	}
}
