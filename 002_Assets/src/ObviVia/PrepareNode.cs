/*
 * Moves the client from first launch to the matchmaking screen using a state machine that is
 * polled once per frame and lives in a single persistent component. Each Update call runs at most
 * one branch, chosen by _state. A branch either sends a request and moves to a waiting state, or
 * checks NetManager with newMessage, takes the reply with receiveMessage and advances. The path
 * runs through the gate connection and zone list, the version and asset-bundle update, the
 * e-rating check, login or registration, then a strict chain of data requests whose replies land
 * in PlayerManager, and finally tutorial or UIScene loading and matching. Other components steer
 * it only through the public flags, which the waiting states poll every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace ObviVia
{
    /// <summary>
    /// Reached through MonoSingleton&lt;PrepareNode&gt;.Instance. Update itself writes
    /// IsERatingCheckComplete through that instance, so every caller shares the flags below.
    /// </summary>
    public class PrepareNode : MonoSingleton<PrepareNode>
    {
        public PrepareNode()
        {
        }
        
        /// <summary>
        /// Set from outside. WAIT_GAME_INIT stays put until this is true and then moves to
        /// CHECK_VERSION. ResetToInitState clears it.
        /// </summary>
        private bool _gameInited = false;
        public bool GameInited
        {
            get
            {
                return _gameInited;
            }
            set
            {
                _gameInited = value;
            }
        }
        
        /// <summary>
        /// Polled in WAIT_GAME_START, which takes the back-door or game-server path once it is
        /// true. It is cleared again on a negative back-door reply, so the player has to click
        /// again, and by ResetToInitState.
        /// </summary>
        private bool _gameStartClicked = false;
        public bool GameStartClicked
        {
            get
            {
                return _gameStartClicked;
            }
            set
            {
                _gameStartClicked = value;
            }
        }
        
        /// <summary>
        /// Null until a nickname is supplied. WAIT_NICKNAME sends CMD_REGISTER as soon as it is
        /// neither null nor empty. After a successful registration it is copied into local game
        /// data and set back to null.
        /// </summary>
        private string _nickName = null;
        public string NickName
        {
            get
            {
                return _nickName;
            }
            set
            {
                _nickName = value;
            }
        }
        
        /// <summary>
        /// True when an existing local account logs in. False for a new account, and false whenever
        /// the comic is shown after the tutorial step list arrives. READY_LEAVE_LOGIN_SCENE will
        /// not load the tutorial scene until this is true again, so whatever ends the comic has to
        /// set it through ComicOverOrSkipped.
        /// </summary>
        private bool _comicOverOrSkipped = false;
        public bool ComicOverOrSkipped
        {
            get
            {
                return _comicOverOrSkipped;
            }
            set
            {
                _comicOverOrSkipped = value;
            }
        }
        
        /// <summary>
        /// Current step of the state machine. Start sets it to START_GAME_INIT. The ordering checks
        /// at the end of Update and NeedAutoReLogin compare its underlying enum value, so
        /// reordering PrepareLayerState changes which states get socket checks, heartbeats and auto
        /// re-login.
        /// </summary>
        private PrepareLayerState _state;
        public PrepareLayerState State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
        
        /// <summary>
        /// Set true right after AssetBundleManager.CheckUpdate is started. WAIT_UPDATE waits until
        /// it is false again. That has to happen through the IsUpdating setter, because
        /// UpdatingFinish only runs after it is already false.
        /// </summary>
        private bool _isUpdating = false;
        public bool IsUpdating
        {
            get
            {
                return _isUpdating;
            }
            set
            {
                _isUpdating = value;
            }
        }
        
        /// <summary>
        /// Cleared just before UIScene is loaded and polled in WAITING_LOADING_UI_SCENE. This class
        /// never sets it true, so that state advances only when IsUISceneCreated is set elsewhere.
        /// </summary>
        private bool m_isUISceneCreated = false;
        public bool IsUISceneCreated
        {
            get
            {
                return m_isUISceneCreated;
            }
            set
            {
                m_isUISceneCreated = value;
            }
        }
        
        /// <summary>
        /// Matching request flag. In WAIT_MATCHING, a true value sends the team or solo matching
        /// request. In WAIT_MATCHING_NOTIFY, a false value counts as a cancel: it sends the cancel
        /// message and returns to WAIT_MATCHING.
        /// </summary>
        private bool m_matching = false;
        public bool IsMatching
        {
            get
            {
                return m_matching;
            }
            set
            {
                m_matching = value;
            }
        }
        
        /// <summary>
        /// Sent as matching_num with the matching request and compared with the player's own
        /// matching_num in NOTIFY_MATCHING_OK. A reply carrying a different number is dropped, so
        /// this must hold the right value before IsMatching is turned on.
        /// </summary>
        private int _currentMatchingID;
        public int CurrentMatchingID
        {
            get
            {
                return _currentMatchingID;
            }
            set
            {
                _currentMatchingID = value;
            }
        }
        
        /// <summary>
        /// Fixed version string. CHECK_VERSION compares it against the local versionID, and
        /// UpdatingFinish writes it into local game data after the asset update.
        /// </summary>
        private string versionFromServer = "0.1.1";
        
        /// <summary>
        /// True only when no local account data was found. It forces the comic to be shown once the
        /// tutorial step list arrives.
        /// </summary>
        private bool mNewAccount = false;
        /// <summary>
        /// Gate for WAIT_LOAD_LOCAL_ACCOUNT. On desktop platforms START_GAME_INIT sets it at once;
        /// elsewhere any CMD_ERATING_CHECK reply sets it.
        /// </summary>
        private bool mERatingCheckComplete = false;
        /// <summary>
        /// Set true by an e-rating result of 1 and false by the -1413 result. WAIT_ACTIVE_ACCOUNT
        /// loops back to CHECK_ERATING once it is set true again through IsActiveCodeInput.
        /// </summary>
        private bool mActiveCodeInput = false;
        
        public bool IsERatingCheckComplete
        {
            get
            {
                return mERatingCheckComplete;
            }
            set
            {
                mERatingCheckComplete = value;
            }
        }
        
        public bool IsActiveCodeInput
        {
            get
            {
                return mActiveCodeInput;
            }
            set
            {
                mActiveCodeInput = value;
            }
        }
        
        /// <summary>
        /// True by default and cleared only for the OSX and Windows players and editors. It decides
        /// whether the e-rating request is sent, what use_erating_login says in CMD_REGISTER, and
        /// whether IxleLiaManager.EnterGame is called before leaving the login scene.
        /// </summary>
        private bool mNeedCheckErating = true;
        /// <summary>
        /// Cleared when either the tutorial scene or UIScene is loaded. WAIT_SIGNLIST loads UIScene
        /// only while this is true, so a later pass through that state keeps the current scene and
        /// just waits for IsUISceneCreated.
        /// </summary>
        private bool mIsFirstTimeIntoGame = true;
        /// <summary>
        /// Sends WAIT_GAME_START to WAIT_BACK_DOOR instead of the game-server connection. It is
        /// cleared as soon as the CMD_GATE_CHECK_BACK_DOOR_PASS_WORD reply arrives, whatever the
        /// reply says.
        /// </summary>
        private bool mIsBackDoorEnter = false;
		private string mActiveCode = null;
        public bool IsFirstTimeIntoGame
        {
            get
            {
                return mIsFirstTimeIntoGame;
            }
            set
            {
                mIsFirstTimeIntoGame = value;
            }
        }
        public bool IsBackDoorEnter
        {
            get
            {
                return mIsBackDoorEnter;
            }
            set
            {
                mIsBackDoorEnter = value;
            }
        }
        public string ActiveCode
        {
            get
            {
                return mActiveCode;
            }
            set
            {
                mActiveCode = value;
            }
        }
        
        /// <summary>
        /// Runs once when Unity starts the component. DontDestroyOnLoad keeps this object and all
        /// its flags alive across the LoginScene, tutorial and UIScene loads, so later states keep
        /// polling after scene changes.
        /// </summary>
        void Start() 
        {
            gameObject.name = "PrepareNode";
            DontDestroyOnLoad(gameObject);
            _state = PrepareLayerState.INTRO_LAYER_STATE_START_GAME_INIT;
        }

        // Update is called once per frame
        void Update() 
        {
            // START_GAME_INIT does nothing until LoginScene.Instance exists, because the steps
            // below call into LogingLayer before starting the gate connection.
            if(_state == PrepareLayerState.INTRO_LAYER_STATE_START_GAME_INIT)
            {
                if(LoginScene.Instance != null)
                {
                    LogingLayer.Instance.RefreshWithPrepareState(_state);
                    
                    Debug.Log(Application.platform.ToString());
                    // Skipping the check here also sets mERatingCheckComplete. That lets
                    // WAIT_CHECK_ERATING and WAIT_LOAD_LOCAL_ACCOUNT pass later without any server
                    // reply.
                    if(Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor ||
                        Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        // desktop platforms. e-rating is not checked there.
                        mNeedCheckErating = false;
                        mERatingCheckComplete = true;
                        IxleLiaManager.Instance.SetAccountSet();
                    }
                    // The heartbeat-response time is reset before each socket start. The same pair
                    // of calls comes before every game-server connection below.
                    Global.g_NetManager().ResetLastHeartResponseTime();
                    Singleton<ClientSocket>.getInstance().TryStartGateServer();
                    // Leaves START_GAME_INIT in the same frame, so the gate start is attempted
                    // once per pass.
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GATE_SOCKET;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GATE_SOCKET)
            {
                // The && short-circuits, so ConnectSocket is called only after IsSocketStart is
                // true. The zone list request carries Global.GameVersion as ver.
                if(Singleton<ClientSocket>.getInstance().IsSocketStart
                   && Singleton<NetManager>.getInstance().ConnectSocket())
                {
                    ValueMap vm = new ValueMap();
                    vm["ver"] = new Value(Global.GameVersion);
                    Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_GATE_GAME_ZONE_LIST, vm);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_ZONE_LIST;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_ZONE_LIST)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_GATE_GAME_ZONE_LIST))
                {
                    // Zone infos are cleared first, so a repeated zone-list reply replaces the
                    // list instead of appending to it.
                    Global.g_NetManager().ClearZoneInfos();
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_GATE_GAME_ZONE_LIST);
                    // Each game_zone entry becomes one GameZoneInfo holding number, name, status
                    // cast to SERVER_STATUS, ip, port and serverid.
                    ValueVector zoneList = vm["game_zone"].AsValueVector();
                    string zoneNumber = string.Empty;
                    string zoneName = string.Empty;
                    pb.SERVER_STATUS status = pb.SERVER_STATUS.STOP;
                    string ip = string.Empty;
                    int port = 0;
                    string serverId = string.Empty;
                    foreach(Value data in zoneList)
                    {
                        zoneNumber = data.AsValueMap()["number"].AsString();
                        zoneName = data.AsValueMap()["name"].AsString();
                        status = (pb.SERVER_STATUS)data.AsValueMap()["status"].AsInt();
                        ip = data.AsValueMap()["ip"].AsString();
                        port = data.AsValueMap()["port"].AsInt();
                        serverId = data.AsValueMap()["serverid"].AsString();
                        Debug.Log("Zone : Number = " + zoneNumber + "  name = " + zoneName + "  state = " + status + "  ip = " + ip + "  port = " + port);
                        GameZoneInfo zoneInfo = new GameZoneInfo();
                        zoneInfo.Number = zoneNumber;
                        zoneInfo.Name = zoneName;
                        zoneInfo.Status = status;
                        zoneInfo.IP = ip;
                        zoneInfo.Port = port;
                        zoneInfo.lkServerId = serverId;
                        Global.g_NetManager().AddZoneInfo(zoneInfo);

                    }

                    // When need_upgrade is set, an upgrade dialog is shown and the method returns
                    // with the state unchanged. The reply has already been taken, so this state
                    // then waits for another zone-list message, and the resource URL and server
                    // list stay unset.
                    bool needUpdate = vm["need_upgrade"].AsBool();
                    Debug.Log("needUpdate = " + needUpdate);
                    if(needUpdate)
                    {
                        AppUpgradeDialog.ShowAppUpgradeDialog("检测到版本更新\n请前往商城下载最新版客户端");
                        return;
                    }
                    // resource_url becomes the asset-bundle server address before the server list
                    // is built and before CheckUpdate starts in SOCKET_CONNECT.
                    string resourceUrl = vm["resource_url"].AsString();
                    Debug.Log("resource_url = " + resourceUrl);
                    AssetBundleManager.SERVER_RES_URL = resourceUrl;
                    // InitServerList runs after AddZoneInfo has filled NetManager, so it sees this
                    // reply's zones.
                    LogingLayer.Instance.InitServerList();
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_INIT;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_INIT)
            {
                if(_gameInited)
                {
                    _state = PrepareLayerState.INTRO_LAYER_STATE_CHECK_VERSION;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_CHECK_VERSION)
            {
                // Only the major and minor parts are compared. For example, server 0.1.1 against
                // local 0.1.7 passes to GAME_START. Against local 0.2.0, the local versionID is
                // replaced with Global.GameVersion and the method returns, so the comparison
                // repeats next frame with that value.
                Debug.Log("Server Version = " + versionFromServer + "  Local Version = " + Global.g_LocalDataManager().gameData.versionID);
                string[] info1 = versionFromServer.Split('.');
                string localVersion = Global.g_LocalDataManager().gameData.versionID;
                string[] info2 = localVersion.Split('.');
                if(info1.Length != 3 || info2.Length != 3)
                {
                    Debug.LogError("Invalid Version ID!");
                }
                if (info1[0] != info2[0] || info1[1] != info2[1])
                {
                    Global.g_LocalDataManager().gameData.versionID = Global.GameVersion;
                    // version update
                    return;
                }
                _state = PrepareLayerState.INTRO_LAYER_STATE_GAME_START;
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_GAME_START)
            {
                // The state is switched before RefreshWithPrepareState so the layer shows the
                // waiting state. Because GAME_START is left in the same frame,
                // IxleLiaManager.Login runs once per pass.
                _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START;
                LogingLayer.Instance.RefreshWithPrepareState(_state);
                // check account status
                IxleLiaManager.Instance.Login();
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START)
            {
                // Nothing happens here until GameStartClicked is set. A back-door entry first
                // waits for the gate's password reply, while the normal path switches sockets
                // right away.
                if(_gameStartClicked)
                {
                    if(mIsBackDoorEnter) {
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_BACK_DOOR;
                    }
                    else {
                        // The gate socket is closed before the game-server connection starts.
                        // SOCKET_CONNECT then waits on the new socket.
                        Singleton<ClientSocket>.getInstance().CloseSocket();
                        _state = PrepareLayerState.INTRO_LAYER_STATE_SOCKET_CONNECT;
                        LogingLayer.Instance.RefreshWithPrepareState(_state);
                        Global.g_NetManager().ResetLastHeartResponseTime();
                        Singleton<ClientSocket>.getInstance().TryStartGameServer();
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_BACK_DOOR)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_GATE_CHECK_BACK_DOOR_PASS_WORD))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_GATE_CHECK_BACK_DOOR_PASS_WORD);
                    // An ok reply continues exactly like the normal path. Any other reply shows a
                    // maintenance dialog and returns to WAIT_GAME_START with the click cleared.
                    bool success = vm["ok"].AsBool();
                    if(success) {
                        Singleton<ClientSocket>.getInstance().CloseSocket();
                        _state = PrepareLayerState.INTRO_LAYER_STATE_SOCKET_CONNECT;
                        LogingLayer.Instance.RefreshWithPrepareState(_state);
                        Global.g_NetManager().ResetLastHeartResponseTime();
                        Singleton<ClientSocket>.getInstance().TryStartGameServer();
                        mIsBackDoorEnter = false;
                    }
                    else {
                        SimpleDialog.ShowSimpleDialog("服务器正在维护");
                        mIsBackDoorEnter = false;
                        _gameStartClicked = false;
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START;
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_SOCKET_CONNECT)
            {
                if(Singleton<ClientSocket>.getInstance().IsSocketStart
                   && Singleton<NetManager>.getInstance().ConnectSocket())
                {
                    // The asset-bundle update starts only after the game socket is connected.
                    // CHECK_UPDATE then passes straight on to WAIT_UPDATE in the next frame.
                    MonoSingleton<AssetBundleManager>.Instance.CheckUpdate();
                    _isUpdating = true;
                    _state = PrepareLayerState.INTRO_LAYER_STATE_CHECK_UPDATE;
                }                
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_CHECK_UPDATE)
            {
                _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_UPDATE;
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_UPDATE)
            {
                if(!_isUpdating)
                {
                    // Everything below runs once per update, after it finishes. UpdatingFinish
                    // stores the version, then config files, random nicknames and localization are
                    // loaded and the login layer is refreshed.
                    UpdatingFinish();
                    Global.g_DataManager().loadDefaultConfigFiles();
                    LogingLayer.Instance.InitRandomNickNames();
                    LoginScene.Instance.InitLocalizationManager();
                    if(LogingLayer.Instance != null)
                    {
                       LogingLayer.Instance.RefreshWhenAssetBundleUpdated();
                    }
                    _state = PrepareLayerState.INTRO_LAYER_STATE_CHECK_ERATING;
                    LogingLayer.Instance.RefreshWithPrepareState(_state);
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_CHECK_ERATING)
            {
                // CHECK_ERATING moves on whether or not a request was sent. WAIT_ACTIVE_ACCOUNT
                // also re-enters it, which sends a fresh e-rating request.
                if(mNeedCheckErating)
                {
                    IxleLiaManager.Instance.ERatingCheck();
                }
                _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_CHECK_ERATING;
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_CHECK_ERATING)
            {
                if(!mNeedCheckErating)
                {
                    // e-rating checking is not needed on desktop platforms.
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOAD_LOCAL_ACCOUNT;
                }
                // A pending reply is still read here in the same frame, even on the desktop path
                // that has just switched state.
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_ERATING_CHECK))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_ERATING_CHECK);
                    int eRatingResult = vm["erating_code"].AsInt();
                    // EratingID and EratingAccount are kept on IxleLiaManager and are sent again
                    // later in CMD_REGISTER.
                    IxleLiaManager.Instance.EratingID = vm["erating_id"].AsInt();
                    IxleLiaManager.Instance.EratingAccount = vm["erating_account"].AsString();
                    string eRatingNickName = vm["erating_nickname"].AsString();
                    
                    bool hasBindAccount = vm["has_bind_account"].AsBool();
                    // userId stays 0 and the password stays empty when the reply has no bound
                    // account.
                    int userId = 0;
                    string password = string.Empty;
                    if(hasBindAccount)
                    {
                        userId = vm["userid"].AsInt();
                        password = vm["passowrd"].AsString();
                    }
                    // Stored game data is reset whenever its userID differs from the incoming one.
                    // For example, stored 1234 against an unbound reply resets it and leaves
                    // userID 0 before the account lookup.
                    if(Global.g_LocalDataManager().gameData.userID != userId)
                    {
                        Global.g_LocalDataManager().gameData.ResetGameData();
                    }
                    Global.g_LocalDataManager().gameData.userID = userId;
                    Global.g_LocalDataManager().gameData.password = password;
                    
                    
                    // Marked complete for every reply, but only results 1 and -1413 change the
                    // state. Any other code leaves this state waiting for another
                    // CMD_ERATING_CHECK reply.
                    MonoSingleton<PrepareNode>.Instance.IsERatingCheckComplete = true;
                    Debug.Log("E-Rating Check Result:\nE-Rating Code = " + eRatingResult
                        + "\nE-Rating ID = " + IxleLiaManager.Instance.EratingID
                        + "\nE-Rating Account = " + IxleLiaManager.Instance.EratingAccount 
                        + "\nE-Rating Nick Name = " + eRatingNickName 
                        + "\nE-Rating Bind = " + hasBindAccount
                        + "\nUser ID = " + userId);
                    
                    if(eRatingResult == 1)
                    {
                        // erating success
                        IsActiveCodeInput = true;
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOAD_LOCAL_ACCOUNT;
                    }
                    else if(eRatingResult == -1413)
                    {
                        // need active, show active code confirm dialog
                        IsActiveCodeInput = false;
                        ActiveCodeConfirmDialog.ShowActiveCodeConfirmDialog();
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_ACTIVE_ACCOUNT;
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_ACTIVE_ACCOUNT)
            {
                // Waits for IsActiveCodeInput to be set true from outside and then sends the
                // e-rating check again.
                if(IsActiveCodeInput)
                {
                    _state = PrepareLayerState.INTRO_LAYER_STATE_CHECK_ERATING;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOAD_LOCAL_ACCOUNT) 
            {
                if(mERatingCheckComplete)
                {
                    Debug.Log("hasLocalData = " + Global.g_LocalDataManager().hasLocalData());
                    // With local data, the stored userid and password are sent in CMD_LOGIN along
                    // with the Android client type and the machine code from
                    // NetManager.GetPhysicalAddress. Without it, the nickname page opens and
                    // registration follows.
                    if(Global.g_LocalDataManager().hasLocalData())
                    {
                        mNewAccount = false;
                        _comicOverOrSkipped = true;
                        ValueMap vm = new ValueMap();
                        vm["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
                        vm["password"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.password);
                        vm["client_type"] = new Value((int)IxleLiaClientType.Android);
                        vm["machine_code"] = new Value(NetManager.GetPhysicalAddress());
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_LOGIN, vm);
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOGIN;
                    }
                    else
                    {
                        mNewAccount = true;
                        _comicOverOrSkipped = false;
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_NICKNAME;
                        LogingLayer.Instance.ShowNickNamePage();
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_NICKNAME)
            {
                // Polled every frame, so registration starts in the first frame after NickName
                // gets a non-empty value.
                if(_nickName != null && _nickName != string.Empty)
                {
                    ValueMap vm = new ValueMap();
                    vm["nickname"] = new Value(_nickName);
                    // use_erating_login mirrors mNeedCheckErating, so desktop registrations send
                    // false alongside whatever e-rating id and account IxleLiaManager holds.
                    vm["use_erating_login"] = new Value(mNeedCheckErating);
                    vm["erating_id"] = new Value(IxleLiaManager.Instance.EratingID);
                    vm["erating_account"] = new Value(IxleLiaManager.Instance.EratingAccount);
                    vm["erating_platform"] = new Value((object)IxleLiaManager.Instance.EratingPlatform);
                    Debug.Log("Send NickName = "  + _nickName + "   check erating = " + mNeedCheckErating);
                    Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_REGISTER, vm);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_REGISTER;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_REGISTER)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_REGISTER))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_REGISTER);
                    pb.STATUSCODE statusCode = (pb.STATUSCODE)vm["status_code"].AsInt();
                    int eRatingResult = vm["erating_code"].AsInt();
                    // A repeated nickname returns to WAIT_NICKNAME with _nickName still set, so
                    // the next frame sends CMD_REGISTER with whatever value it then holds.
                    if(statusCode == pb.STATUSCODE.E_NICKNAME_REPEATED)
                    {
                        LogingLayer.Instance.NickNameInvaild();
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_NICKNAME;
                    }
                    else
                    {
                        // The returned credentials and the nickname are saved locally before
                        // logging in, so a later launch takes the hasLocalData path.
                        Global.g_LocalDataManager().gameData.userID = vm["userid"].AsInt();
                        Global.g_LocalDataManager().gameData.password = vm["password"].AsString();
                        Singleton<LocalDataManager>.getInstance().gameData.nickName = _nickName;
                        Global.g_LocalDataManager().Save();
                        _nickName = null;
                        ValueMap loginVm = new ValueMap();
                        loginVm["userid"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.userID);
                        loginVm["password"] = new Value(Singleton<LocalDataManager>.getInstance().gameData.password);
                        loginVm["client_type"] = new Value((int)IxleLiaClientType.Android);
                        loginVm["machine_code"] = new Value(NetManager.GetPhysicalAddress());
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_LOGIN, loginVm);
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOGIN;
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOGIN)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_LOGIN))
                {
                    // The heartbeat-response time is reset on every login reply, just before
                    // heartbeats begin in the states after WAIT_LOGIN.
                    Global.g_NetManager().ResetLastHeartResponseTime();
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_LOGIN);
                    pb.STATUSCODE result = (pb.STATUSCODE)vm["status_code"].AsInt();
                    Debug.Log(result.ToString());
                    // On an account error or a forbidden login, a login dialog is shown and the
                    // state stays WAIT_LOGIN, so the next CMD_LOGIN reply is handled here again.
                    if(result == pb.STATUSCODE.E_ACCOUNT_ERROR)
                    {
                        LoginDialog.ShowLoginDialog("账号或密码不正确\n请重新登录", true);
                    }
                    else if(result == pb.STATUSCODE.E_RORBID_LOGIN)
                    {
                        LoginDialog.ShowLoginDialog("账号异常\n请联系客服人员协助解决", true);
                    }
                    else
                    {
                        // Any other status counts as success. It copies the stored PVE-mode flag
                        // into PlayerManager and starts the data-loading chain with the tutorial
                        // step list.
                        Singleton<PlayerManager>.getInstance().IsPveMode = Global.g_LocalDataManager().gameData.isPVEMode;

                        Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_TUTORIAL_STEP_LIST, null);
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_TUTORIALSTEPLIST;
                    }
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_TUTORIALSTEPLIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_TUTORIAL_STEP_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_TUTORIAL_STEP_LIST);
                    // Each step entry adds its num to the reached list handed to TutorialManager.
                    // That list then decides whether the comic is shown here and whether the
                    // tutorial scene is chosen later.
                    ValueVector stepIDList = vm["step"].AsValueVector();
                    List<int> stepIDs = new List<int>();
                    foreach(Value stepInfo in stepIDList)
                    {
                        stepIDs.Add(stepInfo.AsValueMap()["num"].AsInt());
                    }
                    TutorialManager.Instance.SetReachedStepIDs(stepIDs);
                    // The comic is shown for a new account or when TUTORIAL_STEP_USER_FACE has not
                    // been reached. _comicOverOrSkipped goes false so the tutorial scene waits for
                    // the comic to end.
                    if(mNewAccount || !TutorialManager.Instance.IsStepAlreadyReached((int)pb.TUTORIAL_STEP.TUTORIAL_STEP_USER_FACE))
                    {
                        _comicOverOrSkipped = false;
                        LogingLayer.Instance.ShowComic();
                    }
                    _state = PrepareLayerState.INTRO_LAYER_STATE_LOGIN_FINISH;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_LOGIN_FINISH)
            {
                // Marks the player as logged in, then sends CMD_PLATFORM and CMD_SERVER_TIME. Only
                // the server-time reply is waited for.
                Singleton<PlayerManager>.getInstance().isLogin = true;
                ValueMap request = new ValueMap();
                request["platform"] = new Value(pb.PLATFORM.PLATFORM_ID_BAIDU);
                request["platform"] = new Value(pb.PLATFORM.PLATFORM_ID_BAIDU);
                Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_PLATFORM, request); // check if invite is available
                Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_SERVER_TIME, null);
                _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_SERVERTIME;
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_SERVERTIME)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_SERVER_TIME))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_SERVER_TIME);
                    // From here on, each state waits for one reply, stores it, and only then sends
                    // the next request. The requests therefore go strictly one after another:
                    // challenge, career, daily, activity, self info, friends, friend applications,
                    // mail, gold tree, river god, role list and stage records.
                    Singleton<NetManager>.getInstance().serverTime = vm["time"].AsInt();
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_CHALLENGE_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_CHALLENGE;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_CHALLENGE)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_CHALLENGE_LIST))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_CHALLENGE_LIST);
                    Global.g_PlayerManager().PlayerChallengeState = vm["challenge_list"].AsValueVector();
                    ValueVector notifyChallengeList = new ValueVector();
                    // For every configured challenge role, progress entries are checked when their
                    // event_type equals event index i and their step is below
                    // CHALLENGE_STAR_LEVEL_RETIRED_COMMANDER. The target is the NeedNum of the
                    // next level, ech[step + 1]. For example, step 0 with event_count 5 against an
                    // ech[1] NeedNum of 5 adds a notice with roleId and event_type.
                    ValueVector challengeInfoList = Singleton<DataManager>.getInstance().GetChallengeInfo();
                    int challengeCount = challengeInfoList.Count;
                    for(int index = 0; index < challengeCount; index++) 
                    {
                        int roleId = challengeInfoList[index].AsValueMap()["RoleId"].AsInt();
                        ValueVector eventCellInfoList = Singleton<DataManager>.getInstance().GetChallengeInfoByRoleId(roleId);
                        ValueVector playerChallengeList = Singleton<PlayerManager>.getInstance().GetChallengeStateByRoleId(roleId);
                        int eventTypeCount = eventCellInfoList.Count;
                        // each role
                        for(int i = 0; i < eventTypeCount; i++)
                        {
                            ValueVector ech = eventCellInfoList[i].AsValueVector();
                            foreach(Value val in playerChallengeList)
                            {
                                if(val.AsValueMap()["event_type"].AsInt() == i)
                                {
                                    int count = val.AsValueMap()["event_count"].AsInt();
                                    int step = val.AsValueMap()["step"].AsInt();
                                    if(step < ((int)pb.CHALLENGE_STAR_LEVEL.CHALLENGE_STAR_LEVEL_RETIRED_COMMANDER))
                                    {
                                        int need = ech[step + 1].AsValueMap()["NeedNum"].AsInt();
                                        if(count >= need)
                                        {
                                            ValueMap notify = new ValueMap();
                                            notify["roleId"] = new Value(roleId);
                                            notify["event_type"] = new Value(i);
                                            notifyChallengeList.Add(new Value(notify));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerChallengeNotify = notifyChallengeList;
                    // The computed challenge notices are stored before the career list is
                    // requested.
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_CAREER_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_CAREER;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_CAREER)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_CAREER_LIST))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_CAREER_LIST);  
                    ValueVector careerDataList = vm["career_list"].AsValueVector();
                    Global.g_PlayerManager().PlayerCareerState = careerDataList;
                    ValueVector notifyCareerList = new ValueVector();
                    // For every configured career, the server entry with the same careerid is
                    // checked while its step is below CAREER_STAR_HIGH_DESIGN, using the NeedNum
                    // of LevelInfo[step + 1]. For example, step 1 with event_count 12 against a
                    // LevelInfo[2] NeedNum of 10 adds a careerid notice.
                    ValueVector careerInfoList = Singleton<DataManager>.getInstance().GetCareerList();
                    int careerCount = careerInfoList.Count;
                    for(int index = 0; index < careerCount; index++)
                    {
                        ValueMap careerConfig = careerInfoList[index].AsValueMap();
                        foreach(Value val in careerDataList)
                        {
                            if(val.AsValueMap()["careerid"].AsInt() == careerConfig["Id"].AsInt())
                            {
                                int count = val.AsValueMap()["event_count"].AsInt();
                                int step = val.AsValueMap()["step"].AsInt();
                                if(step < ((int)pb.CAREERSTAR.CAREER_STAR_HIGH_DESIGN))
                                {
                                    int need = careerConfig["LevelInfo"].AsValueVector()[step + 1].AsValueMap()["NeedNum"].AsInt();
                                    if(count >= need)
                                    {
                                        ValueMap notify = new ValueMap();
                                        notify["careerid"] = new Value(careerConfig["Id"].AsInt());
                                        notifyCareerList.Add(new Value(notify));
                                    }
                                }
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerCareerNotify = notifyCareerList;
                    // Career notices are stored before the daily task list is requested.
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_DAILY;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_DAILY)
            {
                if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST))
                { 
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_DAILY_TASK_LIST);
                    ValueVector dailyTaskList = vm["task_list"].AsValueVector();
                    Global.g_PlayerManager().PlayerDailyState = dailyTaskList;
    
                    int dailtTaskCount = dailyTaskList.Count;
                    ValueVector dailyConfigList = Singleton<DataManager>.getInstance().GetDailyTask();
                    ValueVector notifyDailyList = new ValueVector();
            
                    // Each server task is matched to the config with the same EventType, then to
                    // that config's step entry at index event_step. A notice is added when
                    // get_reward is false and the task's step field, used as the finish count,
                    // reaches that entry's NeedNum. For example, event_step 2, step 3, NeedNum 3
                    // with no reward taken yields an event_type and event_step notice.
                    for(int index = 0; index < dailtTaskCount; index++)
                    {
                        ValueMap dailyTask = dailyTaskList[index].AsValueMap();
                        for(int i = 0; i < dailyConfigList.Count; i++)
                        {
                            int eventType = dailyConfigList[i].AsValueMap()["EventType"].AsInt();
                            if(eventType == dailyTask["event_type"].AsInt())
                            {
                                ValueVector eventStepList = dailyConfigList[i].AsValueMap()["EventStepList"].AsValueVector();
                                for(int j = 0; j < eventStepList.Count; j++)
                                {
                                    if(dailyTask["event_step"].AsInt() == j)
                                    {
                                        ValueMap config = eventStepList[j].AsValueMap();
                                        int finishCount = dailyTask["step"].AsInt();
                                        int need = config["NeedNum"].AsInt();
                                        if(!dailyTask["get_reward"].AsBool() && finishCount >= need)
                                        {
                                            ValueMap notify = new ValueMap();
                                            notify["event_type"] = new Value(dailyTask["event_type"].AsInt());
                                            notify["event_step"] = new Value(dailyTask["event_step"].AsInt());
                                            notifyDailyList.Add(new Value(notify));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    Singleton<PlayerManager>.getInstance().PlayerDailyNotify = notifyDailyList;
                    // Daily notices are stored before the activity task list is requested.
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_ACTIVITY_TASK_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_ACTIVITY;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_ACTIVITY)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_ACTIVITY_TASK_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_ACTIVITY_TASK_LIST);
                    // The activity list is stored unchanged, with no notices computed from it.
                    Global.g_PlayerManager().PlayerActivityList = vm["activity_task_list"].AsValueVector();
                    
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_SELF_INFO, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_PLAYERINFO;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_PLAYERINFO)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_SELF_INFO))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_SELF_INFO);
                    // The whole self-info reply map is kept as PlayerInfoList.
                    Global.g_PlayerManager().PlayerInfoList = vm;
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_FRIEND_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_FRIENDLIST;
                }
            }
            else if (_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_FRIENDLIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_FRIEND_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_FRIEND_LIST);
                    Global.g_PlayerManager().PlayerFriendsList = vm["player"].AsValueVector();
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_FRIEND_APPLICATION_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_FRIENDAPPLICATIONLIST;
                }
            }
            else if (_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_FRIENDAPPLICATIONLIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_FRIEND_APPLICATION_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_FRIEND_APPLICATION_LIST);
                    Global.g_PlayerManager().PlayerFriendsApplicationList = vm["player"].AsValueVector();
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_MAIL_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MAILLIST;
                }
            }
            else if (_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_MAILLIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_MAIL_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_MAIL_LIST);
                    Global.g_PlayerManager().PlayerMailList = vm["mail"].AsValueVector();
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_CASH_COW;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_CASH_COW)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA))
                {
                    // The gold-tree and river-god replies are stored as whole maps, each followed
                    // by the next request.
                    Global.g_PlayerManager().PlayerCashCowInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_GOLD_TREE_DATA);
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_GOD_OF_WEALTH;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GOD_OF_WEALTH)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD))
                {
                    Global.g_PlayerManager().PlayerGodOfWealthInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD);
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_ROLE_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_ROLELIST;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_ROLELIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_ROLE_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_ROLE_LIST);
                    // The whole role-list map is stored. Its cur_own_roleid entry may be
                    // overwritten later when a match is found.
                    Global.g_PlayerManager().PlayerRoleList = vm;
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_STAGE_RECORD_LIST, null);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_PVEINFO;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_PVEINFO)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_STAGE_RECORD_LIST))
                {
                    ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_STAGE_RECORD_LIST);
                    ValueVector stageList = vm["stage"].AsValueVector();
                    // Stage records go to PVEManager and the latest played stage becomes the
                    // current one. READY_LEAVE_LOGIN_SCENE follows with no further request.
                    MonoSingleton<PVEManager>.getInstance().SetupStageList(stageList);
                    int latestStageID = vm["latest_play_stage_id"].AsInt();
                    MonoSingleton<PVEManager>.getInstance().setCurrentStageID(latestStageID);
                    _state = PrepareLayerState.INTRO_LAYER_STATE_READY_LEAVE_LOGIN_SCENE;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_READY_LEAVE_LOGIN_SCENE)
            {
                // If TUTORIAL_STEP_ENTRY_HOME has not been reached, the player goes to the
                // tutorial scene, but only once _comicOverOrSkipped is true; until then this state
                // repeats every frame. Otherwise the sign-in list is requested on the way to
                // UIScene.
                bool reachPveScene = !TutorialManager.Instance.IsStepAlreadyReached((int)pb.TUTORIAL_STEP.TUTORIAL_STEP_ENTRY_HOME);
                if(reachPveScene)
                {
                    if(_comicOverOrSkipped)
                    {
                        // PVE mode is switched off and EnterGame is called only when the e-rating
                        // check is in use. Then the tutorial loading object is shown and the scene
                        // load starts.
                        Singleton<PlayerManager>.getInstance().IsPveMode = false;
                        
                        if(mNeedCheckErating)
                        {
                            IxleLiaManager.Instance.EnterGame();
                        }
                        Global.g_PlayerManager().LoadingTutorialObject.SetActive(true);
                        Application.LoadLevelAsync("tutorial");
                        mIsFirstTimeIntoGame = false;
                        // This class has no transition out of PLAYING_TUTOTIAL_SCENE; only an
                        // assignment to State moves it on. The unload call frees assets that are
                        // no longer referenced.
                        _state = PrepareLayerState.INTRO_LAYER_STATE_PLAYING_TUTOTIAL_SCENE;
                        Resources.UnloadUnusedAssets();
                    }                    
                }
                else
                {
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_SIGNLIST;
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST, null);
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_PLAYING_TUTOTIAL_SCENE){}
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_SIGNLIST)
            {
                if(Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.CMD_SIGN_IN_LIST);
                    // Only the first sign-in list reply is stored, and it raises NeedShowSingLayer
                    // when today is not yet signed. Any later reply, with a list already stored,
                    // clears that flag.
                    if(Global.g_PlayerManager().PlayerSignList == null)
                    {
                        Global.g_PlayerManager().PlayerSignList = vm;
                        bool signedToday = vm["is_sign_in_today"].AsBool();
                        if(!signedToday)
                        {
                            Global.g_PlayerManager().NeedShowSingLayer = true;
                        }
                    }
                    else
                    {
                        Global.g_PlayerManager().NeedShowSingLayer = false;
                    }
                    // EnterGame is called again here for the non-tutorial path, again only when
                    // the e-rating check is in use.
                    if(mNeedCheckErating)
                    {
                        IxleLiaManager.Instance.EnterGame();
                    }
                    // UIScene is loaded, with EmptyScene.NextGameSceneName pointing at it, only on
                    // the first entry. Either way the state then waits for IsUISceneCreated.
                    if(mIsFirstTimeIntoGame)
                    {
                        m_isUISceneCreated = false;
                        mIsFirstTimeIntoGame = false;
                        EmptyScene.NextGameSceneName = "UIScene";
                        Application.LoadLevel("UIScene");
                    }
                    
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAITING_LOADING_UI_SCENE;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAITING_LOADING_UI_SCENE)
            {
                // Once the UI scene reports itself created, the prepare layer is shown and
                // matching can begin.
                if(m_isUISceneCreated)
                {
                    Global.g_UIScene().ShowPrepareLayer();
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING;
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING)
            {
                if(m_matching)
                {
                    // Team leaders send CMD_TEAM_MATCHING, plain team members send nothing and
                    // just wait for the notify, and solo players send CMD_MATCHING_COMPETE. Both
                    // sending paths use CurrentMatchingID as matching_num.
                    if(Global.g_PlayerManager().TeamLeader)
                    {
                        ValueMap vm = new ValueMap();
                        vm["matching_num"] = new Value(CurrentMatchingID);
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_TEAM_MATCHING, vm);
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING_NOTIFY;
                    }
                    else if(Global.g_PlayerManager().TeamMember)
                    {
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING_NOTIFY;
                    }
                    else
                    {
                        ValueMap vm = new ValueMap();
                        vm["matching_num"] = new Value(CurrentMatchingID);
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_MATCHING_COMPETE, vm);
                        _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING_NOTIFY;
                    }
                }
                else if(Global.g_PlayerManager().NeedSendDismissTeamToServer)
                {
                    // A pending team dismissal is sent while idle in WAIT_MATCHING. The flag is
                    // cleared first so the message is not repeated next frame.
                    Global.g_PlayerManager().NeedSendDismissTeamToServer = false;
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_DISMISS_TEAM, null);
                }
            }
            else if(_state == PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING_NOTIFY)
            {
                if(!m_matching) // cancel matching
                {
                    // On cancel, the state returns to WAIT_MATCHING in the same frame. The leader
                    // sends the team cancel, solo players send the plain cancel, and team members
                    // send nothing.
                    _state = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING;
                    if(Global.g_PlayerManager().TeamLeader)
                    {
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_TEAM_MATCHING_CANCEL, null);
                    }
                    else if(!Global.g_PlayerManager().TeamMember)
                    {
                        Singleton<NetManager>.getInstance().sendMessage(pb.PROTOCOL.CMD_MATCHING_CANCEL, null);
                    }
                }
                else if(Singleton<NetManager>.getInstance().newMessage(pb.PROTOCOL.NOTIFY_MATCHING_OK))
                {
                    ValueMap vm = Singleton<NetManager>.getInstance().receiveMessage(pb.PROTOCOL.NOTIFY_MATCHING_OK);
                    ValueVector team = vm["player"].AsValueVector();
                    if(!Global.g_PlayerManager().TeamMember) // if not just invited
                    {
                        // For players who are not team members, the reply counts only if their own
                        // entry carries the current matching_num. If their userid is missing,
                        // selfMatchingNum stays -1 and the reply is dropped unless
                        // CurrentMatchingID is -1.
                        int selfMatchingNum = -1;
                        for(int i = 0; i < team.Count; i++)
                        {
                            if(team[i].AsValueMap()["userid"].AsInt() == Singleton<LocalDataManager>.getInstance().gameData.userID)
                            {
                                selfMatchingNum = team[i].AsValueMap()["matching_num"].AsInt();
                            }
                        }
                        // The reply has already been taken by receiveMessage, so a dropped notify
                        // is not seen again.
                        if(selfMatchingNum != CurrentMatchingID)
                        {
                            // I am informed when others or I have sent new matching
                            return;
                        }
                    }
                    // The matched player list replaces PlayerList before the role fix-up and scene
                    // switch below.
                    Singleton<PlayerManager>.getInstance().PlayerList = vm["player"].AsValueVector();
                    if(Global.g_PlayerManager().SelectedOwnRole)
                    {
                        // after I was matching and exit. I then am matched again.
                        // but the current role id is not updated with the new own role id.
                        // because whenever I select a different role, the own role id is not 
                        // checked, only when I play or match.
                        Global.g_PlayerManager().PlayerRoleList["cur_own_roleid"] = new Value(Global.g_PlayerManager().roleIndex);
                    }

                    // mapid is turned into a scene name that both UIScene and PlayerManager keep.
                    // Then the game scene is entered and PVP team info is cleared, while the state
                    // stays WAIT_MATCHING_NOTIFY.
                    int mapId = vm["mapid"].AsInt();
                    string mapName = Global.g_DataManager().GetMapByID(mapId);
                    Global.g_UIScene().NextScene = mapName;
                    Global.g_PlayerManager().GameSceneName = mapName;
                    Debug.Log("random map is :" + mapName);
                    Global.g_UIScene().EnterGameScene();
                    MonoSingleton<PVPManager>.instance.ClearPVPTeamInfo();
                }
            }
            // These checks rely on the underlying values of PrepareLayerState. Every state valued
            // at or above SOCKET_CONNECT gets a client socket check each frame. Every state valued
            // above WAIT_LOGIN also gets heartbeat sending, heartbeat-response tracking and the
            // repeat-login check.
            if(_state >= PrepareLayerState.INTRO_LAYER_STATE_SOCKET_CONNECT)
            {
                Global.g_NetManager().CheckClientSocket();
            }
            if(_state > PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOGIN)
            {
                // heart beat
                Global.g_NetManager().HeartRepeat();
                // udpate last receive heart responed time
                Global.g_NetManager().UpdateHeartResponse();
                // check repeat login notification
                Global.g_NetManager().UpdateRepeatLoginNotify();
            }
        }
        
        /// <summary>
        /// Closes the socket, loads LoginScene and sets LoginScene.StartState to START_GAME_INIT,
        /// then clears the init, start-click, updating and matching flags. _state, the nickname and
        /// the e-rating flags are left as they are.
        /// </summary>
        public void ResetToInitState()
        {
            Singleton<ClientSocket>.getInstance().CloseSocket();
            Application.LoadLevel("LoginScene");
            LoginScene.StartState = PrepareLayerState.INTRO_LAYER_STATE_START_GAME_INIT;
            _gameInited = false;
            _gameStartClicked = false;
            _isUpdating = false;
            m_matching = false;
        }
        /// <summary>
        /// Does exactly what ResetToInitState does.
        /// </summary>
        public void ResetToStartState()
        {
            ResetToInitState();
            
        }
        
        /// <summary>
        /// Called from WAIT_UPDATE once IsUpdating is already false. It records versionFromServer
        /// as the local versionID and saves, so the next CHECK_VERSION compares against that value.
        /// </summary>
        private void UpdatingFinish()
        {
            _isUpdating = false;
            Global.g_LocalDataManager().gameData.versionID = versionFromServer;
            Global.g_LocalDataManager().Save();
        }
        
        /// <summary>
        /// True once _state is valued above WAIT_LOGIN, the same point at which Update starts
        /// heartbeats.
        /// </summary>
        public bool NeedAutoReLogin()
        {
            return _state > PrepareLayerState.INTRO_LAYER_STATE_WAIT_LOGIN;
        }

        // pause the socket threads when the game goes to background.
        public void OnApplicationPause(bool paused) 
        {
            // Unity passes true on going to the background and false on return, so the socket
            // thread is made active with the inverse of paused.
            Global.g_ClientSocket().SetOThreadActive(paused == false);
        }
        
        void OnApplicationQuit() 
        {
            // Saves local game data on quit, the same Save used after registration and after asset
            // updates.
            Global.g_LocalDataManager().Save();
        }
    }
}
