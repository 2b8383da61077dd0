/*
 * Skill showcase layer: SetupSkill fills in the localized skill name and description and swaps in
 * a demo animation prefab loaded from Resources by character name; close plays a click sound and
 * leaves the dialog layer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    /// <summary>
    /// 角色技能展示: 技能名, 技能说明, 技能演示动画
    /// </summary>
    public class SkillDisplayLayer : MonoSingleton<SkillDisplayLayer>
    {
        public GameObject _objTextSkillName;
        public GameObject _objTextSkillDesc;
        public GameObject _objVedioPos;                     //演示动画的位置

        private GameObject _objPrefabAnimation;

        public override void Awake()
        {
            base.Awake();
        }

        public void SetupSkill(string skillNameKey, string descNameKey, string characterName)
        {
            _objTextSkillName.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(skillNameKey);
            _objTextSkillDesc.GetComponent<Text>().text = Global.g_LocalizationManager().GetValueByKey(descNameKey);

            // Any previous demo is destroyed so that repeated SetupSkill calls keep only one under
            // the video position.
            if (null != _objPrefabAnimation)
            {
                GameObject.Destroy(_objPrefabAnimation);
            }
            // For a characterName of X the path is Prefabs/UI/Help/Help_GameSkill_X.
            _objPrefabAnimation = GameObject.Instantiate(Resources.Load("Prefabs/UI/Help/Help_GameSkill_" + characterName)) as GameObject;
            _objPrefabAnimation.transform.SetParent(_objVedioPos.transform, false);
            // A disabled Animator is enabled and the object is toggled off and on so the animation
            // starts over; an Animator that is already enabled is left as it is.
            if (null != _objPrefabAnimation.GetComponent<Animator>() && !_objPrefabAnimation.GetComponent<Animator>().enabled)
            {
                _objPrefabAnimation.GetComponent<Animator>().enabled = true;
                _objPrefabAnimation.SetActive(false);
                _objPrefabAnimation.SetActive(true);
            }
        }

        public void closeButtonPressed()
        {
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
            Global.g_UIScene().BackFromDialogLayer();
        }
    }
}
