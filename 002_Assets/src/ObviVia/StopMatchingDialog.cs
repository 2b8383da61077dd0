/*
 * Confirmation dialog for stopping matchmaking while keeping the team. On OK it shows the match
 * button again, hides the abort button and stops the matching timer. It also clears the matching
 * flag, opens the layer set in LayerToSwith and leaves the dialog layer. Unlike the dismiss
 * variant, it sets no dismiss-team flag.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    public class StopMatchingDialog : BaseAlertDialog
    {
        public GameObject _objText;

        /// <summary>
        /// Target layer after stopping. INVALID_LAYER_ID, or any unlisted value, opens nothing.
        /// </summary>
        private LayerPVPEnum _layerToSwith;

        public LayerPVPEnum LayerToSwith
        {
            get
            {
                return this._layerToSwith;
            }
            set
            {
                this._layerToSwith = value;
            }
        }

        private void Start()
        {
            // The prefab text is used as a localization key and replaced once, at start.
            string key = this._objText.GetComponent<Text>().text;
            this._objText.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(key);
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren< PrepareLayer>()._objButtonMatching.SetActive(true);
            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren< PrepareLayer>()._objButtonAbortMatching.SetActive(false);
            // A leader gets the prepare icon turned off, while any other member gets the group
            // button shown again.
            if(Global.g_PlayerManager().TeamLeader)
            {
                Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren< PrepareLayer>().SetLeaderPrepareIconState(false);
            }
            else
            {
                Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren< PrepareLayer>().GroupButton.SetActive(true);
            }

            Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren< PrepareLayer>().CancelInvokeMatchingTime();
            MonoSingleton<PrepareNode>.Instance.IsMatching = false;

          // Runs before BackFromDialogLayer, so the chosen layer is shown first and the dialog
          // layer is left afterwards.
          switch (LayerToSwith)
            {
                case LayerPVPEnum.INVALID_LAYER_ID:
                    break;
                case LayerPVPEnum.LAYER_CHOOSE_ROLE:
                    Global.g_UIScene().ShowRoleChooseLayer();
                    break;
                case LayerPVPEnum.LAYER_ACTIVITY:
                    Global.g_UIScene().ShowActivityLayer(0);
                    break;
                case LayerPVPEnum.LAYER_DAILY_TASK:
                    Global.g_UIScene().ShowDailyLayer();
                    break;
                case LayerPVPEnum.LAYER_SHOP:
                    Global.g_UIScene().ShowShopLayer();
                    break;
                case LayerPVPEnum.LAYER_SINGLE_MODE:
                    MonoSingleton<PrepareLayer>.instance.ChangeSingleMode();
                    break;
                case LayerPVPEnum.LAYER_ADVERTISE:
                    MonoSingleton<PrepareLayer>.instance.ShowAd();
                    break;
                default:
                    break;
            }

            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
