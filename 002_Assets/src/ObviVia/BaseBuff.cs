/*
 * A timed or permanent additive modifier on one named attribute. BaseCharacter adds up the active
 * buffs when it reads an attribute, and drops a buff as soon as UpdateBuff reports that it has
 * ended.
 */
using UnityEngine;

namespace ObviVia
{
    // 角色身上的BUFF: 在一段时间内给某个属性加上一个值
    public class BaseBuff
    {
        public string attribute;        // 加成的属性名
        public float value;             // 加成值
        public float duration;          // 持续时间, 小于等于0表示一直有效
        public bool canContinue;        // 切换角色(电饭煲、变狗...)时是否继承
        protected float currentTime;

        public BaseBuff(string attribute, float value, float duration, bool canContinue)
        {
            this.attribute = attribute;
            this.value = value;
            this.duration = duration;
            this.canContinue = canContinue;
            currentTime = 0;
        }

        // 计时, 返回BUFF是否已经结束
        public virtual bool UpdateBuff(float deltaTime)
        {
            // With duration 3, the buff ends on the frame the summed deltas reach 3. With duration
            // 0 or less, it never ends.
            if (duration <= 0)
            {
                return false;
            }
            currentTime += deltaTime;
            return currentTime >= duration;
        }
    }
}
