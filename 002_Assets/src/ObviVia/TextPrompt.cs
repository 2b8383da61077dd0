/*
 * Text prompt widget with one icon object per PromptType plus a text line. Start looks up the six
 * icons and the Text component under "PromptType", then displays the type and text held in
 * CurrentPromptType and CurrentText. These properties therefore take effect only if set before
 * Start runs. ShowPromptText turns on the icon for the given type and shows the text for every
 * type except the two speed prompts.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * 文字提示UI
 * */
namespace ObviVia
{
    public class TextPrompt : MonoBehaviour
    {
        private GameObject _goldPlus;
        private GameObject _powerMinus;
        private GameObject _powerPlus;
        private GameObject _speedMinus;
        private GameObject _speedPlus;
        private GameObject _timePlus;

        private Text _promptText;   //文字提示

        private PromptType _currentPromptType;  //目前状态
        private string _currentText;    //目前显示的文字

        /// <summary>
        /// Only read in Start; changing it later does not redraw, so call ShowPromptText for that.
        /// </summary>
        public PromptType CurrentPromptType
        {
            get
            {
                return _currentPromptType;
            }
            set
            {
                _currentPromptType = value;
            }
        }
        public string CurrentText
        {
            get
            {
                return _currentText;
            }
            set
            {
                _currentText = value;
            }
        }

        void Start()
        {
            // Each path must exist under this object, because .gameObject is read straight off the
            // FindChild result.
            _goldPlus = transform.FindChild("PromptType/GoldPlus").gameObject;
            _powerMinus = transform.FindChild("PromptType/PowerMinus").gameObject;
            _powerPlus = transform.FindChild("PromptType/PowerPlus").gameObject;
            _speedMinus = transform.FindChild("PromptType/SpeedMinus").gameObject;
            _speedPlus = transform.FindChild("PromptType/SpeedPlus").gameObject;
            _timePlus = transform.FindChild("PromptType/TimePlus").gameObject;

            _promptText = transform.FindChild("PromptType/PromptText/Text").GetComponent<Text>();

            ShowPromptText(_currentPromptType, _currentText);
        }

        public void ShowPromptText(PromptType type, string text)
        {
            // Only activates the matching icon and never deactivates the others, so icons from
            // earlier calls stay on; a type not listed here activates no icon.
            switch( type )
            {
                case PromptType.PROMPTGOLDPLUS:
                    {
                        _goldPlus.SetActive(true);
                        break;
                    }
                case PromptType.PROMPTPOWERMINUS:
                    {
                        _powerMinus.SetActive(true);
                        break;
                    }
                case PromptType.PROMPTPOWERPLUS:
                    {
                        _powerPlus.SetActive(true);
                        break;
                    }
                case PromptType.PROMPTSPEEDMINUS:
                    {
                        _speedMinus.SetActive(true);
                        break;
                    }
                case PromptType.PROMPTSPEEDPLUS:
                    {
                        _speedPlus.SetActive(true);
                        break;
                    }
                case PromptType.PROMPTTIMEPLUS:
                    {
                        _timePlus.SetActive(true);
                        break;
                    }

            }
            // For example, PROMPTGOLDPLUS shows the gold icon with the given text, while
            // PROMPTSPEEDPLUS shows only its icon and disables the text.
            if( type != PromptType.PROMPTSPEEDMINUS && type != PromptType.PROMPTSPEEDPLUS )
            {
                _promptText.enabled = true;
                _promptText.text = text;
            }
            else
            {
                _promptText.enabled = false;
            }
        }
    }
}
