/*
 * Keeps the platform SDK login state for the whole game and passes it on to the server. Awake
 * names the object, keeps it across scenes and starts the SDK with that name; Login and UserCenter
 * open SDK screens, and the SDK answers through OnLoginFinished, OnLoginFailed and OnLogout. A
 * finished login stores the account and token that ERatingCheck then sends together with the
 * platform type, and EnterGame reports the server id with the local user id and nickname. A logout
 * clears the account data and, when needResetManager is set, returns the game to its start state
 * once.
 */
using UnityEngine;
using IxleLia;

namespace ObviVia
{
    /// <summary>
    /// 平台账号管理: 通过平台SDK登录、打开用户中心、上报进入游戏, 以及向服务器发起E-Rating账号检查
    /// </summary>
    public class IxleLiaManager : MonoSingleton<IxleLiaManager>
    {
        // 进入主界面后为true, 这时在用户中心注销账号要回到登录界面
        public bool needResetManager = false;

        /// <summary>
        /// Set by a finished login or by SetAccountSet, cleared by a logout.
        /// </summary>
        private bool m_isAccountSet = false;
        private string m_account = string.Empty;        // 平台账号
        private string m_token = string.Empty;      // 平台登录凭证
        private string m_lkServerID = string.Empty;     // 平台的服务器ID
        private int m_eratingID = 0;
        private string m_eratingAccount = string.Empty;
        private pb.ERATING_PLATFORM m_eratingPlatform = pb.ERATING_PLATFORM.PLATFORM_TYEP_91;

        public string LKServerID
        {
            get { return m_lkServerID; }
            set { m_lkServerID = value; }
        }

        public int EratingID
        {
            get { return m_eratingID; }
            set { m_eratingID = value; }
        }

        public string EratingAccount
        {
            get { return m_eratingAccount; }
            set { m_eratingAccount = value; }
        }

        public pb.ERATING_PLATFORM EratingPlatform
        {
            get { return m_eratingPlatform; }
        }

        public override void Awake()
        {
            base.Awake();
            // 平台SDK按名字把回调发给这个物体
            gameObject.name = "IxleLiaManager";
            DontDestroyOnLoad(gameObject);
            IxleLiaSDK.Init(gameObject.name);
        }

        public bool IsAccountSet()
        {
            return m_isAccountSet;
        }

        public void SetAccountSet()
        {
            m_isAccountSet = true;
        }

        public void Login()
        {
            IxleLiaSDK.Login();
        }

        public void UserCenter()
        {
            IxleLiaSDK.UserCenter();
        }

        /// <summary>
        /// 把平台账号交给服务器检查, 结果在 CMD_ERATING_CHECK 的回包中
        /// </summary>
        public void ERatingCheck()
        {
            ValueMap vm = new ValueMap();
            // The account and token come from the last OnLoginFinished; a logout clears them.
            vm["erating_token"] = new Value(m_token);
            vm["erating_account"] = new Value(m_account);
            vm["erating_platform"] = new Value(m_eratingPlatform);
            Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_ERATING_CHECK, vm);
        }

        /// <summary>
        /// 向平台上报进入游戏
        /// </summary>
        public void EnterGame()
        {
            // User id and nickname are read from the local game data, so this belongs after that
            // data has been loaded.
            IxleLiaSDK.EnterGame(m_lkServerID, Global.g_LocalDataManager().gameData.userID.ToString(),
                Global.g_LocalDataManager().gameData.nickName);
        }

        // ---- 平台SDK回调 ----

        void OnLoginFinished(string message)
        {
            // The split is at the last '|': for "a|b|t" the account is "a|b" and the token is "t".
            int cut = message.LastIndexOf('|');
            m_account = message.Substring(0, cut);
            m_token = message.Substring(cut + 1);
            m_isAccountSet = true;
            Debug.Log("IxleLia login finished, account = " + m_account);
        }

        void OnLoginFailed(string message)
        {
            Debug.Log("IxleLia login failed: " + message);
        }

        void OnLogout(string message)
        {
            // LKServerID and the platform type are kept, so a later login can reuse them.
            m_isAccountSet = false;
            m_account = string.Empty;
            m_token = string.Empty;
            m_eratingID = 0;
            m_eratingAccount = string.Empty;
            if (needResetManager)
            {
                // The flag is cleared before the reset, so a later logout resets again only if the
                // flag is set anew.
                needResetManager = false;
                MonoSingleton<PrepareNode>.Instance.ResetToStartState();
            }
        }
    }
}
