/*
 * Plain holder of a character's base jump, spring and fly-away speeds, its minimum forward speed,
 * and its lie-down, invincibility and fear times, with the defaults shown used until something
 * assigns them.
 */
using UnityEngine;

namespace ObviVia
{
    // 角色的基础属性, 来自角色配置的CharacterProp
    public class CharacterProp
    {
        public float upwardSpeed = 10.0f;           // 一段跳的上升速度
        public float doubleUpwardSpeed = 10.0f;     // 二段跳的上升速度
        public float springUpwardSpeed = 15.0f;     // 踩到弹簧的上升速度
        public float flyAwaySpeed = 12.0f;          // 被击飞的上升速度
        public float minSpeedX = 1.0f;              // 减速后的最小前进速度
        public float layDownTime = 1.0f;            // 被击倒后的躺地时间
        public float invincibleTime = 1.0f;         // 起身后的无敌时间
        public float fearTime = 2.0f;               // 被火焰恐惧的时间
    }
}
