using System.Net;
using System.Net.Sockets;
using IxleLia;
using ObviVia;
using UnityEngine;
using Xunit;

// Job 3: the login start, as the host runs it: LoginScene -> PrepareNode/LogingLayer (zone list, platform sign-in,
// e-rating, login or register) against the server stand-in -> UIScene.
public class LoginTests
{
    [Fact]
    public void LoginStartReachesTheUISceneThroughTheServerStandIn()
    {
        // With no CMD_GATE_GAME_ZONE_LIST in the data, the zone list below is the server's own:
        // one zone "1", named "local", on the server's own port.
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
                Assert.Equal("", Host.Command("click StartGameButton"));
                Assert.False(node.GameStartClicked);
                Assert.True(IxleLiaSDK.IsLoginDialogOpen);
                // "type <path> <text>" fills the input at that path.
                Assert.Equal("", Host.Command("type IxleLiaLoginDialog/Account racer"));
                Assert.Equal("", Host.Command("click StartGameButton"));

                FramesUntil(() => Application.loadedLevelName == "UIScene");
                Assert.NotNull(UnityEngine.Object.FindObjectOfType<UIScene>());
                Assert.Equal(10001, Global.g_LocalDataManager().gameData.userID);
                Assert.Equal("Player", Global.g_PlayerManager().PlayerInfoList["nickname"].AsString());
                // Where(flow.Contains) keeps these requests in the order received. Other requests
                // may fall between them, but their order and count must match exactly.
                string[] flow = { "CMD_GATE_GAME_ZONE_LIST", "CMD_ERATING_CHECK", "CMD_LOGIN", "CMD_SELF_INFO", "CMD_SIGN_IN_LIST" };
                Assert.Equal(flow, Requests(server).Where(flow.Contains));
            }
            finally
            {
                // EndLogin runs in finally, so a failed assertion does not leave the socket open
                // or an account signed in for the next test.
                EndLogin();
            }
        }
    }

    [Fact]
    public void NewAccountRegistersItsNickNameThenLogsInAndGoesToTheTutorial()
    {
        // has_bind_account false sends the start down the register route to the nick name page.
        using (var server = new GameServerProcess(@"{
            ""CMD_ERATING_CHECK"": { ""erating_code"": 1, ""has_bind_account"": false },
            ""CMD_REGISTER"": { ""userid"": 10002, ""password"": ""pw"" } }"))
        {
            try
            {
                LogingLayer layer = StartLogin(server.Port);
                Assert.Equal("", Host.Command("type IxleLiaLoginDialog/Account newcomer"));
                Assert.Equal("", Host.Command("click StartGameButton"));
                FramesUntil(() => layer.NickNamePage.activeSelf);

                Assert.Equal("", Host.Command("type NickNameInput Racer"));
                Assert.Equal("", Host.Command("click NickNameConfirmButton"));
                // a new account sees the comic after login, and plays the tutorial once it is skipped
                FramesUntil(() => layer.ComicMask.activeSelf && MonoSingleton<PrepareNode>.Instance.State == PrepareLayerState.INTRO_LAYER_STATE_READY_LEAVE_LOGIN_SCENE);
                GameData data = Global.g_LocalDataManager().gameData;
                Assert.Equal(10002, data.userID);
                Assert.Equal("pw", data.password);
                Assert.Equal("Racer", data.nickName);
                // The register comes before the login.
                string[] flow = { "CMD_REGISTER", "CMD_LOGIN" };
                Assert.Equal(flow, Requests(server).Where(flow.Contains));

                Assert.Equal("", Host.Command("click ComicMask"));
                FramesUntil(() => Application.loadedLevelName == "tutorial");
            }
            finally
            {
                EndLogin();
            }
        }
    }

    // the player chooses the first of the gate's two zones by its place in the list; with no game server there, the
    // waiting dialog shows, then, after its time, the network failure dialog
    [Fact]
    public void ChosenZoneWithNoServerShowsTheWaitingDialogThenTheNetworkFailure()
    {
        // Two free ports, closed at once, so neither zone's game server accepts a connection.
        int[] closed = { ClosedPort(), ClosedPort() };
        using (var server = new GameServerProcess(@"{ ""CMD_GATE_GAME_ZONE_LIST"": { ""game_zone"": [
            { ""number"": ""1"", ""name"": ""East"", ""status"": 3, ""ip"": ""127.0.0.1"", ""port"": " + closed[0] + @" },
            { ""number"": ""2"", ""name"": ""West"", ""status"": 3, ""ip"": ""127.0.0.1"", ""port"": " + closed[1] + @" } ] } }"))
        {
            try
            {
                LogingLayer layer = StartLogin(server.Port);
                // With no zone played before, the last of the list is preselected.
                Assert.Equal("West", layer.ServerItem.NameText.text);   // none played before: the last
                Assert.Equal("", Host.Command("click ServerList/ServerItemTemplate 1"));
                Assert.Equal("East", layer.ServerItem.NameText.text);
                Assert.Equal("", Host.Command("click StartGameButton"));
                Assert.Equal("", Host.Command("type IxleLiaLoginDialog/Account racer"));
                Assert.Equal("", Host.Command("click StartGameButton"));

                FramesUntil(() => WaitConnectingDialog.Instance != null);
                // The connection tried is the chosen zone's, East's, port.
                Assert.Equal(closed[0], SocketModel.Port);
                FramesUntil(() => UnityEngine.Object.FindObjectOfType<NetWorkFailConfirmDialog>() != null);
            }
            finally
            {
                EndLogin();
            }
        }
    }

    // a port of this machine that nothing listens on
    static int ClosedPort()
    {
        // Port 0 lets the system pick an unused port. The listener is stopped right away, so
        // nothing listens on it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // the host's login start pointed at the server stand-in, run up to the start page
    static LogingLayer StartLogin(int port)
    {
        NetworkTests.FreshStart();
        // Set after FreshStart and before Host.Start, so the login scene's gate connection goes to
        // this server.
        ClientSocket.ServerAddress = "127.0.0.1:" + port;
        Host.Start("login");
        LogingLayer layer = LogingLayer.Instance;
        // WAIT_GAME_START means the zone list has come in and the start page waits for the player.
        FramesUntil(() => MonoSingleton<PrepareNode>.Instance.State == PrepareLayerState.INTRO_LAYER_STATE_WAIT_GAME_START);
        return layer;
    }

    static void EndLogin()
    {
        Singleton<ClientSocket>.getInstance().CloseSocket();
        // Logout only when an account is signed in.
        if (IxleLiaSDK.Account != null) IxleLiaSDK.Logout();
    }

    // frames, the network given real time between them, until `done`
    static void FramesUntil(Func<bool> done)
    {
        // At most 3000 frames with 1 ms sleeps, so at least 3 s of real time for the network. The
        // failure message names the PrepareNode state where it stopped.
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
        // Strips the three-character "<- " prefix, leaving the command name.
        return server.Lines.Where(l => l.StartsWith("<- ")).Select(l => l.Substring(3));
    }
}
