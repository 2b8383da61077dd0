/*
 * Runs a summon-rain skill, using cloud geometry and speed plus a cloud count, duration and
 * slow-down from config; the skill may start only from RUN or LAND. In SKILL, LateUpdate advances
 * currentStateTime itself and runs WuWaSkillStating. WuWaSkillStating leaves early for the first
 * active hit flag, or, when the animation ends, reports LEAVE_SUMMON_RAIN, returns to RUN and
 * calls WuWaSummonRain. GenerateRainItem places a row of pooled rain clouds above every other
 * player.
 */
using UnityEngine;

namespace ObviVia
{
	public class WuWaCharacter : BaseCharacter
	{
		
		protected WuWaCharacterProp _wuWaCharacterProp;
		
		/// <summary>
		/// Cloud placement and fall speed come from CharacterProp, and GenerateRainItem uses all
		/// four values.
		/// </summary>
		public class WuWaCharacterProp
		{
			public float RainCloudHigh;
			public float RainCloudBaseX;
			public float RainCloudOffsetX;
			public float RainCloudSpeedY;
		}
		
		public override void SetupCharacterPropAndAttr() {
			base.SetupCharacterPropAndAttr ();
			
			ValueMap  charaProp= Singleton<DataManager>.getInstance().getCharacterProp( this._characterName );
			if( charaProp == null )
			{
				Debug.LogError("Player conf not found ! "+gameObject.name );
			}
			
			 _wuWaCharacterProp= new WuWaCharacterProp();
			_wuWaCharacterProp.RainCloudHigh = (float)charaProp["CharacterProp"].AsValueMap()["RainCloudHigh"].AsDouble();
			_wuWaCharacterProp.RainCloudBaseX = (float)charaProp["CharacterProp"].AsValueMap()["RainCloudBaseX"].AsDouble();
			_wuWaCharacterProp.RainCloudOffsetX = (float)charaProp["CharacterProp"].AsValueMap()["RainCloudOffsetX"].AsDouble();
			_wuWaCharacterProp.RainCloudSpeedY = (float)charaProp["CharacterProp"].AsValueMap()["RainCloudSpeedY"].AsDouble();
			
			// The RainCloundNumber key is spelled the same way here, in the config and in
			// GenerateRainItem; all three must match.
			CharacterAttr["RainCloundNumber"] = charaProp["CharacterAttr"].AsValueMap()["RainCloundNumber"];
			CharacterAttr["RainCloudDuration"] = charaProp["CharacterAttr"].AsValueMap()["RainCloudDuration"];
			CharacterAttr["RainCloudReduceSpeed"] = charaProp["CharacterAttr"].AsValueMap()["RainCloudReduceSpeed"];
		}
		
		public override void Awake() {
			_animationController = GetComponent<WuWaAnimationController>();
			
			_animationController.SkeletonAnimation = this.GetComponent<SkeletonAnimation>();
			
			base.Awake();
		}
		
		public override void Start ()
		{
			base.Start();
			
		}
		
