/*
 * Runs a business-card skill, using three weights and four timings from config; the skill may
 * start only from RUN or LAND. While in SKILL, LateUpdate runs BusinessCardStating instead of the
 * shared state logic. BusinessCardStating leaves early for the first active hit flag, or, once the
 * animation ends, returns to RUN, reports LEAVE_BUSINESSCARD and calls BeginBusinessCard. On the
 * local or AI owner only, BeginBusinessCard gives every other player, except NaTaNew ones, one
 * randomly weighted effect.
 */
using UnityEngine;

namespace ObviVia
{
	/// <summary>
	/// These are relative weights, not probabilities, so they need not sum to 1.
	/// </summary>
	public class TooTwoManCharacterProp
	{
		public float skillCardProp;
		public float skillHorseProp;
		public float skillNameProp;
	}

	public class TooTwoManCharacter : BaseCharacter
	{
		
		protected TooTwoManCharacterProp	 _tooTwoManProp;
		
		
		
		
		public override void Awake() {
			// Fetched as TooTwoManAnimationController so that its SKILL animation override is the
			// one in use.
			_animationController = GetComponent<TooTwoManAnimationController>();
			
			_animationController.SkeletonAnimation = this.GetComponent<SkeletonAnimation>();
			
			base.Awake();
		}
		
		public override void SetupCharacterPropAndAttr() {
			base.SetupCharacterPropAndAttr ();
			
			ValueMap  charaProp= Singleton<DataManager>.getInstance().getCharacterProp( this._characterName );
			if( charaProp == null )
			{
				Debug.LogError("Player conf not found ! "+gameObject.name );
			}
			
			 _tooTwoManProp = new TooTwoManCharacterProp();
			_tooTwoManProp.skillCardProp = (float)charaProp["CharacterProp"].AsValueMap()["SkillCardProp"].AsDouble();
			_tooTwoManProp.skillHorseProp = (float)charaProp["CharacterProp"].AsValueMap()["SkillHorseProp"].AsDouble();
			_tooTwoManProp.skillNameProp = (float)charaProp["CharacterProp"].AsValueMap()["SkillNameProp"].AsDouble();
			
			// BeginBusinessCard reads these four timings when it applies each effect.
			CharacterAttr["CardDuration"] = charaProp["CharacterAttr"].AsValueMap()["CardDuration"];
			CharacterAttr["HorseHitLayDownTime"] = charaProp["CharacterAttr"].AsValueMap()["HorseHitLayDownTime"];
			CharacterAttr["RenameDuration"] = charaProp["CharacterAttr"].AsValueMap()["RenameDuration"];
			CharacterAttr["RenameSpdDown"] = charaProp["CharacterAttr"].AsValueMap()["RenameSpdDown"];
		}

		public override void Start ()
		{
			base.Start();
			
		}
		
		public override void LateUpdate ()
		{
			
			// Ground contact is refreshed every frame, including during SKILL, where
			// base.LateUpdate is skipped.
			_encounterGroundUpdate = Physics2D.OverlapCircle (_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
			

			
			switch (_characterState) {
				
			case CharacterState.SKILL:
				BusinessCardStating ();
				break;
			default:
				base.LateUpdate ();
				break;
			}
			// State flags are reset each frame, whichever branch ran.
			ResetStateFlag();
		}
		
		public override bool CanUseSkill ()
		{	
			if (_characterState == CharacterState.RUN || _characterState == CharacterState.LAND) {
				return true;
			}
			return false;
		}
		
		public void BusinessCardStating()
		{
			// Checks run in priority order and only the first match changes state; every hit
			// except run over is ignored while invincible.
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
				ChangeState (CharacterState.RUN);
				if (_playerController.LocalPlayer || _playerController.AIPlayer) {
					if( Global.g_InteractiveManager().CanSendMessage() )
					{
						ValueMap sendMsg = new ValueMap();
						sendMsg["userid"] = new Value( _playerController.UserID );
						sendMsg["x"] = new Value( gameObject.transform.position.x );
						sendMsg["y"] = new Value( gameObject.transform.position.y );
						sendMsg["condition_id"] = new Value( (int)SkillConditions.LEAVE_BUSINESSCARD );
						// The circle value is the owner's circleNum entry from the game layer's
						// player info.
						sendMsg["circle"] = new Value( Global.g_GameLayer().PlayerInfo[PlayerCtl.UserID]["circleNum"].AsInt() );
						Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_CONDITION_SYNC, sendMsg );
						
					}
					ConditionMeet(SkillConditions.LEAVE_BUSINESSCARD);
				}
				
				BeginBusinessCard();
			}
		}
		
