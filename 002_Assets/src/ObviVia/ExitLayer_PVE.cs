/*
 * The single-player pause screen. Showing it sets Time.timeScale to 0, which freezes time-scaled
 * updates and physics, and both buttons set it back to 1 before hiding. Exit also removes salt
 * entries from the barrage list. Unless the build is the single version, it then shows the loading
 * overlay and loads the UI scene.
 */
using UnityEngine;

namespace ObviVia
{
    /// <summary>
    /// 单人模式的暂停: 游戏暂停, 继续或退出关卡回到主界面
    /// </summary>
    public class ExitLayer_PVE : MonoBehaviour
    {
        /// <summary>
        /// 点击HUD的暂停按钮: 暂停游戏, 显示暂停界面
        /// </summary>
        public void Exit()
        {
            gameObject.SetActive(true);
            Time.timeScale = 0;
        }

        public void continueButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Time.timeScale = 1;
            gameObject.SetActive(false);
        }

        public void exitButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_OK);
            // Restored before leaving, since otherwise the next scene would start frozen.
            Time.timeScale = 1;
            gameObject.SetActive(false);
            BarrageManager.Instance.RemoveSaltFromList();
            if (!Global.g_PlayerManager().singleVersion)
            {
                Global.g_PlayerManager().LoadingUIObject.SetActive(true);
                UIScene.LoadUIScene();
            }
        }
    }
}
