/*
 * One row for a game zone in the login server list. Init stores the zone and shows its name with a
 * coloured status word; OnClick plays a click sound and either toggles the list, when this row is
 * the login layer's current item, or selects this zone.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;

namespace ObviVia
{
    /// <summary>
    /// 登录界面的服务器项: 区名和状态. 列表里的项点击后选中这个区, 当前选中的项点击后打开/关闭服务器列表
    /// </summary>
    public class LoginServerItem : MonoBehaviour
    {
        public Text NameText;
        public Text StatusText;

        private GameZoneInfo mZone = null;

        public void Init(GameZoneInfo zone)
        {
            mZone = zone;
            NameText.text = zone.Name;

            // Only four statuses set text; any other keeps whatever the status text showed before.
            switch (zone.Status)
            {
                case SERVER_STATUS.FULL:
                    StatusText.text = "爆满";
                    StatusText.color = Color.red;
                    break;
                case SERVER_STATUS.HALF_FULL:
                    StatusText.text = "繁忙";
                    StatusText.color = Color.yellow;
                    break;
                case SERVER_STATUS.EMPTY:
                    StatusText.text = "流畅";
                    StatusText.color = Color.green;
                    break;
                case SERVER_STATUS.STOP:
                    StatusText.text = "维护";
                    StatusText.color = Color.gray;
                    break;
            }
        }

        public void OnClick()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            // This row is compared by reference with the layer's current item, so the shown
            // selection acts as the list toggle.
            if (LogingLayer.Instance.ServerItem == this)
            {
                LogingLayer.Instance.ToggleServerPanel();
            }
            else
            {
                // mZone is null until Init, so Init must run before the row can be clicked.
                LogingLayer.Instance.SetServerItem(mZone);
            }
        }
    }
}