		public void BeginBusinessCard()
		{
			// Only the local or AI owner rolls and deals the effects.
			if (_playerController.LocalPlayer || _playerController.AIPlayer) {
				foreach (PlayerController pc in Global.g_GameLayer().PlayerList.Values) {
					if (_playerController == pc) {
						continue;
					}
					if( pc is NaTaNewPlayerController )
					{
						continue;
					}
					ItemType type = ItemType.NULL;
					// Weighted pick over the summed weights. For example, with card 5, horse 3 and
					// rename 2, max is 10: rand 4 gives card, 6.5 gives horse, and 9 gives rename.
					// If all weights are 0, rand is 0 and card is chosen.
					float max = _tooTwoManProp.skillCardProp + _tooTwoManProp.skillHorseProp + _tooTwoManProp.skillNameProp;
					float rand = Random.Range(0, max) ;
					if( rand <= _tooTwoManProp.skillCardProp )
					{
						type = ItemType.TOOTWOMANCARD;
					}
					else if( rand > _tooTwoManProp.skillCardProp && rand <= _tooTwoManProp.skillCardProp + _tooTwoManProp.skillHorseProp)
					{
						type = ItemType.TOOTWOMANHORSE;
					}
					else
					{
						type = ItemType.TOOTWOMANRENAME;
					}
					// Local and AI targets are affected directly; all others go through the
					// interactive manager, with the type passed as an int.
					if( pc.LocalPlayer || pc.AIPlayer )
					{
						if( type == ItemType.TOOTWOMANCARD ) {
							// Only the rename effect passes a second value, RenameSpdDown; card
							// and horse pass 0.
							pc.getCurrentCharacter().CounterTooTwoManBusinessCard(type, (float)CharacterAttr["CardDuration"].AsDouble(), 0.0f);
						} else if( type == ItemType.TOOTWOMANHORSE ) {
							pc.getCurrentCharacter().CounterTooTwoManBusinessCard(type, (float)CharacterAttr["HorseHitLayDownTime"].AsDouble(), 0.0f);
						} else {
							pc.getCurrentCharacter().CounterTooTwoManBusinessCard(type, (float)CharacterAttr["RenameDuration"].AsDouble(), (float)CharacterAttr["RenameSpdDown"].AsDouble());
						}
					}
					else
					{
						if( type == ItemType.TOOTWOMANCARD ) {
							Global.g_InteractiveManager().CounterBusinessCard(pc.getCurrentCharacter(), (int)type, (float)CharacterAttr["CardDuration"].AsDouble(), 0.0f);
						} else if( type == ItemType.TOOTWOMANHORSE ) {
							Global.g_InteractiveManager().CounterBusinessCard(pc.getCurrentCharacter(), (int)type, (float)CharacterAttr["HorseHitLayDownTime"].AsDouble(), 0.0f);
						} else {
							Global.g_InteractiveManager().CounterBusinessCard(pc.getCurrentCharacter(), (int)type, (float)CharacterAttr["RenameDuration"].AsDouble(), (float)CharacterAttr["RenameSpdDown"].AsDouble());
						}
					}
					
				}
			}
		}
	}
}
