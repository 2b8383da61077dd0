/*
 * Drives a PlayerController's current character without player input. Each Update releases a
 * pending short jump, and long-jumps when a character in RUN or DOWN state hits a wall. It then
 * fires the skill when allowed and uses a held item after a delay. The virtual Start* methods are
 * the hooks a subclass overrides to change how each action is carried out.
 */
using UnityEngine;

namespace ObviVia{
public class AIController : MonoBehaviour
{
	/// <summary>
	/// Set by StartShortJump so the next Update releases the jump button, which makes the press
	/// last a single frame.
	/// </summary>
	protected bool isShortJumping = false;

	public float _useItemDuration = 0.5f;

	/// <summary>
	/// Seconds an item has been held; it is not cleared while no item is held, so leftover time
	/// carries over to the next item.
	/// </summary>
	protected float _currentGetItemDuration = 0f;

	protected PlayerController _playerController;

	public virtual void Start()
	{
		_playerController = this.gameObject.GetComponent<PlayerController>();
	}
	
	public virtual void Update()
	{
		if (isShortJumping)
		{
			_playerController.CurrentObject.GetComponent<JumpController>().PressEnd();
			isShortJumping = false;
		}
		
		BaseCharacter currentCharacter = _playerController.CurrentObject.GetComponent<BaseCharacter>();
		if (currentCharacter.EncounterWallUpdate)
		{
			if (currentCharacter.CharacterState == CharacterState.RUN || currentCharacter.CharacterState == CharacterState.DOWN)
			{
				StartLongJump();
			}
		}
		
		if (currentCharacter is QiwaCharacter)
		{
			// Qiwa characters also need a full power bar (rate 1.0 or more). In the tutorial the
			// early return also skips the item step below.
			if (_playerController.CanUseSkill() && _playerController.getPowerRate() >= 1.0f)
			{
				//在新手引导中关掉AI的技能释放
				if (Global.g_GameLayer().isTutorial())
					return;
				StartSkill();
				
			}
		}
		else
		{
			
			if (_playerController.CanUseSkill())
			{
				//在新手引导中关掉AI的技能释放
				if (Global.g_GameLayer().isTutorial())
					return;
				
				StartSkill();
			}
		}
		if (_playerController.ItemType != ItemType.NULL)
		{
			//在新手引导中关掉AI的使用道具
			if (Global.g_GameLayer().isTutorial())
				return;
			
			// At 60 fps with the default 0.5 s, the item is used on about the 31st frame.
			_currentGetItemDuration += Time.deltaTime;
			if (_currentGetItemDuration > _useItemDuration)
			{
				StartItem();
				_currentGetItemDuration = 0f;
			}
		}
	}
	
	public virtual void StartLongJump()
	{
		_playerController.CurrentObject.GetComponent<JumpController>().PressBegin();
	}
	
	public virtual void StartShortJump()
	{
		_playerController.CurrentObject.GetComponent<JumpController>().PressBegin();
		isShortJumping = true;
	}
	
	public virtual void StartSkill()
	{
		_playerController.CurrentObject.GetComponent<SkillController>().Skill();
	}
	
	public virtual void StartItem()
	{
		_playerController.UsePlayerItem();
	}
}

}
