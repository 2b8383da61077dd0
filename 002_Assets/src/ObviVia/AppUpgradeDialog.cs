/*
 * A notice that the client version is too old. It shows the given message and quits the
 * application on OK; cancel comes from BaseAlertDialog.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 客户端版本过低的提示框: 需要去商城下载新版本, 确定后退出游戏
    /// </summary>
    public class AppUpgradeDialog : BaseAlertDialog
    {
        public GameObject Label;

        protected string m_TextStr;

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

        private void Start()
        {
            // TextStr is copied only here, so it must be set before Start. ShowAppUpgradeDialog
            // sets it right after Instantiate, which happens before Start runs.
            this.Label.GetComponent<Text>().text = m_TextStr;
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            // Application.Quit has no effect when running in the editor.
            Application.Quit();
        }

        /// <summary>
        /// 显示版本更新提示框
        /// </summary>
        public static void ShowAppUpgradeDialog(string message)
        {
            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/AppUpgradeDialog")) as GameObject;
            layer.GetComponentInChildren<AppUpgradeDialog>().TextStr = message;
        }
    }
}
