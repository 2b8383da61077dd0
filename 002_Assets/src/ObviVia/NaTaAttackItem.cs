/*
 * A SLAP skill item whose trigger hits each other player that passes the collider check, laying
 * them down for LayDownTime.
 */
using UnityEngine;

namespace ObviVia
{
	// 纳塔的龙腾: 出现在纳塔身上一帧, 范围内的其他玩家被击飞, 落地后倒地一段时间
	public class NaTaAttackItem : AttackItem
	{
		protected float				_layDownTime;						// 倒地时间

		public float LayDownTime
		{
			get { return _layDownTime; }
			set { _layDownTime = value; }
		}

		public NaTaAttackItem():base()
		{
			_toSkillType = SkillType.SLAP;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// Players with the caster's UserID are skipped, so the caster is never hit by its own
			// attack.
			if (character != null && character.PlayerCtl.UserID != UserID)
			{
				HitCharacterBySkill(character, _layDownTime, 0.0f);
			}
		}
	}
}
