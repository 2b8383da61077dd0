using IxleLia;
using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 3: the login start, as the host runs it: LoginScene -> PrepareNode/LogingLayer (zone list, platform sign-in,
// e-rating, login or register) against the server stand-in -> UIScene.
public class LoginTests
{
    [Fact]
    public void LoginStartReachesTheUISceneThroughTheServerStandIn()
    {
        using (var server = new GameServerProcess(@"{
            ""CMD_ERATING_CHECK"": { ""erating_code"": 1, ""has_bind_account"": true, ""userid"": 10001, ""passowrd"": ""secret"" },
            ""CMD_TUTORIAL_STEP_LIST"": { ""step"": [ { ""num"": 0 }, { ""num"": 8 } ] },
            ""CMD_SELF_INFO"": { ""nickname"": ""Player"", ""gold"": 5000 } }"))
        {
            try
            {
                LogingLayer layer = StartLogin(server.Port);
                PrepareNode node = MonoSingleton<PrepareNode>.Instance;
                // the gate's zone list: its one zone is chosen, the start page waits for the player
                Assert.Equal(server.Port, Global.g_NetManager().GetZoneInfo("1").Port);
                Assert.Equal("local", layer.ServerItem.NameText.text);
                Assert.True(layer.StartGamePage.activeSelf);

                // start needs the platform's sign-in: before an account is typed it opens the sign-in again
                layer.StartGameButtonClick();
                Assert.False(node.GameStartClicked);
                Assert.True(IxleLiaSDK.IsLoginDialogOpen);
                IxleLiaSDK.TypeAccount("racer");
                layer.StartGameButtonClick();

                FramesUntil(() => Application.loadedLevelName == "UIScene");
                Assert.NotNull(UnityEngine.Object.FindObjectOfType<UIScene>());
                Assert.Equal(10001, Global.g_LocalDataManager().gameData.userID);
                Assert.Equal("Player", Global.g_PlayerManager().PlayerInfoList["nickname"].AsString());
                string[] flow = { "CMD_GATE_GAME_ZONE_LIST", "CMD_ERATING_CHECK", "CMD_LOGIN", "CMD_SELF_INFO", "CMD_SIGN_IN_LIST" };
                Assert.Equal(flow, Requests(server).Where(flow.Contains));
            }
            finally
            {
                EndLogin();
            }
        }
    }

    [Fact]
    public void NewAccountRegistersItsNickNameThenLogsInAndGoesToTheTutorial()
    {
        using (var server = new GameServerProcess(@"{
            ""CMD_ERATING_CHECK"": { ""erating_code"": 1, ""has_bind_account"": false },
            ""CMD_REGISTER"": { ""userid"": 10002, ""password"": ""pw"" } }"))
        {
            try
            {
                LogingLayer layer = StartLogin(server.Port);
                IxleLiaSDK.TypeAccount("newcomer");
                layer.StartGameButtonClick();
                FramesUntil(() => layer.NickNamePage.activeSelf);

                layer.NickNameInput.text = "Racer";
                layer.ConfirmNickNameClick();
                // a new account sees the comic after login, and plays the tutorial once it is skipped
                FramesUntil(() => layer.ComicMask.activeSelf && MonoSingleton<PrepareNode>.Instance.State == PrepareLayerState.INTRO_LAYER_STATE_READY_LEAVE_LOGIN_SCENE);
                GameData data = Global.g_LocalDataManager().gameData;
                Assert.Equal(10002, data.userID);
                Assert.Equal("pw", data.password);
                Assert.Equal("Racer", data.nickName);
                string[] flow = { "CMD_REGISTER", "CMD_LOGIN" };
                Assert.Equal(flow, Requests(server).Where(flow.Contains));

                layer.ComicMaskClick();
                FramesUntil(() => Application.loadedLevelName == "tutorial");
            }
            finally
            {
                EndLogin();
            }
        }
    }

    // the host's login start pointed at the server stand-in, run up to the start page
    static LogingLayer StartLogin(int port)
    {
        NetworkTests.FreshStart();
        ClientSocket.ServerAddress = "127.0.0.1:" + port;
        HoldLoginLayerControls();
        Host.Start("login");
        LogingLayer layer = LogingLayer.Instance;
        FramesUntil(() => MonoSingleton<PrepareNode>.Instance.State == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START);
        return layer;
    }

    static void EndLogin()
    {
        Singleton<ClientSocket>.getInstance().CloseSocket();
        if (IxleLiaSDK.Account != null) IxleLiaSDK.Logout();
    }

    // the LogingLayer prefab's controls that its Awake, Update, RefreshWithPrepareState, server list, nickname page and
    // comic use, as the prefab holds them (the engine's placeholder carries only the script)
    static void HoldLoginLayerControls()
    {
        GameObject prefab = Resources.Load<GameObject>("Prefabs/UI/LoginLayer/LogingLayer");
        LogingLayer layer = prefab.GetComponent<LogingLayer>();
        Transform root = prefab.transform;
        layer.InitText = Scene.Child<Text>(root, "InitText");
        layer.VersionText = Scene.Child<Text>(root, "VersionText");
        layer.ConnectingText = Scene.Child<Text>(root, "ConnectingText");
        layer.StartGamePage = Scene.Child<Transform>(root, "StartGamePage").gameObject;
        layer.UpdatingProgress = Scene.Child<Transform>(root, "UpdatingProgress").gameObject;
        layer.UpdatingState = Scene.Child<Text>(layer.UpdatingProgress.transform, "UpdatingState");
        layer.UpdatingBar = Scene.Child<Image>(layer.UpdatingProgress.transform, "UpdatingBar");
        layer.RunningMan = Scene.Child<Image>(layer.UpdatingProgress.transform, "RunningMan");
        layer.ServerSelectPanel = Scene.Child<Animator>(root, "ServerSelectPanel").gameObject;
        layer.ServerList = Scene.Child<GridLayoutGroup>(layer.ServerSelectPanel.transform, "ServerList");
        layer.ServerItem = ServerItem(layer.StartGamePage.transform, "ServerItem");
        layer.ServerItemTemplate = ServerItem(root, "ServerItemTemplate").gameObject;
        layer.NickNamePage = Scene.Child<Transform>(root, "NickNamePage").gameObject;
        layer.NickNameInput = Scene.Child<InputField>(layer.NickNamePage.transform, "NickNameInput");
        layer.NickNameError = Scene.Child<Text>(layer.NickNamePage.transform, "NickNameError");
        layer.NickNameConfirmButton = Scene.Child<Button>(layer.NickNamePage.transform, "NickNameConfirmButton").gameObject;
        layer.NickNameRandomButton = Scene.Child<Button>(layer.NickNamePage.transform, "NickNameRandomButton").gameObject;
        layer.ComicMask = Scene.Child<Button>(root, "ComicMask").gameObject;
        layer.ComicSkipButton = Scene.Child<Button>(root, "ComicSkipButton").gameObject;
        layer.ComicMask.SetActive(false);
        layer.ComicSkipButton.SetActive(false);
    }

    static LoginServerItem ServerItem(Transform parent, string name)
    {
        LoginServerItem item = Scene.Child<LoginServerItem>(parent, name);
        item.NameText = Scene.Child<Text>(item.transform, "NameText");
        item.StatusText = Scene.Child<Text>(item.transform, "StatusText");
        return item;
    }

    // frames, the network given real time between them, until `done`
    static void FramesUntil(Func<bool> done)
    {
        for (int i = 0; !done(); i++)
        {
            Assert.True(i < 3000, "stopped at " + MonoSingleton<PrepareNode>.Instance.State);
            EngineLoop.RunFrame();
            Thread.Sleep(1);
        }
    }

    // the requests the server stand-in read, in order
    static IEnumerable<string> Requests(GameServerProcess server)
    {
        return server.Lines.Where(l => l.StartsWith("<- ")).Select(l => l.Substring(3));
    }
}
