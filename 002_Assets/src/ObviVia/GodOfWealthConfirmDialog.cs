/*
 * A dialog confirming a token payment to join the god-of-wealth event. Start shows CostTokenNum,
 * so the cost must be set before Start. OK compares the cost with the player's tokens. If short,
 * it opens the not-enough screen and leaves this dialog open. Otherwise it sets IsSengMsg on the
 * event layer, sends the join request with no body, and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 财神活动: 确认花冷笑话参加一次
    /// </summary>
    public class GodOfWealthConfirmDialog : BaseAlertDialog
    {
        public GameObject _objTextCostNum;

        private int m_costTokenNum;

        public int CostTokenNum
        {
            get
            {
                return m_costTokenNum;
            }
            set
            {
                m_costTokenNum = value;
            }
        }

        private void Start()
        {
            _objTextCostNum.GetComponent<Text>().text = m_costTokenNum.ToString();
        }

        public override void okButtonPressed()
        {
            base.okButtonPressed();

            // Having exactly the cost is enough, since only strictly fewer tokens is refused.
            if (Global.g_PlayerManager().PlayerInfoList["token"].AsInt() < m_costTokenNum)
            {
                // 冷笑话不足
                Global.g_UIScene().ShowNotEnoughColdJokeLayer();
                return;
            }

            MonoSingleton<GodOfWealthLayer>.Instance.IsSengMsg = true;
            Global.g_NetManager().sendMessage(PROTOCOL.CMD_JOIN_RIVER_GOD, null);

            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
