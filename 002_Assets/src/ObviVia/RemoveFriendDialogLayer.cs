/*
 * Confirms removing a friend: pressing OK sends a remove-friend request carrying the stored
 * friend's user ID, then closes the dialog layer.
 */
using UnityEngine;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 确认删除好友
    /// </summary>
    public class RemoveFriendDialogLayer : BaseAlertDialog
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
            // FriendInfo must be set with a userid entry before OK is pressed; only that ID is
            // copied into the request.
            data["userid"] = new Value(_friendInfo["userid"].AsInt());
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_REMOVE_FRIEND, data);

            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
