/*
 * Runs the flight (SKILL) and roll (ROLL) states of this character on top of the shared character
 * logic. FixedUpdate sets the velocity for both states, LateUpdate decides when they end, and
 * BeforeChangeState resets the flight data on takeoff. The jump controller writes UpOrDown while
 * flying, and Roll spends power before switching state. While rolling, items and skill items are
 * refused.
 */
using UnityEngine;

namespace ObviVia
{
    // 孔雀熊: 技能是飞起来, 按住往上飞, 松开往下落; 还可以用一部分能量变成球滚动
    public class MrKongCharacter : BaseCharacter
    {
        /// <summary>
        /// Roll cost, flight speeds and height cap, filled from config. They are read on every
        /// physics step while flying or rolling, so setup must run first.
        /// </summary>
        protected MrKongCharacterProp _mrKongProp;
        protected int _upOrDown;                // 1往上飞, 0往下落
        /// <summary>
        /// Vertical flight speed carried between physics steps, so it ramps toward the target
        /// instead of jumping to it.
        /// </summary>
        protected float _currentUpDownSpeed;
        protected float _flyBeginY;             // 起飞时的高度

        public int UpOrDown
        {
            get { return _upOrDown; }
            set { _upOrDown = value; }
        }

        public override void SetupCharacterPropAndAttr()
        {
            base.SetupCharacterPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getCharacterProp(_characterName);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            _mrKongProp = new MrKongCharacterProp();
            _mrKongProp.rollNeedPower = (float)valueMap["CharacterProp"].AsValueMap()["RollNeedPower"].AsDouble();
            _mrKongProp.flyForwardSpeed = (float)valueMap["CharacterProp"].AsValueMap()["FlyForwardSpeed"].AsDouble();
            _mrKongProp.flyUpDownSpeed = (float)valueMap["CharacterProp"].AsValueMap()["FlyUpDownSpeed"].AsDouble();
            _mrKongProp.FlyUpDownAddSpeed = (float)valueMap["CharacterProp"].AsValueMap()["FlyUpDownAddSpeed"].AsDouble();
            _mrKongProp.HighMax = (float)valueMap["CharacterProp"].AsValueMap()["HighMax"].AsDouble();

            // FlyTime is stored in CharacterAttr and compared with currentStateTime to end the
            // flight.
            CharacterAttr["FlyTime"] = valueMap["CharacterAttr"].AsValueMap()["FlyTime"];
        }

        public override void Awake()
        {
            _animationController = GetComponent<MrKongAnimation>();
            _animationController.SkeletonAnimation = GetComponent<SkeletonAnimation>();
            base.Awake();
        }

        public override void FixedUpdate()
        {
            base.FixedUpdate();
            // This runs after the base step, so for SKILL and ROLL the velocity written here is
            // the last one set in the step.
            UpdateMrKongSpeed();
        }

        // 飞行和滚动时的速度
        public virtual void UpdateMrKongSpeed()
        {
            if (_rigidbody == null)
            {
                return;
            }

            if (_characterState == CharacterState.SKILL)
            {
                Vector2 velocity = Rigidbody.velocity;
                // During flight the forward speed is a fixed config value, not the running speed.
                // y is replaced further down, after NormalStateSpeed.
                velocity.x = _mrKongProp.flyForwardSpeed;
                NormalStateSpeed(ref velocity);

                // 上下飞的速度逐渐变化
                float targetSpeed = _upOrDown == 1 ? _mrKongProp.flyUpDownSpeed : -_mrKongProp.flyUpDownSpeed;
                // Example: with speed 4, add speed 20 and a 0.02 s step, the speed moves 0.4 per
                // step. A press goes from 0 to 4 in 10 steps, and a release swings from 4 to -4 in
                // 20 steps.
                _currentUpDownSpeed = Mathf.MoveTowards(_currentUpDownSpeed, targetSpeed, _mrKongProp.FlyUpDownAddSpeed * Time.fixedDeltaTime);
                // The cap only stops rising. Above HighMax over the takeoff height, the upward
                // speed is zeroed on every step while the target is up, and falling still works.
                if (_currentUpDownSpeed > 0 && _playerController.transform.position.y - _flyBeginY >= _mrKongProp.HighMax)
                {	// 不能飞得太高
                    _currentUpDownSpeed = 0;
                }
                velocity.y = _currentUpDownSpeed;

                // With forward motion disabled globally, only the vertical flight speed remains.
                if (!Global.g_PlayerManager().EnableVelocityX)
                {
                    velocity.x = 0;
                }
                Rigidbody.velocity = velocity;
            }
            else if (_characterState == CharacterState.ROLL)
            {
                Vector2 velocity = Rigidbody.velocity;
                velocity.x = ComputeCurrentForwardSpeed();
                NormalStateSpeed(ref velocity);
                Rigidbody.velocity = velocity;
            }
        }

