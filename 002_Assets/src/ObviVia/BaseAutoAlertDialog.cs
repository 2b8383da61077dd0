using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 自动关闭的提示框的基类: 显示一段时间后自己关闭整个对话框层, 没有按钮.
    /// </summary>
    public class BaseAutoAlertDialog : MonoBehaviour
    {
        /// <summary>
        /// 显示的时间(秒)
        /// </summary>
        public float _showTime = 2.0f;

        public virtual void Awake()
        {
            // _showTime is read only here. An override of Awake must call base, or the dialog
            // never closes.
            Invoke("AutoClose", _showTime);
        }

        /// <summary>
        /// 时间到了, 关闭对话框
        /// </summary>
        protected void AutoClose()
        {
            Destroy(transform.root.gameObject);
        }
    }
}
