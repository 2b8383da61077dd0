/*
 * One effect choice. Pressing it adds or removes its own entry in BulletScreenLayer's shared
 * effect list and then refreshes the cost. Unlike colors, several effects can be selected at once.
 * While the free send button shows, the bonus effect asks for confirmation instead. ResetState
 * applies that selection and sets the flag that forces the paid path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class ItemEffectButton : MonoBehaviour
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
            StartCoroutine(SelectSavedEffects());
        }

        /// <summary>
        /// Runs after one frame so Index is set, then presses the button again for each saved
        /// effect. The list already holds these effects, so the press only shows the selection and
        /// adds no duplicate.
        /// </summary>
        private IEnumerator SelectSavedEffects()
        {
            yield return null;
            foreach (var value in MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList)
            {
                if (Index == value)
                {
                    EffectOptionButtonPressed();
                }
            }
        }

        public void EffectOptionButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            if (_objLock.activeSelf)
            {
                return;
            }

            // Pressing the bonus effect while free sends are available opens a confirmation layer
            // instead of toggling the effect.
            if (Index == (int)BarrageEffectEnum.EFFECT_BONUS)
            {
                if (MonoSingleton<BulletScreenLayer>.Instance._objButtonSendFree.activeSelf)
                {
                    Global.g_UIScene().ShowUseRedBonusBarrageConfirmLayer(gameObject);
                    return;
                }
            }

            if (_objSelected.activeSelf)
            {
                if (Index == (int)BarrageEffectEnum.EFFECT_BONUS)
                {
                    // Deselecting the bonus clears the flag, so free barrages can be used again.
                    MonoSingleton<BulletScreenLayer>.Instance.UseRedBonusBarrage = false;
                }
                MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList.Remove(Index);
                _objSelected.SetActive(false);
            }
            else
            {
                // The Contains check keeps each effect at most once, since the cost adds one price
                // per list entry.
                if (!MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList.Contains(Index))
                {
                    MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList.Add(Index);
                }
                _objSelected.SetActive(true);
            }

            MonoSingleton<BulletScreenLayer>.Instance.ResetColdJokeCostNum();
        }

        /// <summary>
        /// Selects this effect without the confirmation check and forces the paid path, then
        /// refreshes the cost.
        /// </summary>
        public void ResetState()
        {
            MonoSingleton<BulletScreenLayer>.Instance.UseRedBonusBarrage = true;
            if (!MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList.Contains(Index))
            {
                MonoSingleton<BulletScreenLayer>.Instance.SelectedEffectIndexList.Add(Index);
            }
            _objSelected.SetActive(true);

            MonoSingleton<BulletScreenLayer>.Instance.ResetColdJokeCostNum();
        }
    }
}
