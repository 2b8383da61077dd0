/*
 * Plays background music, UI button sounds and in-game effects. Each sound is loaded by
 * Resources.Load from Sounds/<type>/<name> and cached per SFXType. Clips load lazily on first use
 * through GetClip, or ahead of time through AddSFXAudioClip and InitUISfx, and ClearSFX empties
 * the Character, Item and Scene caches. Music and UI sounds share one hidden object that is
 * created on demand and survives scene loads, while effects play on AudioSources attached to the
 * target object. The bgmPlay and sfxPlay settings are checked on every play call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 声音管理: 背景音乐, 界面音效, 角色/道具/场景音效; 遵从本地设置里的背景音乐开关 (bgmPlay) 和音效开关 (sfxPlay)
    /// </summary>
    public class SoundManager : Singleton<SoundManager>
    {
        private const string SOUND_PATH = "Sounds/";
        private const string UI_BGM = "bgm_ui";
        private const string GAME_BGM = "bgm_game";

        // 按类型缓存的声音
        private Dictionary<SFXType, Dictionary<string, AudioClip>> m_clips = new Dictionary<SFXType, Dictionary<string, AudioClip>>();

        // 背景音乐和界面音效的发声物体 (切换场景时保留)
        private GameObject m_soundObject = null;
        private AudioSource m_bgmSource = null;
        private AudioSource m_uiSource = null;
        private string m_bgmName = null;

        /// <summary>
        /// Pre-creates a cache for every SFXType value so that m_clips[type] never throws a
        /// missing-key error.
        /// </summary>
        public SoundManager()
        {
            foreach (SFXType type in System.Enum.GetValues(typeof(SFXType)))
            {
                m_clips[type] = new Dictionary<string, AudioClip>();
            }
        }

        /// <summary>
        /// Read fresh on each access, so a changed setting takes effect on the next play call.
        /// </summary>
        private GameData Settings
        {
            get { return Global.g_LocalDataManager().gameData; }
        }

        /// <summary>
        /// 预先载入一个声音
        /// </summary>
        public void AddSFXAudioClip(SFXType type, string name)
        {
            // Empty names and already cached names are skipped. A missing resource is not cached,
            // so later calls retry the load and log the warning again.
            if (string.IsNullOrEmpty(name) || m_clips[type].ContainsKey(name))
            {
                return;
            }
            // For example, type Character and name "jump" load "Sounds/Character/jump".
            AudioClip clip = Resources.Load(SOUND_PATH + type.ToString() + "/" + name, typeof(AudioClip)) as AudioClip;
            if (clip != null)
            {
                m_clips[type][name] = clip;
            }
            else
            {
                Debug.LogWarning("sound not found: " + type + "/" + name);
            }
        }

        /// <summary>
        /// 载入界面音效和界面背景音乐
        /// </summary>
        public void InitUISfx()
        {
            // Each UISoundButton value loads under its lowercased name, so a member named Back
            // would load Sounds/UI/back.
            foreach (UISoundButton button in System.Enum.GetValues(typeof(UISoundButton)))
            {
                AddSFXAudioClip(SFXType.UI, UIButtonSoundName(button));
            }
            AddSFXAudioClip(SFXType.BGM, UI_BGM);
        }

        /// <summary>
        /// 清除游戏中的音效 (角色, 道具, 场景), 界面音效和背景音乐保留
        /// </summary>
        public void ClearSFX()
        {
            // The UI and BGM caches stay, so the clips loaded by InitUISfx survive.
            m_clips[SFXType.Character].Clear();
            m_clips[SFXType.Item].Clear();
            m_clips[SFXType.Scene].Clear();
        }

        public void SetUIBgm()
        {
            PlayBgm(UI_BGM);
        }

        public void StopUIBgm()
        {
            // Stops only when the UI track is the current one, so game music is left playing.
            if (m_bgmName == UI_BGM && m_bgmSource != null)
            {
                m_bgmSource.Stop();
            }
        }

        /// <summary>
        /// 游戏场景的背景音乐, name 为空时用默认的
        /// </summary>
        public void SetGameBgm(string name)
        {
            PlayBgm(string.IsNullOrEmpty(name) ? GAME_BGM : name);
        }

        public void PlayUIButtonSound(UISoundButton button)
        {
            if (!Settings.sfxPlay)
            {
                return;
            }
            // All UI sounds share the single m_uiSource, so a new button sound cuts off the
            // previous one.
            AudioClip clip = GetClip(SFXType.UI, UIButtonSoundName(button));
            if (clip == null)
            {
                return;
            }
            CreateSoundObject();
            m_uiSource.clip = clip;
            m_uiSource.loop = false;
            m_uiSource.Play();
        }

        // 角色音效
        public void PlaySoundEffect(GameObject target, string name, bool loop = false, bool is3D = false, AudioSourceConfig config = null)
        {
            PlayEffect(SFXType.Character, target, name, loop, is3D, config);
        }

        // 道具音效
        public void PlayItemSoundEffect(GameObject target, string name, bool loop = false, bool is3D = false, AudioSourceConfig config = null)
        {
            PlayEffect(SFXType.Item, target, name, loop, is3D, config);
        }

        // 场景音效
        public void PlaySceneSoundEffect(GameObject target, string name, bool loop = false, bool is3D = false, AudioSourceConfig config = null)
        {
            PlayEffect(SFXType.Scene, target, name, loop, is3D, config);
        }

        public bool IsPlaySoundEffect(GameObject target, string name)
        {
            if (target == null)
            {
                return false;
            }
            foreach (AudioSource source in target.GetComponents<AudioSource>())
            {
                if (source.clip != null && source.clip.name == name && source.isPlaying)
                {
                    return true;
                }
            }
            return false;
        }

        public void StopSoundEffect(GameObject target, string name)
        {
            if (target == null)
            {
                return;
            }
            // Unlike IsPlaySoundEffect, this also searches children, including inactive ones, and
            // stops every source whose clip name matches.
            foreach (AudioSource source in target.GetComponentsInChildren<AudioSource>(true))
            {
                if (source.clip != null && source.clip.name == name)
                {
                    source.Stop();
                }
            }
        }

        private void PlayEffect(SFXType type, GameObject target, string name, bool loop, bool is3D, AudioSourceConfig config)
        {
            if (!Settings.sfxPlay || target == null)
            {
                return;
            }
            AudioClip clip = GetClip(type, name);
            if (clip == null)
            {
                return;
            }
            AudioSource source = GetEffectSource(target, clip);
            source.clip = clip;
            source.loop = loop;
            if (is3D)
            {
                // A null config falls back to AudioSourceConfig defaults. The non-3D branch resets
                // only spatialBlend to 0, which turns off 3D on a reused source, while the other
                // 3D fields keep their old values.
                AudioSourceConfig setting = config != null ? config : new AudioSourceConfig();
                source.spatialBlend = setting.spatialBlend;
                source.rolloffMode = setting.rolloffMode;
                source.minDistance = setting.minDistance;
                source.maxDistance = setting.maxDistance;
                source.dopplerLevel = setting.dopplerLevel;
                source.spread = setting.spread;
            }
            else
            {
                source.spatialBlend = 0;
            }
            source.Play();
        }

        // 物体上放着同一个声音的, 或空闲的声源; 都没有就加一个
        private AudioSource GetEffectSource(GameObject target, AudioClip clip)
        {
            // A source already holding this clip is returned even if it is playing, so Play
            // restarts it. For example, if A plays clip X and B is idle, a request for X gets A
            // and a request for Y gets B. With neither case, a new source is added.
            AudioSource idle = null;
            foreach (AudioSource source in target.GetComponents<AudioSource>())
            {
                if (source.clip == clip)
                {
                    return source;
                }
                if (idle == null && !source.isPlaying)
                {
                    idle = source;
                }
            }
            return idle != null ? idle : target.AddComponent<AudioSource>();
        }

        private void PlayBgm(string name)
        {
            CreateSoundObject();
            // With music disabled, the current track is stopped and m_bgmName is kept.
            if (!Settings.bgmPlay)
            {
                m_bgmSource.Stop();
                return;
            }
            AudioClip clip = GetClip(SFXType.BGM, name);
            if (clip == null)
            {
                return;
            }
            // The same track still playing is left alone so its position continues. A stopped
            // track, for example after StopUIBgm, restarts from the beginning.
            if (m_bgmName == name && m_bgmSource.isPlaying)
            {
                return;
            }
            m_bgmName = name;
            m_bgmSource.clip = clip;
            m_bgmSource.loop = true;
            m_bgmSource.Play();
        }

        private AudioClip GetClip(SFXType type, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            AudioClip clip;
            // On a cache miss, the clip is loaded and looked up again. The result stays null if
            // the resource is missing, and every caller then returns early.
            if (!m_clips[type].TryGetValue(name, out clip))
            {
                AddSFXAudioClip(type, name);
                m_clips[type].TryGetValue(name, out clip);
            }
            return clip;
        }

        private void CreateSoundObject()
        {
            // Unity's null check is also true for a destroyed object, so the object is rebuilt.
            // Clearing m_bgmName lets the next PlayBgm start a track instead of skipping it.
            if (m_soundObject == null)
            {
                m_soundObject = new GameObject("SoundManager");
                Object.DontDestroyOnLoad(m_soundObject);
                m_bgmSource = m_soundObject.AddComponent<AudioSource>();
                m_uiSource = m_soundObject.AddComponent<AudioSource>();
                m_bgmName = null;
            }
        }

        private static string UIButtonSoundName(UISoundButton button)
        {
            return button.ToString().ToLower();
        }
    }
}
