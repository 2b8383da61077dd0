/*
 * Animation event that returns the assigned character to normal when its hurt animation ends.
 */
using UnityEngine;

namespace ObviVia
{
public class AvatarAnimationEvent : MonoBehaviour {
    
    CharacterInfo _characterInfo;
    public CharacterInfo CharacterInfo { get { return _characterInfo; } set { _characterInfo = value; } }

    public void HurtAnimationEnd()
    {
        _characterInfo.ResetCharacterToNormal();
    }
}
}
