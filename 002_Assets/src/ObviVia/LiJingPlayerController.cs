/*
 * Extends the player power meter for LiJing with a second and third tier above the base first
 * tier. Once the first tier is full, Update keeps charging up to power2Max, and then up to
 * power3Max only after the second tier is full. The charge rate is powerRecover times the
 * character's power rate. The three rate getters map _power onto 0 to 1 for their tier.
 */
using UnityEngine;

namespace ObviVia
{
    public class LiJingPlayerProp
    {
        /// <summary>
        /// The tier caps default to 200 and 300; only powerFixRate is loaded from config.
        /// </summary>
        public float power2Max = 200.0f;
        public float power3Max = 300.0f;
        public float powerFixRate = 3.0f;
    }

    public class LiJingPlayerController : PlayerController
    {
        protected LiJingPlayerProp _lijingProp = null;

        ////////////////////////////////////////////
        //            Lifecycle
        ////////////////////////////////////////////

        public override void SetupPlayerPropAndAttr()
        {
            base.SetupPlayerPropAndAttr();

            ValueMap valueMap = Singleton<DataManager>.getInstance().getPlayerProp(gameObject.name);
            if (null == valueMap)
            {
                Debug.LogError("Player conf not found ! " + gameObject.name);
            }

            _lijingProp = new LiJingPlayerProp();
            // PowerFixRate comes from the PlayerProp sub-map of the config found by
            // gameObject.name.
            _lijingProp.powerFixRate = (float)valueMap["PlayerProp"].AsValueMap()["PowerFixRate"].AsDouble();
        }

        public override void Update()
        {
            base.Update();

            // With power1Max 100: at _power 150 charging heads for 200 and clamps there. At 200
            // getSecondPowerRate is 1, so charging continues toward 300 and clamps at 300.
            if (getPowerRate() >= 1.0f)
            {
                if (_power < _lijingProp.power2Max)
                {
                    _power += Time.deltaTime * _playerProp.powerRecover * getCurrentCharacter().getPowerRate();
                    if (_power > _lijingProp.power2Max)
                    {
                        _power = _lijingProp.power2Max;
                    }
                }
                else
                {
                    if (getSecondPowerRate() >= 1.0f && _power < _lijingProp.power3Max)
                    {
                        _power += Time.deltaTime * _playerProp.powerRecover * getCurrentCharacter().getPowerRate();
                        if (_power > _lijingProp.power3Max)
                        {
                            _power = _lijingProp.power3Max;
                        }
                    }
                }
            }
        }

        public override float getPowerRate()
        {
            float powerRate = _power / _playerProp.power1Max;
            return (powerRate > 1.0f ? 1.0f : powerRate);
        }

        public virtual float getSecondPowerRate()
        {
            if (_power < _playerProp.power1Max)
            {
                return 0.0f;
            }

            // With power1Max 100 and power2Max 200, a _power of 150 gives (150 - 100) / 100 = 0.5.
            float powerRate = (_power - _playerProp.power1Max) / (_lijingProp.power2Max - _playerProp.power1Max);
            return (powerRate > 1.0f ? 1.0f : powerRate);
        }

        public virtual float getThirdPowerRate()
        {
            // Returns zero at or below power2Max. Above it, 250 gives 0.5 with caps of 200 and
            // 300; there is no upper clamp here.
            if (_power > _lijingProp.power2Max)
            {
                return (_power - _lijingProp.power2Max) / (_lijingProp.power3Max - _lijingProp.power2Max);
            }
            return 0.0f;
        }
    }

}
