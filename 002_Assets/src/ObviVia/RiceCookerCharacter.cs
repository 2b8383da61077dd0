/*
 * Plays the rice-cooker form a player is turned into: it counts time while not idle and, once the
 * configured Duration is reached, asks the player controller to switch back to the real character.
 * ChangeIn restarts the timer for each transformation, ChangeOut clears the gold flag, and skills
 * are refused while in this form.
 */
using UnityEngine;

namespace ObviVia
{
    // 电饭煲: 被电饭煲击中后变成电饭煲慢慢跑, 时间到了变回原来的角色
    public class RiceCookerCharacter : BaseCharacter
    {
        protected bool _isGold;                     // 金电饭煲
        protected float currentRiceCookerTime;

        public RiceCookerCharacter() : base()
        {}

        public bool IsGold
        {
            get { return _isGold; }
            set { _isGold = value; }
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap propValueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (propValueMap == null) {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            // Duration is copied from the character's config into CharacterAttr, where LateUpdate
            // reads it every frame.
            CharacterAttr["Duration"] = propValueMap["CharacterAttr"].AsValueMap()["Duration"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<AnimationController>();
            // The animation controller and its skeleton are wired up before base.Awake runs.
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void LateUpdate()
        {
            //避免实时检测状态和逆时针切换父物体的时候导致的状态突变
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, 
                                                                   _collisionGroundRadius, 
                                                                   _whatIsGround);

            base.LateUpdate();

            if (_characterState == CharacterState.IDLE) {
                return;
            }

            // Idle frames don't count; with a Duration of 5 the switch back comes after 5 seconds
            // of non-idle frames, and the timer is reset to zero before the switch.
            currentRiceCookerTime += Time.deltaTime;
            if (currentRiceCookerTime >= (float)CharacterAttr["Duration"].AsDouble()) {
                currentRiceCookerTime = 0;
                _playerController.changeRealCharacter();
            }
        }

        public override void ChangeIn(CharacterState state, float frogTime, float frogSpeed)
        {
            currentRiceCookerTime = 0;
            base.ChangeIn(state, frogTime, frogSpeed);
        }

        public override CharacterState ChangeOut()
        {
            _isGold = false;
            return base.ChangeOut();
        }

        // 电饭煲不能放技能
        public override bool CanUseSkill()
        {
            return false;
        }
    }
}
