/*
 * Skill item that, on touching a character other than its owner, hits them with the catch-sword
 * effect using CatchSwordTime.
 */
using UnityEngine;

namespace ObviVia
{
	// 李靖的技能子弹: 出现在李靖身上一帧, 范围内的其他玩家梦中取剑, 定住一段时间
	public class LiJingAttackItem : AttackItem
	{
		protected float				_catchSwordTime;					// 梦中取剑的时间

		public float CatchSwordTime
		{
			get { return _catchSwordTime; }
			set { _catchSwordTime = value; }
		}

		public LiJingAttackItem():base()
		{
			_toSkillType = SkillType.LIJINGATTACK1;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The owner is skipped by comparing user ids, so this handler does not hit the caster.
			if (character != null && character.PlayerCtl.UserID != UserID)
			{
				// CatchSwordTime must be set before the item touches anyone, because it is passed
				// on here as the hit's time.
				HitCharacterBySkill(character, _catchSwordTime, 0.0f);
			}
		}
	}
}
