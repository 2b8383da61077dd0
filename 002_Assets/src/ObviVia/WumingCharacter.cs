/*
 * Character whose SKILL state clears the held item, keeps moving forward at the computed speed,
 * and leaves through EntityStating's priority checks. Three chance values read from the character
 * sheet drive an extra perfect shield, an extra power dart and a free salt after salt is used.
 * LateUpdate recomputes ground contact, which also sets IsSky for the animation controller. It
 * then runs EntityStating in SKILL, or the base logic otherwise.
 */
using UnityEngine;

namespace ObviVia
{	
	public class WumingCharacter : BaseCharacter 
	{	
		private bool _isSky = false;

		/// <summary>
		/// Prevents chaining: after a free salt is granted, the next SaltUsed only re-arms this
		/// flag instead of rolling.
		/// </summary>
		protected bool canGetExtraSalt = true;

		public WumingCharacter()
			:base()
		{			
		}

		public bool IsSky 
		{
			get
			{
				return _isSky;
			}
			
			set
			{
				_isSky = value;
			}
		}
		
		public override void SetupCharacterPropAndAttr()
		{
			base.SetupCharacterPropAndAttr ();
			
			ValueMap characterSheet = Singleton<DataManager>.getInstance().getCharacterProp (_characterName);
			if (characterSheet == null)
			{
				Debug.LogError("Player conf not found ! " + gameObject.name);
			}
			
			CharacterAttr["GetPerfectShieldProp"] = characterSheet["CharacterAttr"].AsValueMap()["GetPerfectShieldProp"];
			CharacterAttr["GetPowerDartProp"] = characterSheet["CharacterAttr"].AsValueMap()["GetPowerDartProp"];
			CharacterAttr["GetSaltAgainProp"] = characterSheet["CharacterAttr"].AsValueMap()["GetSaltAgainProp"];

		}
		
		public override void Awake()
		{
			//Setup Animation Controller
			_animationController = GetComponent<WumingAnimationController>();
			_animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
			base.Awake ();
		}
		
		public override bool canUseExtraPerfectShield()
		{
			// Range(0, 100) gives 0..99, so random is 0.00..0.99; a chance of 0.25 succeeds for 25
			// of 100 values, and a chance of 1 or more always succeeds.
			float random = Random.Range(0, 100) / 100f;
			return random < CharacterAttr["GetPerfectShieldProp"].AsDouble();
		}
		
		public override bool canUseExtraDart()
		{
			float random = Random.Range(0, 100) / 100f;
			return random < CharacterAttr["GetPowerDartProp"].AsDouble();
		}

		public override void SaltUsed()
		{
			if( !canGetExtraSalt )
			{
				canGetExtraSalt = true;

				return ;
			}

			float random = Random.Range(0, 100) / 100f;
			// A free salt is granted only when the player holds no item.
			if( random < CharacterAttr["GetSaltAgainProp"].AsDouble()
			   && PlayerCtl.ItemType == ItemType.NULL )
			{
				CounterPickUp(ItemType.SALT);
				canGetExtraSalt = false;
			}
		}
		

		public override void FixedUpdate()
		{
			switch(_characterState)
			{
			case CharacterState.SKILL:// not run
				
				// SKILL skips the base update and sets only horizontal speed, adding the UFO
				// slowdown, speed-up and flying-shoe bonuses; vertical speed keeps its current
				// value.
				Vector2 velocity =  Rigidbody.velocity;

				velocity.x = ComputeCurrentForwardSpeed();
				if(PlayerCtl.ufoWorking)
				{
					UFO ufo=new UFO();
					velocity.x += ufo.SpeedDownValue;
				}

				if( _playerController.speedUpUpdate )
				{
					velocity.x += _playerController.speedUpUpdate._speedUpValue;
				}

				if(PlayerCtl.FlyingShoeFlag)
				{
					velocity.x += PlayerCtl.FlyingShoeSpeed;
				}
				
				Rigidbody.velocity = velocity;
				break;
			default:
				base.FixedUpdate();//this will call(BaseCharacter.FixedUpdate())
				break;
			}
		}

		//in wuming's version, we have SKILL state
		public override void LateUpdate()
		{
			_encounterGroundUpdate = ( bool )Physics2D.OverlapCircle( _groundCheckObject.position , _collisionGroundRadius , _whatIsGround );
			// Airborne exactly when no ground overlap was found this frame.
			_isSky = !_encounterGroundUpdate;
			switch(_characterState)
			{
			case CharacterState.SKILL:// not run
				EntityStating();
				break;
			default:
				base.LateUpdate();
				break;
			}
			
			ResetStateFlag();
		}

		public override void ChangeState(CharacterState state)
		{
			base.ChangeState(state);

			if(state == CharacterState.SKILL)
			{
				// Only local and AI players clear their item, and only the local player's HUD
				// button is cleared.
				if(_playerController.LocalPlayer || _playerController.AIPlayer)
				{
					_playerController.ItemType = ItemType.NULL;
					CounterPickUp(ItemType.NULL);
	
					if(PlayerCtl.ItemType == ItemType.SALT)
					{
						canGetExtraSalt = true;
					}
				}

				if(_playerController.LocalPlayer)
				{
					// when Skill use, remove pickup from item button
					Global.g_HUDLayer().ItemButton.ClearItem();
				}


				//########### sound effect section START ################
				if(_soundController != null)
				{
					_soundController.PlayChangeStateSoundEffect();
				}
				//########### sound effect section END ##################
			}
		}

		//only for skill play
		public void EntityStating()
		{
			// Checks run in priority order and the first match changes state; hit-type flags apply
			// only while not invincible, but a spring or a jump command leaves SKILL even when
			// invincible.
			if(_runOver)
			{
				ChangeState(CharacterState.IDLE);
			}
			//hit and so on, hit could trigger when fliping
			else if(_hitedByHuangUpdate && !_invincibleFlag)
			{
				ChangeState(CharacterState.TALK);
			}	
			else if( _flyAwayFlag && !_invincibleFlag)// if self has pla's buff or pla get colliding, etc
			{
				ChangeState(CharacterState.FLY_AWAY);
			}
			else if(_PKillFlag && !_invincibleFlag)// pla's skill
			{
				ChangeState(CharacterState.P_KILL);
			}
			else if(_burnFlag && !_invincibleFlag)
			{
				ChangeState(CharacterState.BURN);
			}
			else if(_hitedUpdate && !_invincibleFlag)
			{
				ChangeState(CharacterState.HIT_ON_GROUND);
			}
			else if(_frogFlag && !_invincibleFlag)
			{
				ChangeState(CharacterState.FROG_BACK);
			}
			else if(_fireFearFlag && !_invincibleFlag)
			{
				ChangeState(CharacterState.FIRE_FEAR);
			}
			else if(_catchSwordFlag && !_invincibleFlag)
			{
				ChangeState(CharacterState.CATCH_SWORD);
			}
			else if(_detectSpringUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if(_jumpCommandUpdate)
			{
				ChangeState(CharacterState.UP);
			}
			else if( _animationController.isAnimationEnd() )
			{
				// With no other trigger, SKILL lasts until its one-shot animation ends, and then
				// the character runs.
				ChangeState(CharacterState.RUN);
			}
		}
	}
}
