/*
 * Sends the kick-out request for the member in FriendInfo when the captain confirms, then leaves
 * the dialog layer.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 队长确认把队员踢出队伍
    /// </summary>
    public class KickOutDialog : BaseAlertDialog
    {
        private ValueMap _friendInfo;

        public ValueMap FriendInfo
        {
            get
            {
                return _friendInfo;
            }
            set
            {
                _friendInfo = value;
            }
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();

            ValueMap data = new ValueMap();
            // FriendInfo must be set before OK is pressed; only its userid goes into the request.
            data["userid"] = new Value(_friendInfo["userid"].AsInt());
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_KICKED_OUT, data);

            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
