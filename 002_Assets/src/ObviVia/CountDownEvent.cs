/*
 * Plays the start countdown sounds and signals the HUD when the countdown finishes. Start finds
 * the object tagged "hudlayer" and registers the four clip names with the sound manager as scene
 * effects. After that, the public parameterless methods each play one clip, and CountDownEnd hands
 * off to HUDLayer.CountDownEnd. The clip names are public fields, so any change to them must be
 * made before Start runs, because registration reads them only then. CountDownEnd depends on Start
 * having found the HUD layer.
 */
using UnityEngine;

namespace ObviVia
{
    public class CountDownEvent : MonoBehaviour {

        private HUDLayer m_hudLayer;

        public string _countDownThreeSound = "start_3";
        public string _countDownTwoSound = "start_2";
        public string _countDownOneSound = "start_1";
        public string _countDownEndSound = "start_go";



        // Use this for initialization
        public void Start()
        {
            m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();

            Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Scene, _countDownThreeSound); 
            Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Scene, _countDownTwoSound); 
            Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Scene, _countDownOneSound); 
            Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Scene, _countDownEndSound); 
        }

        public void CountDownThree()
        { 
            Global.g_SoundManager().PlaySceneSoundEffect(
                this.gameObject, _countDownThreeSound);
        }

        public void CountDownTwo()
        { 
            Global.g_SoundManager().PlaySceneSoundEffect(
                this.gameObject, _countDownTwoSound);
        }

        public void CountDownOne()
        { 
            Global.g_SoundManager().PlaySceneSoundEffect(
                this.gameObject, _countDownOneSound);
        }

        public void CountDownGo()
        {
            Global.g_SoundManager().PlaySceneSoundEffect(
                this.gameObject, _countDownEndSound);
        }

        public void CountDownEnd()
        {
            m_hudLayer.CountDownEnd();
        }

    
    }
}
