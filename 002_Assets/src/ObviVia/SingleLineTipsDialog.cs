/*
 * Auto-closing one-line tip: Start copies TextTips into the text once, so it must be set before
 * the first frame after the dialog is created.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 单行提示框: 显示一句提示, 一段时间后自动关闭
    /// </summary>
    public class SingleLineTipsDialog : BaseAutoAlertDialog
    {
        public GameObject _objTextTips;

        private string m_textTips;

        public string TextTips
        {
            get
            {
                return m_textTips;
            }
            set
            {
                m_textTips = value;
            }
        }

        private void Start()
        {
            _objTextTips.GetComponent<Text>().text = m_textTips;
        }
    }
}
