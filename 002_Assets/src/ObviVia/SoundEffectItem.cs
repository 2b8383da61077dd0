/*
 * Serializable pairing of one animation event name with the sound effect names that can be played
 * for it.
 */
using System.Collections.Generic;

namespace ObviVia
{
    // 动画事件对应的音效: 事件名和可随机播放的音效名
    [System.Serializable]
    public class SoundEffectItem
    {
        public string _eventName;
        public List<string> _soundEffectName;
    }
}
