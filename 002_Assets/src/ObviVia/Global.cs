/*
 * Static access points for the game's shared managers and scene components. Plain managers come
 * from Singleton<T>, scene components from MonoSingleton<T>.Instance, which creates a new
 * GameObject when none exists, so calling those getters where no such component is present builds
 * an empty one. UIScene is handled differently: it is searched for and cached, and the getter
 * returns null when no UIScene is loaded.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 全局入口: 各管理器和场景对象的唯一实例
    /// </summary>
    public static class Global
    {
        // 客户端版本号, 与服务器的版本比较
        public const string GameVersion = "0.1.1";

        private static UIScene m_UIScene = null;

        public static PlayerManager g_PlayerManager()
        {
            return Singleton<PlayerManager>.getInstance();
        }

        public static LocalDataManager g_LocalDataManager()
        {
            return Singleton<LocalDataManager>.getInstance();
        }

        public static DataManager g_DataManager()
        {
            return Singleton<DataManager>.getInstance();
        }

        public static NetManager g_NetManager()
        {
            return Singleton<NetManager>.getInstance();
        }

        public static ClientSocket g_ClientSocket()
        {
            return Singleton<ClientSocket>.getInstance();
        }

        public static SoundManager g_SoundManager()
        {
            return Singleton<SoundManager>.getInstance();
        }

        public static LocalizationManager g_LocalizationManager()
        {
            return MonoSingleton<LocalizationManager>.Instance;
        }

        // 主界面场景 (UIScene) 里的场景对象; 不在主界面时为 null
        public static UIScene g_UIScene()
        {
            // Unity's overloaded null check treats a destroyed UIScene as null, so leaving and
            // re-entering the main scene triggers a fresh search instead of returning the dead
            // reference.
            if (m_UIScene == null)
            {
                m_UIScene = Object.FindObjectOfType<UIScene>();
            }
            return m_UIScene;
        }

        public static GameLayer g_GameLayer()
        {
            return MonoSingleton<GameLayer>.Instance;
        }

        public static HUDLayer g_HUDLayer()
        {
            return MonoSingleton<HUDLayer>.Instance;
        }

        public static InteractiveManager g_InteractiveManager()
        {
            return MonoSingleton<InteractiveManager>.Instance;
        }
    }
}