		public override void LateUpdate ()
		{
			
			_encounterGroundUpdate = Physics2D.OverlapCircle (_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
			// A skill command is discarded while in BEGIN, UP or DOWN, so a skill press made in
			// those states has no effect.
			if (_characterState == CharacterState.BEGIN || _characterState == CharacterState.UP || _characterState == CharacterState.DOWN ) {
				_skillCommandUpdate = false;
			}
			
			switch (_characterState) {
				
			case CharacterState.SKILL:
				// This branch skips base.LateUpdate, so it advances currentStateTime itself.
				currentStateTime += Time.deltaTime;
				WuWaSkillStating ();
				break;
			default:
				base.LateUpdate ();
				break;
			}
			
			// State flags are cleared each frame, whichever branch ran.
			ResetStateFlag();
		}
		
		public override bool CanUseSkill ()
		{	
			if (_characterState == CharacterState.RUN || _characterState == CharacterState.LAND) {
				return true;
			}
			return false;
		}
		
		protected void WuWaSkillStating()
		{
			// Checks run in priority order and the first matching flag wins; every hit except run
			// over is ignored while invincible.
			if (_runOver) {
				ChangeState (CharacterState.IDLE);
				return;
			}
			else if (_horseHitedUpdate && !_invincibleFlag) {
				ChangeState (CharacterState.HORSE_HIT);
				return;
			}
			else if (_hitedByHuangUpdate && !_invincibleFlag) {
				ChangeState (CharacterState.TALK);
				return;
			} else if (_flyAwayFlag && !_invincibleFlag) {
				ChangeState (CharacterState.FLY_AWAY);
				return;
			} else if (_frogFlag && !_invincibleFlag) {
				ChangeState (CharacterState.FROG_BACK);
				return;
			} else if (_fireFearFlag && !_invincibleFlag) {
				ChangeState (CharacterState.FIRE_FEAR);
				return;
			} else if (_PKillFlag && !_invincibleFlag) {
				ChangeState (CharacterState.P_KILL);
				return;
			} else if (_burnFlag && !_invincibleFlag) {
				ChangeState (CharacterState.BURN);
				return;
			} else if (_catchSwordFlag && !_invincibleFlag) {
				ChangeState (CharacterState.CATCH_SWORD);
				return;
			} else if (_hitedUpdate && !_invincibleFlag ) {
				ChangeState (CharacterState.HIT_ON_GROUND);
				return;
			}
			else if (_animationController.isAnimationEnd()) {
				if (_playerController.LocalPlayer || _playerController.AIPlayer) {
					if( Global.g_InteractiveManager().CanSendMessage() )
					{
						ValueMap sendMsg = new ValueMap();
						sendMsg["userid"] = new Value( _playerController.UserID );
						sendMsg["x"] = new Value( gameObject.transform.position.x );
						sendMsg["y"] = new Value( gameObject.transform.position.y );
						sendMsg["condition_id"] = new Value( (int)SkillConditions.LEAVE_SUMMON_RAIN );
						sendMsg["circle"] = new Value( Global.g_GameLayer().PlayerInfo[PlayerCtl.UserID]["circleNum"].AsInt() );
						Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, sendMsg );
						
					}
					ConditionMeet(SkillConditions.LEAVE_SUMMON_RAIN);
				}
				
				
				ChangeState (CharacterState.RUN);
				WuWaSummonRain();
			}
		}
		
		
		public void WuWaSummonRain()
		{
			
			// The item id joins the game layer's item-use counter with the owner's id; for
			// example, 12 and 5 give 12_5.
			string itemUID = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + PlayerCtl.UserID.ToString();
			// Shows the rain skill item at the origin, then hands the same id to the interactive
			// manager.
			Global.g_GameLayer().ShowSkillItem(this, SkillType.RAIN, itemUID, new Vector3(0.0f ,0.0f, 0.0f ));
			Global.g_InteractiveManager().WuWaSummonRain(this, itemUID);
		}
		
		
		/// <summary>
		/// Skips only the caster; no player type is excluded.
		/// </summary>
		public void GenerateRainItem(string itemUID, Transform parentTrans) {
			foreach (PlayerController pc in Global.g_GameLayer().PlayerList.Values) {
				if (this._playerController == pc) {
					continue;
				}
				
				for (int i = 0; i < _characterAttr["RainCloundNumber"].AsInt(); ++i) {
					
					// The clouds form a row above the target. For example, a target at (10, 2)
					// with BaseX 3, OffsetX 1.5, High 4 and three clouds gives x values of 13,
					// 14.5 and 16 at y 6.
					float fSummonPositionX = pc.transform.position.x + _wuWaCharacterProp.RainCloudBaseX + _wuWaCharacterProp.RainCloudOffsetX * i;
					float fSummonPositionY = pc.transform.position.y + _wuWaCharacterProp.RainCloudHigh;
					
					
					GameObject item = Global.g_GameLayer().GetSkillItemFromPool(SkillType.RAIN);
					item.transform.position = new Vector3(fSummonPositionX, fSummonPositionY, 0.0f );
					// Each pooled cloud is parented to parentTrans and given the shared id, the
					// caster's id, and the configured fall speed, duration and slow-down before
					// Active is called.
					item.transform.parent = parentTrans;
					
					WuWaAttackItem subItem = item.GetComponent<WuWaAttackItem>();
					subItem.ItemUID = itemUID;
					subItem.UserID = PlayerCtl.UserID;
					subItem.RainCloudSpeedY = _wuWaCharacterProp.RainCloudSpeedY;
					subItem.RainCloudDuraion = (float)_characterAttr["RainCloudDuration"].AsDouble();
					subItem.RainCloudReduceSpeed = (float)_characterAttr["RainCloudReduceSpeed"].AsDouble();
					subItem.Active();
					
				}
			}
		}
	}
}
