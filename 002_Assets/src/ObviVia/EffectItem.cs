/*
 * An inspector-set effect: a prefab, its offset from the character, and Euler degrees added to the
 * prefab's rotation.
 */
using UnityEngine;

namespace ObviVia
{
    // 角色特效配置: 特效prefab和相对角色的偏移、旋转
    [System.Serializable]
    public struct EffectItem
    {
        public GameObject _effect;
        public Vector3 _offset;
        public Vector3 _rotate;
    }
}
