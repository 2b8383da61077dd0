/*
 * Holds each character's serialized Vector3 offsets, relative to the player, for where the name
 * label, bubbles, prompts, effects, traps and skill props attach. Subclasses such as the NaTa
 * version add more anchors. The two frog fields are alternate name and UFO offsets for the
 * frog-trap case. None of these fields is read in the code shown here.
 */
using UnityEngine;

namespace ObviVia
{
    // 角色身上各种UI、道具、特效的挂点偏移(相对玩家位置)
    public class PositionController : MonoBehaviour
    {
        public Vector3 _nickNamePos;            // 名字
        public Vector3 _bubblePos;              // 道具气泡
        public Vector3 _promptPos;              // 文字提示
        public Vector3 _itemVfx;                // 获得道具的飞行起点
        public Vector3 _treasurePos;            // 掉落宝石
        public Vector3 _ufoPos;                 // UFO
        public Vector3 _showFrogNickNamePos;    // 青蛙阱时的名字
        public Vector3 _showFrogUFOPos;         // 青蛙阱时的UFO
        public Vector3 _jinDouCloudOffset;      // 起飞云
        public Vector3 _jinDouCloudFlyInOffset; // 起飞云飞入的起点
        public Vector3 _dartPos;                // 飞镖
        public Vector3 _shieldPos;              // 盾牌
        public Vector3 _huangFeiHongPos;        // 黄飞鸿
        public Vector3 _riceCookerPos;          // 电饭煲
        public Vector3 _trapPos;                // 陷阱
        public Vector3 _freezeTrapPos;          // 冰冻陷阱
        public Vector3 _flameTrapPos;           // 火焰陷阱
        public Vector3 _horsePos;               // 马
        public Vector3 _frogPos;                // 青蛙子弹
        public Vector3 _frogCatchPos;           // 青蛙抓住
    }
}
