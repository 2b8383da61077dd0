/*
 * Character that allows three stage jumps and, in its SKILL state, swaps the player into one of
 * two dog forms chosen by a weighted roll. Setup reads the dog weights and the third-jump upward
 * speed from the character sheet. RandomDog uses the weights to set _dogType, and LateUpdate in
 * SKILL hands that choice to the WukongPlayerController's changeDog or changeCharacterDog.
 */
using UnityEngine;

namespace ObviVia
{	
	public class WuKongCharacter : BaseCharacter
	{	
		private WukongCharacterProp       _wukongProp;
		protected DogType _dogType;

		public WuKongCharacter():base()
		{
		}

		public override void SetupCharacterPropAndAttr()
		{
			base.SetupCharacterPropAndAttr ();

			ValueMap characterSheet = Singleton<DataManager>.getInstance().getCharacterProp (_characterName);
			if (characterSheet == null)
			{
				Debug.LogError("Player conf not found ! " + gameObject.name);
			}
			
			//prop
			_wukongProp = new WukongCharacterProp();
			_wukongProp.characterDogProp = characterSheet["CharacterProp"].AsValueMap()["CharacterDogProp"].AsInt();
			_wukongProp.imageDogProp = characterSheet["CharacterProp"].AsValueMap()["ImageDogProp"].AsInt();
			_wukongProp.tripleUpwardSpeed = (float)characterSheet["CharacterProp"].AsValueMap()["TripleUpwardSpeed"].AsDouble();

			// FixedUpdate and ChangeState both treat stage 3 specially.
			MaxStageJumpTime = 3;
		}

		public DogType DogType
		{
			get
			{
				return _dogType;
			}
			
			set
			{
				_dogType = value;
			}
		}

		public override void Awake()
		{
			//Setup Animation Controller
			_animationController = GetComponent<WukongAnimationController>();
			_animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
			base.Awake ();
		}

		public override void FixedUpdate()
		{
			base.FixedUpdate ();

			// Runs after the base update, so on the third jump it overrides the vertical speed the
			// base set; a detected spring leaves the base speed alone.
			if( _characterState == CharacterState.UP && CurrentStageJumpTime == 3 )
			{
				Vector2 velocity = Rigidbody.velocity;

				
				if( _detectedSpring == null )
				{
					// Upward speed is forced for the minimum time, then kept up to the long-jump
					// ceiling time only while the jump is still held.
					if( currentStateTime <= _jumpController._minVelocityTime )
					{
						velocity.y = _wukongProp.tripleUpwardSpeed;
						Rigidbody.velocity = velocity;
					}
					else if( currentStateTime <= _jumpController._longJumpCeilTime && _jumpPressEnd == false )
					{
						velocity.y = _wukongProp.tripleUpwardSpeed;
						Rigidbody.velocity = velocity;
					}
				}				
			}
		}

		//in wukong's version, we have SKILL state
		public override void LateUpdate()
		{
			_encounterGroundUpdate = ( bool )Physics2D.OverlapCircle( _groundCheckObject.position , _collisionGroundRadius , _whatIsGround );
			switch(_characterState)
			{
			case CharacterState.SKILL:// not run

				// Runs on each LateUpdate spent in SKILL and reads _dogType, so RandomDog must
				// have set it first.
				changeDog();
				break;
			default:
				base.LateUpdate();
				break;
			}
			
			ResetStateFlag();
		}
		
		protected void changeDog()
		{
			if( _dogType == DogType.CHARACTERDOG )
			{
				((WukongPlayerController)_playerController).changeCharacterDog();
			}
			else
			{
				((WukongPlayerController)_playerController).changeDog();
			}			
		}

		public override void ChangeState(CharacterState state)
		{
			base.ChangeState(state);

			// Checked after every state change, so each change made while on the third jump stage
			// adds one to the count.
			if(CurrentStageJumpTime == 3 && PlayerCtl.LocalPlayer)
			{
				PlayerCtl.AddChallengeNumber(ChallengeNumber.PERFORM_SECOND_JUMP, 1);
			}
		}

		public void RandomDog()
		{
			int dice = _wukongProp.characterDogProp + _wukongProp.imageDogProp;
			// Example: weights 30 and 70 give 0–99; 0–29 picks the character dog and 30–99 the
			// graphic dog.
			int value = UnityEngine.Random.Range(0,dice);
			if( value < _wukongProp.characterDogProp)
			{
				_dogType = DogType.CHARACTERDOG;

				if( PlayerCtl.LocalPlayer )
				{
					PlayerCtl.AddChallengeNumber(ChallengeNumber.CHANGE_CHARACTER_DOG, 1);
				}
			}
			else
			{
				_dogType = DogType.GRAPHICDOG;
			}
		}

	}
}
