/*
 * Plain data holder for MrKong's roll power cost, flight speeds and height limit.
 */
using UnityEngine;

namespace ObviVia
{
    public class MrKongCharacterProp
    {
        public float rollNeedPower;
        public float flyForwardSpeed;
        public float flyUpDownSpeed;
        public float FlyUpDownAddSpeed;
        public float HighMax;
    }
}
