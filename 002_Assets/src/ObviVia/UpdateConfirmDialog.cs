/*
 * Asks whether to download an update, with a message taken from TextStr, which must be set before
 * Start. OK starts downloading the needed files, calls LogingLayer.StartUpdating and removes the
 * dialog. Cancel resets PrepareNode to its initial state before the base cancel handling.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace ObviVia
{
    public class UpdateConfirmDialog : BaseAlertDialog
    {
        public GameObject Label;
        protected String m_TextStr;
        
        public String TextStr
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
            // Passes the PrepareNode object together with the name "UpdatingFinish".
            MonoSingleton<AssetBundleManager>.Instance.DownloadNeedFiles(MonoSingleton<PrepareNode>.Instance.gameObject,
                "UpdatingFinish");
            LogingLayer.Instance.StartUpdating();
            GameObject.Destroy(transform.parent.gameObject);
        }

        public override void cancelButtonPressed()
        {
            MonoSingleton<PrepareNode>.Instance.ResetToInitState();
            base.cancelButtonPressed();
        }   
    }
}
