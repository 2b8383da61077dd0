/*
 * Shows an auto-closing alert with a numeric level and a localized tip. Callers must set Level and
 * Key before Unity runs Start, because the two texts are filled in only once, there.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class AccountLevelUpDialog : BaseAutoAlertDialog
    {
        public GameObject _objTextLevel;

        public GameObject _objTextTips;

        private int _level;

        private string _key;

        public int Level
        {
            set
            {
                _level = value;
            }
            get
            {
                return _level;
            }
        }

        public string Key
        {
            set
            {
                _key = value;
            }
            get
            {
                return _key;
            }
        }

        /// <summary>
        /// Runs once, so any later change to Level or Key does not reach the screen.
        /// </summary>
        private void Start()
        {
            _objTextLevel.GetComponent<Text>().text = this.Level.ToString();
            _objTextTips.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(this.Key);
        }
    }
}
