/*
 * One-message dialog with an OK button. ShowSimpleDialog loads the prefab from Resources,
 * instantiates it and hands the message to the SimpleDialog in its children; Start then copies it
 * into the label, and OK destroys the whole root object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 只有一句话和确定按钮的对话框
    /// </summary>
    public class SimpleDialog : BaseAlertDialog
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
            this.Label.GetComponent<Text>().text = m_TextStr;
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            GameObject.Destroy(transform.root.gameObject);
        }

        /// <summary>
        /// 显示对话框
        /// </summary>
        public static void ShowSimpleDialog(string message)
        {
            GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SimpleDialog")) as GameObject;
            // TextStr is set right after instantiation, before Start runs, so the label shows this
            // message.
            layer.GetComponentInChildren<SimpleDialog>().TextStr = message;
        }
    }
}
