/*
 * Adds a rocket-fist anchor offset to the shared attachment offsets.
 */
using UnityEngine;

namespace ObviVia
{
    public class NaTaNewPositionController : PositionController
    {
        public Vector3 _rocketFistPos;          // 火箭拳
    }
}
