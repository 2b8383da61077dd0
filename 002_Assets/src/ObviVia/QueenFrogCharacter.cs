/*
 * Runs the temporary queen frog form of a queen snake player. For the local or AI player,
 * LateUpdate accumulates time. Once that time reaches the configured Duration, it announces the
 * change through the interactive manager, switches the controller back to the real character and
 * shows the FROG skill item on it. Hit and disabling states skip the base ChangeState: they reset
 * the timer, record the state and switch back immediately. ChangeOut then reports that state so
 * the incoming character can take it over.
 */
using UnityEngine;

namespace ObviVia
{
    public class QueenFrogCharacter : BaseCharacter
    {
        /// <summary>
        /// Seconds spent in frog form. Reset on Start, on each forced switch back and when Duration
        /// elapses, so the next frog form starts from zero.
        /// </summary>
        protected float currentFrogTime;

        public QueenFrogCharacter() : base()
        {}

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();
            
            ValueMap propValueMap = DataManager.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // How long the frog form lasts, compared in LateUpdate against accumulated
            // Time.deltaTime.
            CharacterAttr["Duration"] = propValueMap["CharacterAttr"].AsValueMap()["Duration"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<AnimationController>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void Start()
        {
            base.Start();
            currentFrogTime = 0;
        }

        public override void ChangeState(CharacterState state)
        {
            switch (state) 
            {
            case CharacterState.HIT_ON_GROUND:
            case CharacterState.HIT_IN_AIR:
            case CharacterState.FLY_AWAY:
            case CharacterState.CATCH_SWORD:
            case CharacterState.BURN:
            case CharacterState.P_KILL:
            case CharacterState.FROG_BACK:
            case CharacterState.FIRE_FEAR:
            case CharacterState.TALK:
            case CharacterState.JINDOUCLOUD_IDLE:
            case CharacterState.JINDOUCLOUD_FLY:
                currentFrogTime = 0;
                // base.ChangeState is not called for these states. The state is only stored so
                // that ChangeOut can return it to the real character.
                _characterState = state;
                _playerController.changeRealCharacter();
                break;

            default:
                base.ChangeState(state);
                break;
            }
        }

        public override void LateUpdate()
        {
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = (bool)Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            base.LateUpdate();
            // Only the local or AI player counts time here; other copies change when told through
            // the interactive manager.
            if (_playerController.LocalPlayer || _playerController.AIPlayer) {
                currentFrogTime += Time.deltaTime;
                // e.g. with Duration 5 at 60 fps, the change happens after about 300 frames.
                if (currentFrogTime >= (float)CharacterAttr["Duration"].AsDouble()) {  //说明要变身了呀
                    currentFrogTime = 0;
                    string excellence = Global.g_GameLayer().CurrentItemUseTime.ToString() + "_" + _playerController.UserID.ToString(); 
                    Global.g_InteractiveManager().ChangeSnake(this, excellence);
                    ChangeSnake(excellence);       
                }
            }
        }

        /// <summary>
        /// Switches the controller to the real character, then shows the FROG skill item on
        /// whichever character is current after that switch.
        /// </summary>
        public void ChangeSnake(string uid) {
            _playerController.changeRealCharacter();
            Global.g_GameLayer().ShowSkillItem(_playerController.getCurrentCharacter(), SkillType.FROG, uid, new Vector3(0, 0, 0));
        }
        
        /// <summary>
        /// Returns the state the incoming character should take. The listed hit and disabling
        /// states pass through unchanged, and CATCH_SWORD also shows the frog catch item. Anything
        /// else, including JINDOUCLOUD_FLY, uses the base mapping.
        /// </summary>
        public override CharacterState ChangeOut()
        {
            ResetStateFlag();
            
            // Hides the speed-up effect before leaving while flying shoes are active.
            if (_playerController.FlyingShoeFlag) {
                _characterEffect.HideSpeedUpEffect();
            }
            
            switch(_characterState){
            case CharacterState.HIT_ON_GROUND:
                return CharacterState.HIT_ON_GROUND;
            case CharacterState.CATCH_SWORD:
                Global.g_GameLayer().showFrogCatchItem(this);
                return CharacterState.CATCH_SWORD;
            case CharacterState.FLY_AWAY:
                return CharacterState.FLY_AWAY;
            case CharacterState.FIRE_FEAR:
                return CharacterState.FIRE_FEAR;
            case CharacterState.P_KILL:
                return CharacterState.P_KILL;
            case CharacterState.BURN:
                return CharacterState.BURN;
            case CharacterState.HIT_IN_AIR:
                return CharacterState.HIT_IN_AIR;
            case CharacterState.FROG_BACK:
                return CharacterState.FROG_BACK;
            case CharacterState.JINDOUCLOUD_IDLE:
                return CharacterState.JINDOUCLOUD_IDLE;
            case CharacterState.TALK:
                return CharacterState.TALK;
            default:
                return base.ChangeOut();
            }
        }

        /// <summary>
        /// Always true, so the whole frog form counts as a skill state to callers.
        /// </summary>
        public override bool IsSkillState()
        {
            return true;
        }
    }
}
