/*
 * A frog skill bullet, marked as a skill item in Start. On trigger it passes frogTime and
 * frogBackSpeed to HitCharacterBySkill. Only when that accepts the hit does the game layer show
 * the frog catch and the bullet get recycled.
 */
using UnityEngine;

namespace ObviVia
{
	// 青蛙阱: 蛇后放在赛道上的技能子弹, 踩到的玩家变成青蛙往回跳一段时间, 青蛙阱也就用掉了
	public class FrogItem : TriggerObject
	{
		public float				frogTime;							// 变成青蛙的时间
		public float				frogBackSpeed;						// 青蛙往回跳的速度

		public FrogItem():base()
		{
			_toSkillType = SkillType.FROG;
		}

		public override void Start()
		{
			base.Start();
			_isSkillItem = true;
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			if (character != null && HitCharacterBySkill(character, frogTime, frogBackSpeed))
			{
				Global.g_GameLayer().showFrogCatchItem(character);
				Recycle();
			}
		}
	}
}
