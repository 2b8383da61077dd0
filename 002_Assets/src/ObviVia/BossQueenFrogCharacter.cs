/*
 * Gives the boss form of the queen frog a timed speed bonus and exempts it from some hits.
 * ComputeCurrentForwardSpeed counts down the player controller's BossSpeedUpTime every call and
 * adds BossSpeedUp while the time stays positive. The counter overrides make the boss ignore frog
 * and rice cooker skill items and all pickups.
 */
using UnityEngine;

namespace ObviVia
{
    public class BossQueenFrogCharacter : QueenFrogCharacter
    {
        public BossQueenFrogCharacter() : base()
        {}

        public override float ComputeCurrentForwardSpeed()
        {
            _playerController.BossSpeedUpTime -= Time.deltaTime;
            if (_playerController.BossSpeedUpTime <= 0) {
                return base.ComputeCurrentForwardSpeed();
            }
            return base.ComputeCurrentForwardSpeed()  + _playerController.BossSpeedUp;
        }

        public override bool CanCounterSkillItem(string type)
        {
            // Every other type, including null, returns true.
            if (type == "frogitem" || type == "ricecooker") {
                return false;
            }

            return true;
        }

        public override bool CanCounterPickUp()
        {
            return false;
        }
    }
}
