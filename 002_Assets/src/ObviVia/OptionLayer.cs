/*
 * Settings panel for background music, sound effects and the barrage overlay, plus account
 * switching, exchange codes and the account ID label. SetDatas, run from Start, sets each on/off
 * icon pair from the saved local flags. Each toggle handler flips its flag, swaps the icon pair to
 * match, and saves local data at once, so the panel and the stored setting stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class OptionLayer : MonoSingleton<OptionLayer>
    {
        public GameObject _BGMToggle;
        public GameObject _BGMOnIcon;
        public GameObject _BGMOffIcon;
        public GameObject _SFXToggle;
        public GameObject _SFXOnIcon;
        public GameObject _SFXOffIcon;
        public GameObject _BulletToggle;
        public GameObject _BulletScreenOnIcon;
        public GameObject _BulletScreenOffIcon;
        public GameObject _objID;

        private string _xmlPath;

        /// <summary>
        /// The override only forwards to the MonoSingleton base, so the base Awake still runs.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
        }

        // Use this for initialization
        void Start()
        {
            SetDatas();
        }
        
        public void BGMButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // The icons show the state after the flip. SetUIBgm runs only after the new bgmPlay
            // value has been stored and saved.
            if(!Global.g_LocalDataManager().gameData.bgmPlay)
            {
                _BGMOffIcon.SetActive(false);
                _BGMOnIcon.SetActive(true);
                Global.g_LocalDataManager().gameData.bgmPlay = true;
                Global.g_LocalDataManager().Save();
            }
            else
            {
                _BGMOffIcon.SetActive(true);
                _BGMOnIcon.SetActive(false);
                Global.g_LocalDataManager().gameData.bgmPlay = false;
                Global.g_LocalDataManager().Save();
            }
            Global.g_SoundManager().SetUIBgm();
        }

        public void SFXButtonPressed()
        {
            // Here the click sound plays after the new sfxPlay value is stored, while the other
            // handlers play it first.
            if (!Global.g_LocalDataManager().gameData.sfxPlay)
            {
                _SFXOffIcon.SetActive(false);
                _SFXOnIcon.SetActive(true);
                Global.g_LocalDataManager().gameData.sfxPlay = true;
                Global.g_LocalDataManager().Save();
            }
            else
            {
                _SFXOffIcon.SetActive(true);
                _SFXOnIcon.SetActive(false);
                Global.g_LocalDataManager().gameData.sfxPlay = false;
                Global.g_LocalDataManager().Save();
            }
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
        }

        public void BulletScreenButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            // Turning barrage on opens the overlay layer and turning it off closes it; in both
            // cases this happens before the flag is stored.
            if (!Global.g_LocalDataManager().gameData.bulletPlay)
            {
                Global.g_UIScene().OpenBarrageLayer();              
                _BulletScreenOffIcon.SetActive(false);
                _BulletScreenOnIcon.SetActive(true);
                Global.g_LocalDataManager().gameData.bulletPlay = true;
                Global.g_LocalDataManager().Save();
            }
            else
            {
                Global.g_UIScene().CloseBarrageLayer();               
                _BulletScreenOffIcon.SetActive(true);
                _BulletScreenOnIcon.SetActive(false);
                Global.g_LocalDataManager().gameData.bulletPlay = false;
                Global.g_LocalDataManager().Save();
            }

            
        }

        public void ChangeAccountButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            IxleLiaManager.Instance.UserCenter();
        }

        public void ExchangeCodeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().ShowExchangeCodeLayer();
        }

        public void CloseButtonPressed()
        {
            // Plays no click sound and leaves through BackFromCurrentLayer.
            Global.g_UIScene().BackFromCurrentLayer();
        }

        public void SetDatas()
        {
            // Reads only the saved flags, so the icons match storage each time the panel starts.
            if (Global.g_LocalDataManager().gameData.bgmPlay)
            { 
                _BGMOffIcon.SetActive(false);
                _BGMOnIcon.SetActive(true);
            }
            else
            {
                _BGMOffIcon.SetActive(true);
                _BGMOnIcon.SetActive(false);
            }

            if(Global.g_LocalDataManager().gameData.sfxPlay)
            {
                _SFXOffIcon.SetActive(false);
                _SFXOnIcon.SetActive(true);
            }
            else
            {
                _SFXOffIcon.SetActive(true);
                _SFXOnIcon.SetActive(false);
            }

            if(Global.g_LocalDataManager().gameData.bulletPlay)
            {
                _BulletScreenOffIcon.SetActive(false);
                _BulletScreenOnIcon.SetActive(true);
            }
            else
            {
                _BulletScreenOffIcon.SetActive(true);
                _BulletScreenOnIcon.SetActive(false);
            }
            // The ID label is a fixed prefix followed by the saved userID.
            _objID.GetComponent<Text>().text = "账号ID:" + Global.g_LocalDataManager().gameData.userID;
        }
    }
}
