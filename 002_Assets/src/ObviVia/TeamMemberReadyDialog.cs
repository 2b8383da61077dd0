/*
 * Alert dialog whose label text is a localization key, replaced at start. OK runs the base handler
 * and then leaves the dialog layer.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    public class TeamMemberReadyDialog : BaseAlertDialog
    {
        public GameObject _objText;
        
        private void Start()
        {
            string key = this._objText.GetComponent<Text>().text;
            this._objText.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(key);
        }
        
        private void Update()
        {
            
        }
        
        public override void okButtonPressed()
        {
            base.okButtonPressed();
            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
