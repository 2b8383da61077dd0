/*
 * Runs a timed dog form of the player. Config supplies a third-jump upward speed and a Duration,
 * and MaxStageJumpTime is raised to three. FixedUpdate holds the rise speed on the third jump.
 * LateUpdate refreshes ground contact, clears several hit flags before the shared state logic
 * runs, and counts time toward Duration before handing back through changeRealCharacter.
 * CanCounterItem, CanCounterSkillItem and CanHitedByHorse always return false, and CounterItem
 * ignores three item tags.
 */
using UnityEngine;

namespace ObviVia
{
	public class CharacterDogCharacterProp
	{
		public float tripleUpwardSpeed;
	}
	public class CharacterDogCharacter : BaseCharacter
	{
		private CharacterDogCharacterProp _cdogProp;
		
		protected float currentDogTime;
		
		public override void SetupCharacterPropAndAttr ()
		{
			base.SetupCharacterPropAndAttr ();
			ValueMap charaProp = Singleton<DataManager>.getInstance ().getCharacterProp (this._characterName);
			if (charaProp == null) {
				Debug.LogError ("Player conf not found ! " + gameObject.name);
			}
			_cdogProp = new CharacterDogCharacterProp ();
			// The third-jump speed is taken from the DoubleUpwardSpeed entry of CharacterProp.
			_cdogProp.tripleUpwardSpeed = (float)charaProp ["CharacterProp"].AsValueMap () ["DoubleUpwardSpeed"].AsDouble ();
			CharacterAttr ["Duration"] = charaProp ["CharacterAttr"].AsValueMap () ["Duration"];
			MaxStageJumpTime = 3;
		}

		public override void Awake ()
		{
			// The animation controller and its SkeletonAnimation are wired up before base.Awake
			// runs.
			_animationController = GetComponent<AnimationController> ();

			_animationController.SkeletonAnimation = this.GetComponent<SkeletonAnimation> ();
			
			base.Awake ();
		}
		
		public override void Start ()
		{
			base.Start ();
			currentDogTime = 0.0f;
		}
		
		public override void FixedUpdate ()
		{
			base.FixedUpdate ();
			
			// Applies only while rising on the third jump. A detected spring leaves velocity
			// alone; otherwise y is pinned to tripleUpwardSpeed up to _minVelocityTime, and up to
			// _longJumpCeilTime while the jump is still held.
			if (_characterState == CharacterState.UP && CurrentStageJumpTime == 3) {
				Vector2 newVelocity = this.Rigidbody.velocity;
				if (_detectedSpring != null) {
					return;
				} else if (this.currentStateTime <= _jumpController._minVelocityTime) {
					newVelocity.y = _cdogProp.tripleUpwardSpeed;
					this.Rigidbody.velocity = newVelocity;
				} else if (this.currentStateTime <= _jumpController._longJumpCeilTime && !this._jumpPressEnd) {
					newVelocity.y = _cdogProp.tripleUpwardSpeed;
					this.Rigidbody.velocity = newVelocity;
				}
			}
		}

		/// <summary>
		/// Adds the UFO slow-down, flying-shoe and speed-up bonuses to x, then raises x to at least
		/// minSpeedX; the caller reads the result through the ref parameter.
		/// </summary>
		public override void NormalStateSpeed (ref Vector2 newVelocity)
		{
			if (PlayerCtl.ufoWorking) {
				newVelocity.x += PlayerCtl.ufoItem.GetComponent<UFO> ().SpeedDownValue;
			}
			if (PlayerCtl.FlyingShoeFlag) {
				newVelocity.x += PlayerCtl.FlyingShoeSpeed;
			}
			if (_playerController.speedUpUpdate) {
				newVelocity.x += _playerController.speedUpUpdate._speedUpValue;
			} else {
				this._rigidbody.velocity = newVelocity;	
			}
			if (newVelocity.x <= _characterProp.minSpeedX) {
				newVelocity.x = _characterProp.minSpeedX;
			}
		}

		public override void LateUpdate ()
		{
			_encounterGroundUpdate = Physics2D.OverlapCircle (_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

			// Clearing these before base.LateUpdate means the shared state logic sees them as
			// false this frame.
			setIgnoreFlags ();
			
			if (_encounterWallUpdate) {
				CurrentStageJumpTime = 0;
			}
			
			base.LateUpdate ();
			
			if (_characterState == CharacterState.JINDOUCLOUD_IDLE || 
				_characterState == CharacterState.JINDOUCLOUD_FLY || 
				_characterState == CharacterState.FROG_BACK || 
				_characterState == CharacterState.TALK || 
				_characterState == CharacterState.BURN || 
				_characterState == CharacterState.P_KILL || 
				_characterState == CharacterState.CATCH_SWORD || 
				_characterState == CharacterState.FLY_AWAY) {
				return;
			}
			
			// The form timer pauses in the states listed above; for example, with a Duration of 10
			// the form switches back after 10 seconds spent in other states.
			currentDogTime += Time.deltaTime;
			if (currentDogTime >= (float)CharacterAttr ["Duration"].AsDouble ()) {
				currentDogTime = 0.0f;
				_playerController.changeRealCharacter ();
			}
			 
		}

		protected void setIgnoreFlags ()
		{
			_hitedUpdate = false;
			_flyAwayFlag = false;
			_PKillFlag = false;
			_burnFlag = false;
			_catchSwordFlag = false;
		}

		public override bool CanCounterItem (string type)
		{
			return false;
		}

		public override void CounterItem (GameObject item)
		{
			// Items tagged ricecooker, dartitem or handle have no effect in this form; all others
			// go to the base handling.
			if (item.tag == "ricecooker" || item.tag == "dartitem" || item.tag == "handle") {
				return;
			}
			base.CounterItem (item);
		}

		public override bool CanCounterSkillItem (string type)
		{
			return false;
		}

		public override bool CanHitedByHorse ()
		{
			return false;
		}

		public override void ChangeState (CharacterState state)
		{
			base.ChangeState (state);
			if (CurrentStageJumpTime == 3 && PlayerCtl.LocalPlayer) {
				PlayerCtl.AddChallengeNumber (ChallengeNumber.PERFORM_SECOND_JUMP, 1);
			}
		}
	}
}
