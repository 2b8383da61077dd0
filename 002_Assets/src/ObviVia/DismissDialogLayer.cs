/*
 * A confirmation dialog for a team leader leaving the team. On OK it sets the player manager's
 * flag for a dismiss-team message and opens the screen chosen by LayerToSwith. It then returns
 * from the dialog layer. INVALID_LAYER_ID and any unlisted value open no screen. This class sends
 * no message itself; it only sets the flag.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 队长离开组队时确认解散队伍; 解散后切到要去的界面
    /// </summary>
    public class DismissDialogLayer : BaseAlertDialog
    {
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

        public override void okButtonPressed()
        {
            base.okButtonPressed();
            // The flag is set for every choice of target screen, including none.
            Global.g_PlayerManager().NeedSendDismissTeamToServer = true;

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
                    // Single mode and the advert screen go through the PrepareLayer singleton, not
                    // the UI scene.
                    MonoSingleton<PrepareLayer>.instance.ChangeSingleMode();
                    break;
                case LayerPVPEnum.LAYER_ADVERTISE:
                    MonoSingleton<PrepareLayer>.instance.ShowAd();
                    break;
                default:
                    break;
            }

            // Runs after the target screen is opened, whatever the choice was.
            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
