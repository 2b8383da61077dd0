/*
 * Shows a career achievement popup. showAchievement finds the career by id in the data manager's
 * career list, writes its localized name, swaps in the matching small icon prefab, and turns on
 * the panel and its animator. Update hides the panel again about one second later. isActive and
 * activeTime are the state the two share, and Start hides the panel at launch.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia{
    public class AchievementDialog : MonoSingleton<AchievementDialog> {
    public GameObject panel;
    public GameObject nameText;
    public GameObject imageIcon;
    
    protected bool isActive;
    protected float activeTime;

    public override void Awake(){
        base.Awake ();
    }
    
    // Use this for initialization
    void Start () {
        panel.SetActive (false);
    }
    
    // Update is called once per frame
    void Update () {
        if (isActive) {
            // showAchievement does not reset activeTime. A second call while the popup is visible
            // keeps the running timer and does not restart the one-second display.
            activeTime += Time.deltaTime;
            // 延迟一段时间再隐藏成就对话框
            if (activeTime > 1.0f) {
                panel.SetActive(false);
                panel.GetComponent<Animator>().enabled = false;
                isActive = false;
                activeTime = 0;
            }
        }
    }

    public void showAchievement(int careerID) {
        // 根据careerID获取成就名称
        ValueVector careerList = Singleton<DataManager>.getInstance().GetCareerList();

        for (int i=0; i<careerList.Count; i++) {
            ValueMap _careerInfo = careerList[i].AsValueMap();
            
            if (_careerInfo["Id"].AsInt() == careerID) {
                ValueVector _levelInfo = _careerInfo["LevelInfo"].AsValueVector();
                // The name key comes only from the first LevelInfo entry of the matching career.
                string careerName = MonoSingleton<LocalizationManager>.Instance.GetValueByKey (_levelInfo[0].AsValueMap()["CareerName"].AsString());
                nameText.GetComponent<Text> ().text = careerName;
                                
                // 激活界面，播放动画
                panel.SetActive(true);
                panel.GetComponent<Animator>().enabled = true;
                isActive = true;

                // 刷新图片
                if (imageIcon.transform.childCount > 0) {
                    // Unity's Destroy takes effect at the end of the frame, so the old icon still
                    // exists when the new one is added below.
                    Destroy(imageIcon.transform.GetChild(0).gameObject);
                }

                // The id is zero-padded to two digits, so careerID 7 loads small_icon_career_07.
                GameObject imageObject = (GameObject)Object.Instantiate (Resources.Load("Prefabs/UI/Career/small_icon_career/small_icon_career_"+careerID.ToString("D2")));
                imageObject.transform.parent = imageIcon.transform;
                imageObject.transform.localPosition = new Vector3 (0, 0, 0);
                imageObject.transform.localScale = new Vector3 (1, 1, 1);
            }
        }
    }
}
}
