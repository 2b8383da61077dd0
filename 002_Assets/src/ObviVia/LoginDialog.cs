/*
 * Alert dialog that shows a login message and, if asked, sends the game back to login when
 * confirmed. ShowLoginDialog instantiates the prefab and sets TextStr and NeedRelogin on it, and
 * Start then copies the text to Label. OK destroys the whole dialog and, for a relogin, resets the
 * time scale and the prepare node.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 登录出错的提示框(账号密码错误, 账号异常, 在其他设备登录); 确定后可回到登录界面重新登录
    /// </summary>
    public class LoginDialog : BaseAlertDialog
    {
        public GameObject Label;

        protected string m_TextStr;

        /// <summary>
        /// 确定后是否回到登录界面
        /// </summary>
        protected bool m_needRelogin;

        public string TextStr
        {
            get
            {
                return m_TextStr;
            }
            set
            {
                m_TextStr = value;
            }
        }

        public bool NeedRelogin
        {
            get
            {
                return m_needRelogin;
            }
            set
            {
                m_needRelogin = value;
            }
        }

        private void Start()
        {
            this.Label.GetComponent<Text>().text = m_TextStr;
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            // Destroy takes effect at the end of the frame, so the relogin steps below still run.
            GameObject.Destroy(transform.root.gameObject);

            if (m_needRelogin)
            {
                // The time scale goes back to 1 before the reset, so the login flow runs at normal
                // speed.
                Time.timeScale = 1.0f;
                MonoSingleton<PrepareNode>.Instance.ResetToInitState();
            }
        }

        /// <summary>
        /// 显示登录提示框
        /// </summary>
        /// <param name="message">提示文字</param>
        /// <param name="needRelogin">确定后回到登录界面</param>
        public static void ShowLoginDialog(string message, bool needRelogin)
        {
            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/LoginDialog")) as GameObject;
            // Both values are set in the same call as Instantiate, before Start runs, so Start
            // already sees the message.
            layer.GetComponentInChildren<LoginDialog>().TextStr = message;
            layer.GetComponentInChildren<LoginDialog>().NeedRelogin = needRelogin;
        }
    }
}
