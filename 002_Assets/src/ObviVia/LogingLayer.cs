/*
 * Runs the login screen. It shows the panel that matches each prepare state, animates the trailing
 * dots and the update progress every frame, fills the server list, plays the opening comic and
 * collects a nickname. Results go out as flags set on the PrepareNode singleton (GameInited,
 * GameStartClicked, NickName, ComicOverOrSkipped, IsBackDoorEnter), and whatever polls those flags
 * decides the next step. InitServerList needs zone infos to exist already, and InitRandomNickNames
 * must fill the name pools before the random-name button is used. The static Instance is set in
 * Awake and cleared in OnDestroy, so it only points at a live component.
 */
using UnityEngine;
using UnityEngine.UI;
using pb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ObviVia
{
    public class LogingLayer : MonoBehaviour
    {
        /// <summary>
        /// Set to the most recently awakened instance and reset to null in OnDestroy, so callers
        /// must not hold on to it past the component's life.
        /// </summary>
        public static LogingLayer Instance;
        /// <summary>
        /// Seconds between dot steps. At 0.5 the suffix cycles through empty, ".", ".." and "..."
        /// and so completes one loop every two seconds.
        /// </summary>
        private float mDotTime = 0.5f;
        /// <summary>
        /// One suffix shared by the init, connecting and updating labels, so all three animate in
        /// step.
        /// </summary>
        private string mDotString = string.Empty;
        /// <summary>
        /// Set only by StartUpdating and never cleared here; it gates the per-frame progress
        /// refresh in Update.
        /// </summary>
        private bool mStartUpdating = false;
        private float mLastDotTime = 0f;
        public Text InitText;


        public GameObject VersionObj;
        public Text VersionText;

        public GameObject StartGamePage;

        public GameObject ServerSelectPanel;
        public GridLayoutGroup ServerList;
        public LoginServerItem ServerItem;
        public GameObject ServerItemTemplate;
        public Text AccoutButtonText;
        public GameObject StartGameButton;

        public Text ConnectingText;

        public GameObject UpdatingProgress;
        public Text UpdatingState;
        public Image UpdatingBar;
        public Image RunningMan;
        /// <summary>
        /// Captured once in Awake so the runner's offset is always measured from its starting point
        /// and never accumulates from frame to frame.
        /// </summary>
        private Vector3 mRunningManInitPosition = Vector3.zero;

        public GameObject ComicMask;
        public GameObject ComicSkipButton;
        /// <summary>
        /// Created by ShowComic; the mask and skip button are reparented under it.
        /// </summary>
        private GameObject mComic;

        public GameObject NickNamePage;
        public InputField NickNameInput;
        public Text NickNameError;
        public GameObject NickNameConfirmButton;
        public GameObject NickNameRandomButton;
        /// <summary>
        /// Name pools filled by InitRandomNickNames according to each entry's Key;
        /// GetRandomNickName draws from both.
        /// </summary>
        private List<ValueMap> mRandomFirstNames = new List<ValueMap>();
        private List<ValueMap> mRandomSecondNames = new List<ValueMap>();

        private bool mIsServerPanelOpen = false;
        /// <summary>
        /// Zone that the start button checks for full or maintenance status. It stays null until
        /// InitServerList or SetServerItem assigns one.
        /// </summary>
        private GameZoneInfo mSelectedGameZone = null;
        private Animator mServerListAnimator;
        public Image Splash_Bg;

        /// <summary>
        /// Caches the runner position and the server panel animator before the first Update reads
        /// them. The progress panel starts hidden until StartUpdating or the WAIT_UPDATE state
        /// turns it on.
        /// </summary>
        void Awake()
        {
            Instance = this;
            mLastDotTime = Time.time;
            mStartUpdating = false;
            UpdatingProgress.SetActive(false);
            mRunningManInitPosition = RunningMan.transform.localPosition;
            mServerListAnimator = ServerSelectPanel.GetComponent<Animator>();
        }

        void OnDestroy()
        {
            Instance = null;
        }

        /// <summary>
        /// Swaps the connecting label for the progress bar. From then on Update refreshes the
        /// progress every frame.
        /// </summary>
        public void StartUpdating()
        {
            mStartUpdating = true;
            UpdatingProgress.SetActive(true);
            ConnectingText.gameObject.SetActive(false);
        }

        /// <summary>
        /// The version text is rewritten every frame from local data. Each animated label is
        /// refreshed only while its object is active, while the dot timer keeps running regardless.
        /// </summary>
        void Update()
        {
            UpdateDotString();
            VersionText.text = Global.g_LocalDataManager().gameData.versionID;

            if (InitText.gameObject.activeSelf)
            {
                UpdateInitText();
            }
            if (ConnectingText.gameObject.activeSelf)
            {
                UpdateConnectingText();
            }

            if (mStartUpdating)
            {
                UpdateUpdatingState();
            }
        }

        void UpdateDotString()
        {
            // mLastDotTime is reset to now rather than advanced by mDotTime, so a long frame
            // yields a single step instead of several catch-up steps.
            if (Time.time - mLastDotTime >= mDotTime)
            {
                mLastDotTime = Time.time;
                // Three dots wrap back to empty, which gives a four-step cycle.
                if (mDotString == "...")
                {
                    mDotString = string.Empty;
                }
                else
                {
                    mDotString += ".";
                }
            }
        }

        void UpdateInitText()
        {
            InitText.text = "初始化游戏" + mDotString;
        }

        void UpdateConnectingText()
        {
            ConnectingText.text = "连接服务器" + mDotString;
        }

        void UpdateUpdatingState()
        {
            // Text and fill both come from AssetBundleManager on every frame, so this method keeps
            // no progress state of its own.
            UpdatingState.text = MonoSingleton<AssetBundleManager>.Instance.GetUpdatingProgressString() + mDotString;
            UpdatingBar.fillAmount = MonoSingleton<AssetBundleManager>.Instance.GetUpdatingProgressPercentage();

            // The runner slides right by fill fraction times bar width. For example, a 400-unit
            // bar at 0.25 fill puts it 100 units right of its start.
            RunningMan.transform.localPosition = mRunningManInitPosition + Vector3.right * UpdatingBar.fillAmount * UpdatingBar.rectTransform.rect.width;
        }

        public void InitServerList()
        {
            // DestroyImmediate is required here. Destroy would postpone removal to the end of the
            // frame, so childCount would never drop and the loop would not end.
            while (ServerList.transform.childCount > 0)
            {
                GameObject.DestroyImmediate(ServerList.transform.GetChild(0).gameObject);
            }

            Dictionary<string, GameZoneInfo> infos = Global.g_NetManager().GetZoneInfos();

            GameZoneInfo temp = null;

            // Every zone gets a list entry. temp ends up holding the last zone enumerated, which
            // serves as the fallback when the saved server is not found.
            foreach (KeyValuePair<string, GameZoneInfo> info in infos)
            {
                GameObject newItem = GameObject.Instantiate(ServerItemTemplate);
                // The local transform is reset after parenting so the grid lays items out at the
                // template's size and not at an inherited scale.
                newItem.transform.parent = ServerList.transform;
                newItem.transform.localPosition = Vector3.zero;
                newItem.transform.localRotation = Quaternion.identity;
                newItem.transform.localScale = Vector3.one;

                LoginServerItem scp = newItem.GetComponent<LoginServerItem>();
                scp.Init(info.Value);

                temp = info.Value;
            }

            // Prefer the server played last time; SetServerItem saves that number.
            GameZoneInfo selected = Global.g_NetManager().GetZoneInfo(Global.g_LocalDataManager().gameData.lastPlayServerNum);

            if (selected == null)
            {
                // Assumes at least one zone exists. With none, selected stays null and the calls
                // below dereference it.
                selected = temp;
            }

            ServerItem.Init(selected);
            // Besides showing the zone, SetServerItem saves it, points the socket at its IP and
            // port, and toggles the server panel once.
            Instance.SetServerItem(selected);


            mSelectedGameZone = selected;

            // Tells PrepareNode that the server list is ready.
            MonoSingleton<PrepareNode>.Instance.GameInited = true;
        }

        public void ShowComic()
        {
            // Loaded from Resources at a fixed path and parented to this layer at 60 times scale.
            mComic = GameObject.Instantiate(Resources.Load("Prefabs/Comic/LoginComic")) as GameObject;

            mComic.transform.parent = this.transform;
            mComic.transform.localPosition = Vector3.zero;
            mComic.transform.localScale = Vector3.one * 60f;

            ComicMask.SetActive(true);
            // The mask and skip button become children of the comic, so they draw together with it
            // and are destroyed along with it.
            ComicMask.transform.parent = mComic.transform;

			ComicSkipButton.SetActive (true);
			ComicSkipButton.transform.parent = mComic.transform;

            NickNamePage.SetActive(false);

            // Reports tutorial step 0 as the comic starts.
            TutorialManager.Instance.SendTutorialStep(0);
        }

        /// <summary>
        /// Sorts the nickname table by a substring of each entry's Key. Keys containing
        /// _SecondName_ go to one pool, keys containing _FirstName_ go to the other, and all other
        /// entries are dropped. Clearing first keeps repeated calls from duplicating entries.
        /// </summary>
        public void InitRandomNickNames()
        {
            mRandomSecondNames.Clear();
            mRandomFirstNames.Clear();

            ValueVector allNickName = Global.g_DataManager().GetRandomNickName();

            foreach (Value v in allNickName)
            {
                if (v.AsValueMap()["Key"].AsString().Contains("_SecondName_"))
                {
                    mRandomSecondNames.Add(v.AsValueMap());
                }
                else if (v.AsValueMap()["Key"].AsString().Contains("_FirstName_"))
                {
                    mRandomFirstNames.Add(v.AsValueMap());
                }
            }
        }

        /// <summary>
        /// Joins one random CHS value from the second-name pool with one from the first-name pool.
        /// The integer Random.Range excludes its upper bound, which keeps indices in range, but
        /// both pools need at least one entry.
        /// </summary>
        string GetRandomNickName()
        {
            string result = string.Empty;

            int randomIndexFirstName = UnityEngine.Random.Range(0, mRandomSecondNames.Count);
            int randomIndexSecondName = UnityEngine.Random.Range(0, mRandomFirstNames.Count);

            result = mRandomSecondNames[randomIndexFirstName]["CHS"].AsString() + mRandomFirstNames[randomIndexSecondName]["CHS"].AsString();

            return result;
        }

        /// <summary>
        /// Each listed state turns on exactly one of these panels. SOCKET_CONNECT and CHECK_ERATING
        /// both show the connecting label, and any other state hides all five panels.
        /// </summary>
        public void RefreshWithPrepareState(PrepareLayerState state)
        {
            InitText.gameObject.SetActive(state == PrepareLayerState.INTRO_LAYER_STATE_START_GAME_INIT ? true : false);
            StartGamePage.SetActive(state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START ? true : false);
            ConnectingText.gameObject.SetActive(state == PrepareLayerState.INTRO_LAYER_STATE_SOCKET_CONNECT || state == PrepareLayerState.INTRO_LAYER_STATE_CHECK_ERATING ? true : false);
            NickNamePage.SetActive(state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_NICKNAME ? true : false);
            UpdatingProgress.SetActive(state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_UPDATE ? true : false);
        }

        /// <summary>
        /// Reverses the lock that ConfirmNickNameClick applies. It also clears PrepareNode.NickName
        /// so the rejected name is not treated as submitted.
        /// </summary>
        public void NickNameInvaild()
        {
            NickNameError.gameObject.SetActive(true);

            NickNameConfirmButton.GetComponent<Button>().interactable = true;
            NickNameRandomButton.GetComponent<Button>().interactable = true;
            NickNameInput.interactable = true;

            MonoSingleton<PrepareNode>.Instance.NickName = null;
        }

        /// <summary>
        /// Runs a plain substring search for every listed word and stops at the first hit. The
        /// length check just skips words longer than the name, since those cannot match.
        /// </summary>
        private bool HaveSensitiveWordInNickName()
        {
            ValueVector sensitiveWordList = Global.g_DataManager().GetSensitiveWordList();
            string strNickName = NickNameInput.text;
            int nickNameLength = strNickName.Length;
            Debug.Log("SensitiveWords Count = " + sensitiveWordList.Count);

            for (int i = 0; i < sensitiveWordList.Count; i++)
            {
                string tempWord = sensitiveWordList[i].AsString();

                if (nickNameLength >= tempWord.Length)
                {
                    if (strNickName.Contains(tempWord))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public void ShowNickNamePage()
        {
            // Goes through the shared state switch, so every other login panel is hidden as well.
            Instance.RefreshWithPrepareState(PrepareLayerState.INTRO_LAYER_STATE_WAIT_NICKNAME);
        }

        // ---- UI OnClick function start ---- 

        public void AccountButtonClick()
        {
            // A player with an account set opens the user centre; a player without one starts
            // login.
            Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

            if (IxleLiaManager.Instance.IsAccountSet())
            {
                IxleLiaManager.Instance.UserCenter();
            }
            else
            {
                IxleLiaManager.Instance.Login();
            }
        }

        /// <summary>
        /// Without an account this only starts login. With one, a full server stops with a dialog.
        /// A maintenance server continues only if the BackDoor branch sets isBackDoor. In every
        /// other case GameStartClicked is set for PrepareNode to act on.
        /// </summary>
        public void StartGameButtonClick()
        {
            if (IxleLiaManager.Instance.IsAccountSet())
            {
                Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);

                if (mSelectedGameZone != null && mSelectedGameZone.Status == SERVER_STATUS.FULL)
                {
                    SimpleDialog.ShowSimpleDialog("服务器已满");
                    return;
                }
                else if (mSelectedGameZone != null && mSelectedGameZone.Status == SERVER_STATUS.STOP)
                {
                    bool isBackDoor = false;

                    //如果是维护区则检查BackDoor
                    string backDoorPath = UnityEngine.Application.persistentDataPath + "/BackDoor";

                    // Reads up to the first 100 bytes of the file and decodes them as UTF-8 into
                    // the character buffer.
                    if (File.Exists(backDoorPath))
                    {
                        byte[] buffer = new byte[100];
                        char[] charBuffer = new char[1000];
                        string backDoorPass = string.Empty;

                        FileStream fs = new FileStream(backDoorPath, FileMode.Open);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        fs.Read(buffer, 0, 100);

                        System.Text.Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
                        decoder.GetChars(buffer, 0, buffer.Length, charBuffer, 0);

                        backDoorPass = new string(charBuffer);
                        fs.Close();

                        Debug.Log("BackDoor file read");

                        if (backDoorPass != null && backDoorPass.Length > 0)
                        {
                            ValueMap sendData = new ValueMap();
                            sendData["pass_word"] = new Value(string.Empty);
                            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_GATE_CHECK_BACK_DOOR_PASS_WORD, sendData);

                            // Flags backdoor entry for PrepareNode and lets control fall through
                            // to set GameStartClicked below.
                            MonoSingleton<PrepareNode>.Instance.IsBackDoorEnter = true;
                            isBackDoor = true;
                        }
                    }

                    if (!isBackDoor)
                    {
                        SimpleDialog.ShowSimpleDialog("服务器正在维护");
                        return;
                    }
                }

                MonoSingleton<PrepareNode>.Instance.GameStartClicked = true;
            }
            else
            {
                IxleLiaManager.Instance.Login();
            }
        }

        public void RandomNickNameClick()
        {
            // Only fills the input field. Nothing is submitted until ConfirmNickNameClick runs.
            NickNameInput.text = GetRandomNickName();
        }

        public void ConfirmNickNameClick()
        {
            // Empty input is ignored without showing any error.
            if (NickNameInput.text != string.Empty)
            {

                if (HaveSensitiveWordInNickName())
                {
                    // Clears the offending text before NickNameInvaild shows the error.
                    NickNameInput.text = string.Empty;
                    NickNameInvaild();
                }
                else
                {
                    NickNameError.gameObject.SetActive(false);

                    // Locks the input and both buttons while the name is pending. NickNameInvaild
                    // unlocks them if the name is later rejected.
                    NickNameConfirmButton.GetComponent<Button>().interactable = false;
                    NickNameRandomButton.GetComponent<Button>().interactable = false;
                    NickNameInput.interactable = false;

                    MonoSingleton<PrepareNode>.Instance.NickName = NickNameInput.text;
                }
            }
        }

        public void ComicMaskClick()
        {
            // PrepareNode polls this flag to move past the comic.
            MonoSingleton<PrepareNode>.Instance.ComicOverOrSkipped = true;
        }

        public void RefreshWhenAssetBundleUpdated()
        {

        }
        // ---- UI OnClick function end ---- 





        //UI functions

        public void ToggleServerPanel()
        {
            // If the animator is still disabled, the first toggle only enables it and returns
            // without touching isHide. Each later toggle flips the isHide parameter.
            mIsServerPanelOpen = !mIsServerPanelOpen;

            if (!mServerListAnimator.enabled)
            {
                mServerListAnimator.enabled = true;
                return;
            }

            if (mServerListAnimator.GetBool("isHide"))
            {
                mServerListAnimator.SetBool("isHide", false);
            }
            else
            {
                mServerListAnimator.SetBool("isHide", true);
            }
        }

        /// <summary>
        /// Saves the zone number as lastPlayServerNum so InitServerList can restore it next time.
        /// It also routes the socket to the zone's address and passes its lkServerId to
        /// IxleLiaManager.
        /// </summary>
        public void SetServerItem(GameZoneInfo zone)
        {
            ServerItem.Init(zone);
            mSelectedGameZone = zone;

            IxleLiaManager.Instance.LKServerID = zone.lkServerId;

            Singleton<ClientSocket>.getInstance().SetGameServer(zone.IP, zone.Port);

            Global.g_LocalDataManager().gameData.lastPlayServerNum = zone.Number;
            Global.g_LocalDataManager().Save();

            // Toggles the panel on every call, including the call made from InitServerList.
            ToggleServerPanel();

            Debug.Log("zone IP = " + zone.IP + "\nPort = " + zone.Port + "\nLKServerID = " + zone.lkServerId);
        }
    }
}
