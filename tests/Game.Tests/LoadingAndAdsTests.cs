using System.Diagnostics;
using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 17 (loading and connection screens) and 18 (ads and exchange codes), against the server stand-in.
public class LoadingAndAdsTests
{
    [Fact]
    public void ALostConnectionShowsTheWaitConnectingDialogWhichReconnectsLogsInAgainAndCloses()
    {
        Scene.Start();
        using (var server = new GameServerProcess("{}"))
        {
            // in the main menu, connected to the game server: the prepare node waits for a match
            Global.g_ClientSocket().SetGameServer("127.0.0.1", server.Port);
            Global.g_ClientSocket().TryStartGameServer();
            PrepareNode node = Scene.Add<PrepareNode>();
            Scene.Frames(1);
            node.State = PrepareLayerState.INTRO_LAYER_STATE_WAIT_MATCHING;
            Assert.True(Until(() => Global.g_ClientSocket().isConnect()));

            // Stop and Start keep the port, so the reconnect reaches the restarted server at the
            // address given to SetGameServer.
            server.Stop();
            Assert.True(Until(() => WaitConnectingDialog.Instance != null));
            server.Start();
            Scene.Frames(1);
            // One frame after the restart the dialog is still up, showing its connecting label.
            Assert.Equal("正在连接", WaitConnectingDialog.Instance.Label.text);
            Assert.True(Until(() => WaitConnectingDialog.Instance == null));
            Assert.True(Global.g_ClientSocket().isConnect());
            Assert.True(Until(() => server.Lines.Contains("<- CMD_LOGIN")));     // the restarted server got the login again
            // Time scale is back at 1 once the dialog has closed.
            Assert.Equal(1f, Time.timeScale);
        }
    }

    [Fact]
    public void AVideoAdWatchedToItsEndOpensTheCompleteDialogWhoseOkClaimsTheReward()
    {
        Scene.Start();
        // The data makes the server push one TOKEN ad worth 20 after CMD_LOGIN. The reward request
        // is answered with token 20, and that 20 is the label's count below.
        string data = "{ \"after\": { \"CMD_LOGIN\": [ { \"NOTIFY_NEW_AD\": { \"ad\": [ { \"reward_type\": " + (int)pb.REWARD_TYPE.TOKEN + ", \"reward_num\": 20 } ] } } ] },"
            + " \"CMD_GET_AD_REWARD\": { \"gold\": 500, \"token\": 20 } }";
        using (var server = new GameServerProcess(data))
        {
            // logged in (the server pushes its reward ad), with the ad manager that the login scene makes
            ClientSocket.ServerAddress = "127.0.0.1:" + server.Port;
            Global.g_ClientSocket().TryStartGateServer();
            Assert.True(Until(() => Global.g_ClientSocket().isConnect()));
            var login = new ValueMap();
            login["userid"] = 1234;
            Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_LOGIN, login);
            // An empty info map, so the wait on "token" below can only end with the reward answer.
            Global.g_PlayerManager().PlayerInfoList = new ValueMap();
            UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AdsLayer/AdsManager"));
            // Waits for the pushed ad to reach the manager, or ShowAd would have nothing to show.
            Assert.True(Until(() => AdsManager.Instance.HasAdNow()));

            bool over = false;
            AdsManager.Instance.ShowAd(AdsManager.AD_TYPE_VIDEO, () => over = true);
            Assert.True(Until(() => over));
            AdsCompleteDialog dialog = UnityEngine.Object.FindObjectOfType<AdsCompleteDialog>();
            Scene.Frames(1);
            Assert.Equal("谢谢你的观看，\n20个冷笑话请您收好～", dialog.Label.GetComponent<Text>().text);

            // Host.Command answers "" when the command was carried out.
            Assert.Equal("", Host.Command("click AdsCompleteDialogLayer/Canvas/Ok"));
            Assert.True(Until(() => Global.g_PlayerManager().PlayerInfoList.ContainsKey("token")));
            Assert.Equal(20, Global.g_PlayerManager().PlayerInfoList["token"].AsInt());
            Assert.True(dialog == null);
            // The ad is used up by its claim.
            Assert.False(AdsManager.Instance.HasAdNow());
        }
    }

    // runs frames until done (the network answers on its own threads); false after 10 s
    static bool Until(Func<bool> done)
    {
        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 10; Thread.Sleep(5))
        {
            if (done()) return true;
            Scene.Frames(1);
        }
        return done();
    }
}
