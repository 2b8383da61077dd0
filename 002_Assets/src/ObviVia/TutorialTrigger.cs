/*
 * Only the local player's character sets off the lesson; the trigger then sets timeScale to 0,
 * shows the lesson panel and destroys itself, so it fires once.
 */
using UnityEngine;

namespace ObviVia
{
	// 新手引导的一课(跳跃、道具、技能)在赛道上的位置: 本地玩家跑到这里时游戏暂停, 显示这一课的面板;
	// 面板的动画播完后显示按钮(TutorialDesc.showButton), 按下按钮游戏继续(TutorialHUDLayer)
	public class TutorialTrigger : TriggerObject
	{
		public GameObject tutorialLayer;

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// GetCounterCharacter also returns local AI racers, hence the extra LocalPlayer check.
			if (character == null || !character.PlayerCtl.LocalPlayer)
			{
				return;
			}

			Time.timeScale = 0;
			tutorialLayer.GetComponent<TutorialHUDLayer>().layerObject.SetActive(true);
			Destroy(gameObject);
		}
	}
}
