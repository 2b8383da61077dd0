/*
 * Adds a second power stage and a rocket fist cooldown to the player controller. Once power
 * reaches the first maximum, Update keeps charging it up to power2Max from config. getPowerRate
 * and getExtraChargeRate report the two stages separately. The cooldown timer counts up to the
 * character's configured time and is restarted by ResetRocketFistCoolDown.
 */
using UnityEngine;

namespace ObviVia
{
    public class NaTaNewPlayerProp
    {
        /// <summary>
        /// This is only a default; SetupPlayerPropAndAttr replaces it from config.
        /// </summary>
        public float power2Max = 200.0f;
    }

    // 纳塔: 能量满了以后继续充第二段能量, 充满可以放技能2; 火箭拳单独冷却
    public class NaTaNewPlayerController : PlayerController
    {
        protected NaTaNewPlayerProp _nataProp = null;
        /// <summary>
        /// Starts at zero, so the rocket fist is not ready until one full cooldown has passed after
        /// the game begins.
        /// </summary>
        protected float _rocketFistCoolDownTime = 0;   // 火箭拳已经冷却的时间

        public override void SetupPlayerPropAndAttr()
        {
            base.SetupPlayerPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getPlayerProp(gameObject.name);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            _nataProp = new NaTaNewPlayerProp();
            _nataProp.power2Max = (float)valueMap["PlayerProp"].AsValueMap()["Power2Max"].AsDouble();
        }

        public override void Update()
        {
            base.Update();

            if (!Global.g_GameLayer().BeginGame)
            {
                return;
            }

            if (getPowerRate() >= 1.0f && _power < _nataProp.power2Max)
            {
                // Charges by recovery times the character's power rate per second. For example,
                // recovery 10 and rate 1 at 60 fps add about 0.17 per frame until the clamp below.
                _power += Time.deltaTime * _playerProp.powerRecover * getCurrentCharacter().getPowerRate();
                if (_power > _nataProp.power2Max)
                {
                    _power = _nataProp.power2Max;
                }
            }

            float coolDown = (getRealCharacter() as NaTaNewCharacter).GetRocketFistCoolDownTime();
            // Counts up only while the game runs and stops at the configured time, so the rate
            // below reaches exactly 1.
            if (_rocketFistCoolDownTime < coolDown)
            {
                _rocketFistCoolDownTime += Time.deltaTime;
                if (_rocketFistCoolDownTime > coolDown)
                {
                    _rocketFistCoolDownTime = coolDown;
                }
            }
        }

        public override float getPowerRate()
        {
            float powerRate = _power / _playerProp.power1Max;
            // Clamped to 1, so the first bar shows full while the second stage charges.
            return (powerRate > 1.0f ? 1.0f : powerRate);
        }

        // 第二段能量
        public virtual float getExtraChargeRate()
        {
            if (_power < _playerProp.power1Max)
            {
                return 0.0f;
            }

            // Example: first max 100, second max 200 and power 150 give (150 - 100) / (200 - 100)
            // = 0.5.
            float powerRate = (_power - _playerProp.power1Max) / (_nataProp.power2Max - _playerProp.power1Max);
            return (powerRate > 1.0f ? 1.0f : powerRate);
        }

        // 火箭拳的按钮命令
        public NaTaNewSkillController RocketFistCommand
        {
            get { return getRealCharacter().skillController as NaTaNewSkillController; }
        }

        // 火箭拳还要冷却多久
        public float GetRocketFistCoolDownTime()
        {
            float coolDown = (getRealCharacter() as NaTaNewCharacter).GetRocketFistCoolDownTime();
            return Mathf.Max(0, coolDown - _rocketFistCoolDownTime);
        }

        public float GetRocketFistCoolDownRate()
        {
            float coolDown = (getRealCharacter() as NaTaNewCharacter).GetRocketFistCoolDownTime();
            if (coolDown <= 0)
            {
                // A cooldown of zero or less counts as always ready and avoids dividing by zero.
                return 1.0f;
            }
            return _rocketFistCoolDownTime / coolDown;
        }

        public bool CanUseRocketFist()
        {
            return isRealCharacter() && GetRocketFistCoolDownRate() >= 1.0f && (getCurrentCharacter() as NaTaNewCharacter).CanUseAttack();
        }

        public void ResetRocketFistCoolDown()
        {
            _rocketFistCoolDownTime = 0;
        }
    }
}
