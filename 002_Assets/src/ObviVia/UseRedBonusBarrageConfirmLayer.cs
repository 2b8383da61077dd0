/*
 * Alert dialog tied to the ItemEffectButton given through ObjParent; its alert label is a
 * localization key, replaced at start. OK resets that button's state and destroys the dialog's
 * parent object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class UseRedBonusBarrageConfirmLayer : BaseAlertDialog
    {
        public GameObject _objTextAlert;

        private GameObject _objParent;

        public GameObject ObjParent
        {
            get
            {
                return _objParent;
            }
            set
            {
                _objParent = value;
            }
        }

        void Start()
        {
            string oriValue = _objTextAlert.GetComponent<Text>().text;
            string textValue = Global.g_LocalizationManager().GetValueByKey(oriValue);
            _objTextAlert.GetComponent<Text>().text = textValue;
        }
        
        public override void okButtonPressed()
        {
            base.okButtonPressed();
            // ObjParent must be set, and must carry an ItemEffectButton, before OK is pressed.
            _objParent.GetComponent<ItemEffectButton>().ResetState();
            GameObject.Destroy(transform.parent.gameObject);
        }
    }
}