        public override void LateUpdate()
        {
            // Ground contact is refreshed before the switch, so the SKILL and ROLL handlers also
            // see the current value.
            _encounterGroundUpdate = Physics2D.OverlapCircle(_groundCheckObject.position, _collisionGroundRadius, _whatIsGround);

            switch (_characterState)
            {
                case CharacterState.SKILL:
                {
                    BeforeLateUpdate();
                    MrKongSkillStating();
                    AfterLateUpdate();
                }
                break;

                case CharacterState.ROLL:
                {
                    BeforeLateUpdate();
                    RollStating();
                    AfterLateUpdate();
                }
                break;

                default:
                {
                    base.LateUpdate();
                }
                break;
            }
        }

        public override void ChangeState(CharacterState state)
        {
            base.ChangeState(state);

            // Only entering flight or roll plays the extra state-change sound here.
            if (state == CharacterState.SKILL || state == CharacterState.ROLL)
            {
                if (null != _soundController)
                {
                    _soundController.PlayChangeStateSoundEffect();
                }
            }
        }

        public override void BeforeChangeState(CharacterState state)
        {
            base.BeforeChangeState(state);

            if (state == CharacterState.SKILL)
            {
                BeforeChangeSkillState();
            }
        }

        // 起飞
        public virtual void BeforeChangeSkillState()
        {
            // Flight starts by falling from zero vertical speed until the jump button is held. It
            // also records the takeoff height that the HighMax cap is measured from.
            _upOrDown = 0;
            _currentUpDownSpeed = 0;
            _flyBeginY = _playerController.transform.position.y;
        }

        // 飞行: 时间到了落下来
        protected void MrKongSkillStating()
        {
            // The order matters. A finished run wins first, then a hit: CheckHitedState handles
            // it, and the empty branch skips the timeout. Last comes the FlyTime timeout.
            if (_runOver)
            {
                ChangeState(CharacterState.IDLE);
            }
            else if (CheckHitedState())
            {
            }
            else if (currentStateTime >= CharacterAttr["FlyTime"].AsDouble())
            {
                _upOrDown = 0;
                ChangeToNormalState();
            }
        }

        // 滚动: 不会被击中, 滚完继续跑
        protected void RollStating()
        {
            // The roll ends with its animation rather than a timer and has no hit check, which
            // matches the item refusals below.
            if (_runOver)
            {
                ChangeState(CharacterState.IDLE);
            }
            else if (_animationController.isAnimationEnd())
            {
                ChangeToNormalState();
            }
        }

        public virtual bool CanRoll()
        {
            if (_runOver)
            {
                return false;
            }
            // Rolling is allowed only from RUN, LAND, BEGIN, UP and DOWN, so it cannot start from
            // SKILL, ROLL or any other state.
            if (_characterState != CharacterState.RUN && _characterState != CharacterState.LAND
                && _characterState != CharacterState.BEGIN && _characterState != CharacterState.UP
                && _characterState != CharacterState.DOWN)
            {
                return false;
            }
            if (_playerController.LocalPlayer || _playerController.AIPlayer)
            {	// 其他玩家的能量由他自己判断
                return _playerController.Power >= _mrKongProp.rollNeedPower;
            }
            // Remote players skip the power check and pass once their state allows it.
            return true;
        }

        public virtual void Roll()
        {
            if (_playerController.LocalPlayer || _playerController.AIPlayer)
            {
                // Power is spent only for the local or AI player, matching the check in CanRoll.
                // The challenge counter counts only the local player.
                _playerController.Power -= _mrKongProp.rollNeedPower;
                if (_playerController.LocalPlayer)
                {
                    _playerController.AddChallengeNumber(ChallengeNumber.USE_ROLL, 1);
                }
            }
            ChangeState(CharacterState.ROLL);
        }

        public override bool CanCounterItem(string type)
        {
            // While rolling, items have no effect on this character, and the same rule holds for
            // skill items below.
            if (_characterState == CharacterState.ROLL)
            {
                return false;
            }
            return base.CanCounterItem(type);
        }

        public override bool CanCounterSkillItem(string type)
        {
            if (_characterState == CharacterState.ROLL)
            {
                return false;
            }
            return base.CanCounterSkillItem(type);
        }
    }
}
