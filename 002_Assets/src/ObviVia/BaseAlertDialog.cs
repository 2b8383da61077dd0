using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 确认对话框的基类.
    /// 预设里的确定/取消按钮连到 okButtonPressed / cancelButtonPressed, 子类重写确定后的处理.
    /// </summary>
    public class BaseAlertDialog : MonoBehaviour
    {
        /// <summary>
        /// 确定按钮: 播放确定音效, 之后的处理和关闭由子类完成
        /// </summary>
        public virtual void okButtonPressed()
        {
            // This does not close the dialog; an override must destroy it itself.
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
        }

        /// <summary>
        /// 取消按钮: 播放取消音效, 关闭整个对话框层
        /// </summary>
        public virtual void cancelButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_CANCEL);
            // The whole root is destroyed, so the dialog needs its own layer root or its siblings
            // go with it.
            Destroy(transform.root.gameObject);
        }
    }
}
