/*
 * Runs a timed dog form with three jumps, using a TripleUpwardSpeed and a Duration from config.
 * FixedUpdate holds the rise speed on the third jump. LateUpdate refreshes ground contact, runs
 * the shared state logic, and counts time toward Duration before calling changeRealCharacter.
 */
using UnityEngine;

namespace ObviVia
{
	public class GraphicDogProp
	{
		public float tripleUpwardSpeed;
	}
	public class GraphicDogCharacter : BaseCharacter
	{
		private GraphicDogProp _gdogProp;
		
		protected float currentDogTime;
		
		public override void SetupCharacterPropAndAttr ()
		{
			base.SetupCharacterPropAndAttr ();
			ValueMap charaProp = Singleton<DataManager>.getInstance ().getCharacterProp (this._characterName);
			if (charaProp == null) {
				Debug.LogError ("Player conf not found ! " + gameObject.name);
			}
			_gdogProp = new GraphicDogProp ();
			_gdogProp.tripleUpwardSpeed = (float)charaProp ["CharacterProp"].AsValueMap () ["TripleUpwardSpeed"].AsDouble ();
			CharacterAttr ["Duration"] = charaProp ["CharacterAttr"].AsValueMap () ["Duration"];
			// Allows a third jump, which FixedUpdate and ChangeState both check for.
			MaxStageJumpTime = 3;
		}

		public override void Awake ()
		{
			_animationController = GetComponent<AnimationController> ();
			
			_animationController.SkeletonAnimation = this.GetComponent<SkeletonAnimation> ();
			
			base.Awake ();
		}
		
		public override void Start ()
		{
			base.Start ();
			currentDogTime = 0.0f;
		}
		
		public override void LateUpdate ()
		{
			// Ground contact is refreshed before base.LateUpdate so the shared state logic uses
			// this frame's result.
			_encounterGroundUpdate = Physics2D.OverlapCircle (_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);
			
			base.LateUpdate ();
			
			// In these states the form timer is paused; otherwise deltaTime accumulates, for
			// example 0.02 per frame at 50 fps reaches a Duration of 8 after 400 frames.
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
			
			currentDogTime += Time.deltaTime;
			if (currentDogTime >= (float)CharacterAttr ["Duration"].AsDouble ()) {
				currentDogTime = 0.0f;
				_playerController.changeRealCharacter ();
			}
			 
		}
		
		public override void FixedUpdate ()
		{
			base.FixedUpdate ();
			
			// On the third jump a detected spring leaves velocity alone; otherwise y is held at
			// tripleUpwardSpeed up to _minVelocityTime, and up to _longJumpCeilTime while the jump
			// is held.
			if (_characterState == CharacterState.UP && CurrentStageJumpTime == 3) {
				Vector2 newVelocity = this.Rigidbody.velocity;
				if (_detectedSpring != null) {
					return;
				} else if (this.currentStateTime <= _jumpController._minVelocityTime) {
					newVelocity.y = _gdogProp.tripleUpwardSpeed;
					this.Rigidbody.velocity = newVelocity;
				} else if (this.currentStateTime <= _jumpController._longJumpCeilTime && !this._jumpPressEnd) {
					newVelocity.y = _gdogProp.tripleUpwardSpeed;
					this.Rigidbody.velocity = newVelocity;
				}
			}
		}

		public override void ChangeState (CharacterState state)
		{
			base.ChangeState (state);
			// Runs on every state change while the jump count is 3, and adds one to the challenge
			// counter only for the local player.
			if (CurrentStageJumpTime == 3 && PlayerCtl.LocalPlayer) {
				PlayerCtl.AddChallengeNumber (ChallengeNumber.PERFORM_SECOND_JUMP, 1);
			}
		}
	}
}
