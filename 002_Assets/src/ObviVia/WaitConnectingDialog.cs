/*
 * Overlay that reconnects to the game server, and logs in again when needed, while animating dots
 * after its label. Each frame, Update drives a three-step state machine: start the server
 * connection, wait for the socket and send the login, then wait for the login reply. The dialog
 * destroys its parent and restores time scale when no login is needed or the login succeeds. Once
 * 60 unscaled seconds have passed since Start, it asks for the network failure dialog.
 * ShowWaitConnectingDialog creates or reactivates the instance tracked in Instance and resets it
 * to the first step.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using pb;

namespace ObviVia
{
    /// <summary>
    /// Wait connecting dialog.
    /// 开始连接=》正在连接上Socket=》正在登陆游戏服务器
    /// </summary>
    public class WaitConnectingDialog : MonoBehaviour
    {
        /// <summary>
        /// 等待连接提示
        /// </summary>
        public Text Label;

        /// <summary>
        /// 用于显示静态引用
        /// </summary>
        public static WaitConnectingDialog Instance = null;

        /// <summary>
        /// 初始化文本
        /// </summary>
        private string mInitText = string.Empty;

        /// <summary>
        /// 上次语句后增加点的时间
        /// </summary>
        private float mLastDotTime;

        /// <summary>
        /// 点时间
        /// </summary>
        private float mDotTime = 0.5f;

        /// <summary>
        /// 开始等待时间
        /// </summary>
        private float mStartTime;

        /// <summary>
        /// 点文本
        /// </summary>
        private string mDotString = string.Empty;

        /// <summary>
        /// 超时限制
        /// </summary>
        private float mTimeoutLimit = 60;

        /// <summary>
        /// 重连状态
        /// </summary>
        private WaitConnectState mState = WaitConnectState.ConnectingSocket;


        /// <summary>
        /// 初始化逻辑
        /// </summary>
        private void Awake()
        {
            // Set in Awake so that ShowWaitConnectingDialog can use Instance as soon as
            // Instantiate returns.
            Instance = this;
        }

        /// <summary>
        /// 销毁逻辑
        /// </summary>
        private void OnDestory()
        {
            Instance = null;
        }

        /// <summary>
        /// 初始化逻辑
        /// </summary>
        void Start()
        {
            // The label's initial text is the base that the dots are appended to.
            mInitText = Label.text;
            this.mLastDotTime = Time.time;
            // Unscaled time is used because ShowWaitConnectingDialog may set timeScale to 0.
            this.mStartTime = Time.unscaledTime;
            // Overrides the field's initial ConnectingSocket value, so every shown dialog begins
            // by starting the connection.
            this.mState = WaitConnectState.ConnectStart;
        }

        /// <summary>
        /// 刷新逻辑
        /// </summary>
        void Update()
        {
            UpdateDotString();
            Label.text = mInitText + mDotString;
            Reconnect();

            // The timeout counts from Start and is not restarted by Reset.
            if ((Time.unscaledTime - mStartTime) >= mTimeoutLimit)
            {
                NetWorkFailConfirmDialog.ShowNetWorkFailDialog(null);
            }
        }

        private void Reconnect()
        {
            Debug.Log ("mState = " + mState.ToString ());
            switch (mState)
            {
                case WaitConnectState.ConnectStart:
                    // Runs on every frame spent in this step. If TryStartGameServer returns false,
                    // the step is tried again on the next frame.
                    Global.g_NetManager().ResetLastHeartResponseTime();
                    if (Singleton<ClientSocket>.getInstance().TryStartGameServer())
                    {
                        mState = WaitConnectState.ConnectingSocket;
                    }
                    break;

                case WaitConnectState.ConnectingSocket:
                
                    // Both checks must pass; until they do, the state stays ConnectingSocket.
                    if (Singleton<ClientSocket>.getInstance().isConnect() && Singleton<NetManager>.getInstance().ConnectSocket())
                    {
                        // When no re-login is needed, the reconnected socket is enough and the
                        // dialog closes.
                        if (MonoSingleton<PrepareNode>.Instance.NeedAutoReLogin())
                        {
                            try
                            {
                                ValueMap send_vm = new ValueMap();
                                // The login values come from the locally stored game data.
                                send_vm["userid"] = Singleton<LocalDataManager>.getInstance().gameData.userID;
                                send_vm["password"] = Singleton<LocalDataManager>.getInstance().gameData.password;
                                send_vm["client_type"] = (int)IxleLiaClientType.Android;
                                send_vm["machine_code"] = NetManager.GetPhysicalAddress();
                                Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_LOGIN, send_vm);
                                mState = WaitConnectState.Logining;
                            }
                            catch (Exception e) 
                            {
                                // Any exception while building or sending the login goes back to
                                // ConnectStart through Reset, which also closes the socket.
                                Debug.Log("e = " + e.ToString());
                                Reset();
                            }
                        }
                        else
                        {
                            SelfDestroy();
                        }
                    }
                    break;
                
                case WaitConnectState.Logining:
                    // Waits frame by frame until a CMD_LOGIN reply is queued.
                    if (Singleton<NetManager>.getInstance().newMessage(PROTOCOL.CMD_LOGIN))
                    {
                        ValueMap received_value = Singleton<NetManager>.getInstance().receiveMessage(PROTOCOL.CMD_LOGIN);
                        STATUSCODE code = (STATUSCODE)received_value["status_code"].AsInt();
                        // On the account-error and forbidden-login codes a login dialog is shown,
                        // and this dialog stays in the Logining state.
                        if (code == STATUSCODE.E_ACCOUNT_ERROR)
                        {
                            LoginDialog.ShowLoginDialog("账号或密码不正确\n请重新登录", true);
                        }
                        else if (code == STATUSCODE.E_RORBID_LOGIN)
                        {
                            LoginDialog.ShowLoginDialog("账号异常\n请联系客服人员协助解决", true);
                        }
                        else
                        {
                            // Any other status counts as success: a platform message is sent
                            // before the dialog closes.
                            ValueMap map = new ValueMap();
                            map["platform"] = (int)PLATFORM.IOS;
                            map["platform"] = (int)PLATFORM.IOS;
                            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_PLATFORM, map);
                            if (Global.g_UIScene() != null) //在进入游戏主场景的情况下登陆
                            {
                                MonoSingleton<PrepareNode>.Instance.State = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING;
                                MonoSingleton<PrepareNode>.Instance.IsMatching = false;
                            }

                            SelfDestroy();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 更新点文本
        /// </summary>
        private void UpdateDotString()
        {
            // With mDotTime at 0.5 s the suffix cycles "", ".", "..", "...", then back to "", so a
            // full cycle takes 2 s.
            if ((Time.unscaledTime - mLastDotTime) >= mDotTime)
            {
                mLastDotTime = Time.unscaledTime;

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

        /// <summary>
        /// 重置窗体状态
        /// </summary>
        public void Reset()
        {
            // Returns to the first step; closing the socket means the next TryStartGameServer
            // begins from a closed socket.
            mState = WaitConnectState.ConnectStart;
            Singleton<ClientSocket>.getInstance().CloseSocket();
        }

        /// <summary>
        /// 销毁自己
        /// </summary>
        public void SelfDestroy()
        {
            // Undoes the pause that ShowWaitConnectingDialog applies when no UI scene exists.
            Time.timeScale = 1.0f;

            // Destroys the root of the instantiated layer, which removes this component with it.
            GameObject.Destroy(transform.parent.gameObject);
        }

        /// <summary>
        /// 显示连接框
        /// </summary>
        public static void ShowWaitConnectingDialog()
        {
            if (Global.g_UIScene() == null)
            {
                Time.timeScale = 0;  //暂停游戏显示友好提示框
            }
            
            // With no instance, a new layer is loaded from Resources; an inactive existing one is
            // reactivated rather than duplicated.
            if (WaitConnectingDialog.Instance == null)
            {
                UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/WaitConnectingLayer"));
            }
            else if (!WaitConnectingDialog.Instance.transform.parent.gameObject.activeSelf)
            {
                WaitConnectingDialog.Instance.transform.parent.gameObject.SetActive(true);
            }

            // Runs for both new and existing instances, so a dialog that is already connecting
            // restarts at ConnectStart with its socket closed.
            WaitConnectingDialog.Instance.Reset();
        }
    }
}
