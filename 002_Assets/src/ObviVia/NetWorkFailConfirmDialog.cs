/*
 * Network-failure alert of which only one copy is shown at a time. ShowNetWorkFailDialog loads the
 * prefab unless a dialog has already registered itself in Awake, then hands over the text; Start
 * copies that text into the label when it is non-empty. Pressing OK destroys the whole root
 * object, sets the time scale back to 1 and resets PrepareNode to its initial state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 网络连接失败的提示框: 重连超时后弹出, 确定后回到登录界面
    /// </summary>
    public class NetWorkFailConfirmDialog : BaseAlertDialog
    {
        public GameObject Label;

        protected string m_TextStr;

        /// <summary>
        /// 当前显示的提示框, 同时只显示一个
        /// </summary>
        private static NetWorkFailConfirmDialog mInstance = null;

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

        private void Awake()
        {
            // The field is never cleared. Once the dialog is destroyed, Unity's overloaded null
            // check makes it equal null, so a new dialog can open.
            mInstance = this;
        }

        private void Start()
        {
            // Start runs after ShowNetWorkFailDialog has set TextStr. An empty or null message
            // keeps the prefab's own text.
            if (m_TextStr != null && m_TextStr != string.Empty)
            {
                this.Label.GetComponent<Text>().text = m_TextStr;
            }
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            GameObject.Destroy(transform.root.gameObject);

            Time.timeScale = 1.0f;
            MonoSingleton<PrepareNode>.Instance.ResetToInitState();
        }

        /// <summary>
        /// 显示网络连接失败提示框, 已经显示时不再弹出
        /// </summary>
        /// <param name="message">提示文字, 为空时用预设上的文字</param>
        public static void ShowNetWorkFailDialog(string message)
        {
            if (mInstance != null)
            {
                return;
            }

            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/NetWorkFailConfirmDialog")) as GameObject;
            // Awake has already run inside Instantiate, so mInstance is set before this call
            // returns.
            layer.GetComponentInChildren<NetWorkFailConfirmDialog>().TextStr = message;
        }
    }
}
