/*
 * One color choice. It either shows a lock with its required level or stays selectable. When
 * pressed, it records its position as the chosen color, moves the shared selection frame to itself
 * and refreshes the cost.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class ItemColorButton : MonoBehaviour
    {
        public GameObject _objSelected;
        public GameObject _objLock;
        public GameObject _objLockLevel;
        int _index;
        int _lockLevel;

        public int Index
        {
            set { _index = value; }
            get { return _index; }
        }

        public int LockLevel
        {
            set { _lockLevel = value; }
            get { return _lockLevel; }
        }

        void Awake()
        {
            // The button starts locked until ItemColor's Start decides whether to unlock it.
            _objSelected.SetActive(false);
            _objLock.SetActive(true);
        }

        public void SetLock()
        {
            _objSelected.SetActive(false);
            _objLock.SetActive(true);
            _objLockLevel.GetComponent<Text>().text = "lv." + LockLevel.ToString();
        }

        public void SetUnLock()
        {
            _objSelected.SetActive(false);
            _objLock.SetActive(false);
            _objLockLevel.SetActive(false);
        }

        void Start()
        {
            StartCoroutine(SelectSavedColor());
        }

        /// <summary>
        /// Waits one frame so ItemColor's Start has already set Index. It then presses the button
        /// whose position matches the saved color.
        /// </summary>
        private IEnumerator SelectSavedColor()
        {
            yield return null;
            if (Index == MonoSingleton<BulletScreenLayer>.Instance.selectedColorIndex)
            {
                ColorOptionButtonPressed();
            }
        }

        public void ColorOptionButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // A locked button still plays the click sound but changes nothing.
            if (_objLock.activeSelf)
            {
                return;
            }

            MonoSingleton<BulletScreenLayer>.Instance.selectedColorIndex = Index;

            if (null != MonoSingleton<ItemColor>.Instance.FrameSelected)
            {
                MonoSingleton<ItemColor>.Instance.FrameSelected.SetActive(false);
            }
            _objSelected.SetActive(true);
            MonoSingleton<ItemColor>.Instance.FrameSelected = _objSelected;

            MonoSingleton<BulletScreenLayer>.Instance.ResetColdJokeCostNum();
        }
    }
}
