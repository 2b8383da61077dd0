/*
 * An exit confirmation during a multiplayer race. Exit shows this object, OK plays a click, hides
 * it and tells the game layer to leave the race, and cancel only hides it. The race keeps running
 * while it is shown.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 多人比赛中的退出确认: 确定则退出比赛回到主界面, 取消则继续比赛
    /// </summary>
    public class ExitLayer : MonoBehaviour
    {
        /// <summary>
        /// 点击HUD的退出按钮: 显示退出确认
        /// </summary>
        public void Exit()
        {
            gameObject.SetActive(true);
        }

        public void okButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
            gameObject.SetActive(false);
            Global.g_GameLayer().ExitGame();
        }

        public void cancelButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_CANCEL);
            gameObject.SetActive(false);
        }
    }
}
