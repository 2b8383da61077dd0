/*
 * A redeem-code dialog. OK sends the entered code to the server unless the field is empty, and
 * Update checks the network manager every frame for the reply. On success, the gold, token and
 * barrage totals from the reply replace the local player info. Each total that went up opens a
 * reward popup showing the increase. Any other status opens a one-line failure tip.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 兑换码界面: 输入兑换码, 确定后向服务器领取奖励; 成功时更新金币/冷笑话/弹幕, 并显示获得的奖励
    /// </summary>
    public class ExchangeCodeLayer : BaseAlertDialog
    {
        public GameObject _inputField;

        void Update()
        {
            if (Global.g_NetManager().newMessage(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD))
            {
                ValueMap serverMessage = Global.g_NetManager().receiveMessage(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD);
                if (serverMessage["status_code"].AsInt() == (int)STATUSCODE.E_SUCCESS)
                {
                    ShowReward(serverMessage, "gold", REWARD_TYPE.GOLD);
                    ShowReward(serverMessage, "token", REWARD_TYPE.TOKEN);
                    ShowReward(serverMessage, "barrage", REWARD_TYPE.BARRAGE);
                }
                else
                {
                    GameObject singleLineTipsDialogLayer = Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
                    singleLineTipsDialogLayer.GetComponentInChildren<SingleLineTipsDialog>().TextTips = Global.g_LocalizationManager().GetValueByKey("Hint_SystemHint_RedeemCode_Fail");
                }
            }
        }

        //更新玩家的数量, 比原来多出的部分显示为获得的奖励
        void ShowReward(ValueMap serverMessage, string key, REWARD_TYPE rewardType)
        {
            // The reply carries new totals, not amounts, so the reward is new minus old. E.g.
            // holding 500 gold and receiving 650 gives 150.
            int gain = serverMessage[key].AsInt() - Global.g_PlayerManager().PlayerInfoList[key].AsInt();
            // The local value is overwritten even when it fell or stayed the same, so it always
            // ends up matching the reply.
            Global.g_PlayerManager().PlayerInfoList[key] = new Value(serverMessage[key].AsInt());
            // A zero or negative change shows no popup.
            if (gain > 0)
            {
                GameObject rewardLayer = (GameObject)Instantiate(Resources.Load("Prefabs/UI/AlertDialog/ShowRewardLayer"));
                // The popup's dialog script sits on the CanvasAuto child.
                rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardNum = gain.ToString();
                rewardLayer.transform.FindChild("CanvasAuto").GetComponent<ShowRewardDialog>().RewardType = (int)rewardType;
            }
        }

        /// <summary>
        /// 确定: 兑换码为空时什么也不发送
        /// </summary>
        public override void okButtonPressed()
        {
            base.okButtonPressed();
            string code = _inputField.GetComponent<InputField>().text;
            // Null or empty input sends nothing, but the base OK behaviour has already run by
            // then.
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            ValueMap sendValues = new ValueMap();
            sendValues["redeem_code"] = new Value(code);
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD, sendValues);
        }
    }
}
