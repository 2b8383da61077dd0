/*
 * Drives the PVP flows of the main menu's PrepareLayer by pressing buttons through Host commands
 * and stepping frames with Scene. The other end of the client socket is either a GameServerProcess
 * fed JSON data, or a loopback TcpListener peer whose frames the test writes with Push. MainMenu
 * builds the logged-in state: it drains queued messages, loads UIScene, connects through the given
 * action, fills PlayerManager, then adds PVPManager, PrepareNode and UIScene in that order. A
 * background reader records the peer's incoming protocols in m_sent, and Sent checks either that
 * list or the server's log. xUnit makes a new instance for each test, and Dispose then closes the
 * socket, the peer, the listener and the server.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using ObviVia;
using pb;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 6: PVP matching and teams on the main menu's PrepareLayer, against the server stand-in (stubs/GameServer), or,
// for what other players do (invites, a team's members), against a peer that pushes the server's messages down the socket.
// The layers and dialogs are the shipped prefabs; a test presses their buttons through the host's commands.
public class PvpTests : IDisposable
{
    /// <summary>
    /// The player's id: MainMenu stores it in the local game data and sends it with CMD_LOGIN, and
    /// tests look for it in the player lists that come back.
    /// </summary>
    const int UserId = 10001;
    /// <summary>
    /// Set only by StartServer; a peer test leaves it null, and Sent then reads m_sent instead of
    /// it.
    /// </summary>
    GameServerProcess m_server;
    TcpListener m_listener;
    /// <summary>
    /// The accepted end of the client's connection; Push writes on it from the test thread while
    /// the reader thread reads from it.
    /// </summary>
    TcpClient m_peer;
    /// <summary>
    /// The reader thread adds to this list and Sent reads it on the test thread, so both take its
    /// lock.
    /// </summary>
    readonly List<string> m_sent = new List<string>();   // the requests the client sent, as the peer read them

    [Fact]
    public void MatchingOnThePrepareLayerEntersTheRaceOnTheServersMatch()
    {
        // Empty data: the test depends only on how the server process answers the matching request
        // by itself.
        MainMenu(() => StartServer("{}"));

        Click("MultiPanel/Matching");
        Until(() => Application.loadedLevelName != "UIScene");

        // Map id 1 is what the assertions expect the server's match to name; both the loaded level
        // and EmptyScene.NextGameSceneName, which MainMenu set to "UIScene", must have changed to
        // it.
        string map = Global.g_DataManager().GetMapByID(1);
        Assert.Equal(map, Application.loadedLevelName);
        Assert.Equal(map, EmptyScene.NextGameSceneName);
        // The first entry of the player list must be this player, as the match reply filled it.
        Assert.Equal(UserId, Global.g_PlayerManager().PlayerList[0].AsValueMap()["userid"].AsInt());
    }

    [Fact]
    public void StoppingAMatchCancelsItOnTheServerAndItsLateNotificationIsIgnored()
    {
        PrepareLayer layer = MainMenu(() => StartServer("{}"));
        PrepareNode node = PrepareNode.Instance;
        Click("MultiPanel/Matching");
        Scene.Frames(1);                  // the matching request goes out; the server answers with a match at once
        Click("MultiPanel/AbortMatching");  // stop
        // The buttons are back right after the click, with no frame stepped, so the abort updates
        // the layer at once.
        Assert.True(layer._objButtonMatching.activeSelf);
        Assert.False(layer._objButtonAbortMatching.activeSelf);
        Assert.True(layer.GroupButton.activeSelf);

        // The notification must be waiting unread in the queue, so the following frames are the
        // ones that must ignore it.
        Until(() => Sent(PROTOCOL.CMD_MATCHING_CANCEL) && Global.g_NetManager().newMessage(PROTOCOL.NOTIFY_MATCHING_OK));
        Scene.Frames(3);
        // Still in UIScene after three frames means the stopped match's late notification did not
        // start a race.
        Assert.Equal("UIScene", Application.loadedLevelName);

        Click("MultiPanel/Matching");     // a new match: the stopped one's notification must not start it
        Until(() => Application.loadedLevelName != "UIScene");
        // The second match's entry carries the node's current matching id, which tells the new
        // match apart from the stopped one.
        Assert.Equal(node.CurrentMatchingID, Global.g_PlayerManager().PlayerList[0].AsValueMap()["matching_num"].AsInt());
    }

    [Fact]
    public void InvitingAnOnlineFriendFromTheInviteListMakesThePlayerTheTeamLeader()
    {
        // The reply lists two friends, one online and one offline, so both kinds of list item get
        // built.
        MainMenu(() => StartServer(@"{ ""CMD_INVITE_STATUS_LIST"": { ""invite"": [
            { ""userid"": 10002, ""nickname"": ""Friend"", ""accout_level"": 5, ""online"": true },
            { ""userid"": 10003, ""nickname"": ""Away"", ""accout_level"": 3, ""online"": false } ] } }"));
        Click("MultiPanel/Group");
        Scene.Frames(1);
        Click("PVPGroupInviter/One/Invite");

        // The list is built from the server's reply on a later frame, so the test waits for both
        // items and then one more frame before reading them.
        Until(() => Global.g_UIScene().CurrentCurrentLayer.GetComponentsInChildren<ItemInviteList>().Length == 2);
        Scene.Frames(1);
        ItemInviteList[] items = Global.g_UIScene().CurrentCurrentLayer.GetComponentsInChildren<ItemInviteList>();
        InviteListLayer shown = Global.g_UIScene().CurrentCurrentLayer.GetComponent<InviteListLayer>();
        Assert.True(items[0]._objButtonInvite.activeSelf);
        // The offline friend shows a label in place of the invite button.
        Assert.Equal("离线", items[1]._objButtonHasInvitedOrOffLine.GetComponentInChildren<Text>().text);
        Assert.True(shown._objButtonInviteAll.GetComponent<Button>().interactable);

        Click("Item0/Invite");
        // Inviting a friend makes the player the team leader once the reply comes back.
        Until(() => Global.g_PlayerManager().TeamLeader);
        // After the invite, the item swaps its invite button for the label, and invite-all turns
        // off.
        Assert.Equal("已邀请", items[0]._objButtonHasInvitedOrOffLine.GetComponentInChildren<Text>().text);
        Assert.False(items[0]._objButtonInvite.activeSelf);
        Assert.False(shown._objButtonInviteAll.GetComponent<Button>().interactable);
    }

    // the server's data pushes after the invite the friend's entering and getting ready: the friend takes a seat and
    // the leader's match goes to the server
    [Fact]
    public void TheInvitedFriendThatTheServerPushesJoinsAndReadiesAndTheLeaderMatches()
    {
        // The "after" data has the server follow a CMD_INVITE with an enter-team push and then a
        // ready push for the same friend.
        PrepareLayer layer = MainMenu(() => StartServer(@"{ ""CMD_INVITE_STATUS_LIST"": { ""invite"": [
            { ""userid"": 10002, ""nickname"": ""Friend"", ""accout_level"": 5, ""online"": true } ] },
            ""after"": { ""CMD_INVITE"": [ { ""NOTIFY_ENTER_TEAM"": { ""userid"": 10002, ""nickname"": ""Friend"", ""roleid"": 2 } },
                { ""NOTIFY_READY"": { ""userid"": 10002, ""ready"": true } } ] } }"));
        Click("MultiPanel/Group");
        Scene.Frames(1);
        Click("PVPGroupInviter/One/Invite");
        Until(() => Global.g_UIScene().CurrentCurrentLayer.GetComponentsInChildren<ItemInviteList>().Length == 1);
        Scene.Frames(1);
        Click("Item0/Invite");

        // The invited friend takes the first member seat of the leader's group layer.
        var friend = layer.PVPGroupLeaderPrefab.GetComponent<PVPGroupInviterLayer>()._objPVPItemOne.GetComponent<PVPGroupMemberInviter>();
        // The preparing icon shows only once the ready push has been handled.
        Until(() => friend._objIconPreparing.activeSelf);
        Assert.Equal("Friend", friend._objTextName.GetComponent<Text>().text);
        // With every member ready, matching goes out as CMD_TEAM_MATCHING.
        Click("MultiPanel/Matching");
        Until(() => Application.loadedLevelName != "UIScene");
        Assert.True(Sent(PROTOCOL.CMD_TEAM_MATCHING));
    }

    [Fact]
    public void AnInviteWaitsForTheMatchToStopAndAgreeingSeatsThePlayerInTheLeadersTeam()
    {
        // With a peer, the test writes every server message itself and sees every request the
        // client sends.
        PrepareLayer layer = MainMenu(StartPeer);
        Click("MultiPanel/Matching");
        Push(PROTOCOL.NOTIFY_INVITE, false, Map("userid", 10002, "nickname", "Leader"));
        Push(PROTOCOL.NOTIFY_INVITE, false, Map("userid", 10003, "nickname", "Other"));
        Push(PROTOCOL.NOTIFY_INVITE, false, Map("userid", 10002, "nickname", "Leader"));   // the same friend again
        // The repeated invite from 10002 is not kept twice, and no NOTIFY_INVITE is left unread,
        // so all three were handled.
        Until(() => PVPManager.Instance.InviteList.Count == 2 && !Global.g_NetManager().newMessage(PROTOCOL.NOTIFY_INVITE));
        Assert.True(Global.g_UIScene().CurrentCurrentLayer == null);  // not while matching

        Click("MultiPanel/AbortMatching");  // stop matching: the newest invite is shown
        Until(() => Global.g_UIScene().CurrentCurrentLayer != null);
        Scene.Frames(1);
        InvitedConfirmLayer confirm = Global.g_UIScene().CurrentCurrentLayer.GetComponent<InvitedConfirmLayer>();
        // The confirm dialog names the sender of the invite being shown.
        Assert.Equal("Leader", confirm._objTextName.GetComponent<Text>().text);

        Click("InvitedConfirmLayer/Agree");
        Until(() => Sent(PROTOCOL.CMD_INVITE_DEAL));
        // The reply lists the mate before the leader; the order checked below comes from the
        // client, not from this reply.
        Push(PROTOCOL.CMD_INVITE_DEAL, true, Map("status_code", 0, "player", Vector(
            Map("userid", 10004, "nickname", "Mate", "roleid", 2, "role_level", 3, "is_ready", true),
            Map("userid", 10002, "nickname", "Leader", "roleid", 1, "role_level", 2, "is_ready", false))));
        // Agreeing makes the player a team member and closes the confirm layer.
        Until(() => Global.g_PlayerManager().TeamMember && Global.g_UIScene().CurrentCurrentLayer == null);
        Scene.Frames(2);

        List<ValueMap> team = PVPManager.Instance.TeamMemberListForInvited;
        // The kept team runs leader first, then the mate, then the player, whatever order the
        // reply used.
        Assert.Equal(new[] { 10002, 10004, UserId }, team.Select(m => m["userid"].AsInt()));
        // A member sees the Ready button where a player on their own sees Matching.
        Assert.True(layer._objButtonReady.activeSelf);
        Assert.False(layer._objButtonMatching.activeSelf);
        PVPGroupInvitedLayer group = layer.PVPGroupInvitedPrefab.GetComponent<PVPGroupInvitedLayer>();
        // The leader's seat shows the leader icon, and the mate, ready in the reply, shows as
        // preparing in the first seat.
        Assert.True(group._objPVPItemLeader.GetComponent<PVPGroupMemberInvited>()._objIconLeader.activeSelf);
        Assert.Equal("Mate", group._objPVPItemOne.GetComponent<PVPGroupMemberInvited>()._objTextName.GetComponent<Text>().text);
        Assert.True(group._objPVPItemOne.GetComponent<PVPGroupMemberInvited>()._objIconPreparing.activeSelf);
    }

    [Fact]
    public void AnExpiredInviteDropsTheWaitingInvitesAndLeavesThePlayerOutOfTeams()
    {
        MainMenu(StartPeer);
        Push(PROTOCOL.NOTIFY_INVITE, false, Map("userid", 10002, "nickname", "Leader"));
        Push(PROTOCOL.NOTIFY_INVITE, false, Map("userid", 10003, "nickname", "Other"));
        // The first invite leaves the list to be shown in the confirm dialog, and the second waits
        // there, so a single 10003 entry means both were handled.
        Until(() => PVPManager.Instance.InviteList.Count == 1 && PVPManager.Instance.InviteList[0]["userid"].AsInt() == 10003);

        // This agrees to the invite from 10002 that is showing, and the reply below answers it
        // with E_INVITE_TIMEOUT.
        Click("InvitedConfirmLayer/Agree");
        Push(PROTOCOL.CMD_INVITE_DEAL, true, Map("status_code", (int)STATUSCODE.E_INVITE_TIMEOUT));
        Until(() => Global.g_UIScene().CurrentCurrentLayer == null);
        Scene.Frames(3);
        // The timeout clears the waiting invites as well, allows the next invite to show, puts up
        // a tip and leaves the player out of any team.
        Assert.Empty(PVPManager.Instance.InviteList);
        Assert.True(PVPManager.Instance.CanShowNextInvite);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<SingleLineTipsDialog>());
        Assert.False(Global.g_PlayerManager().TeamMember);
        Assert.True(Global.g_UIScene().CurrentCurrentLayer == null);
    }

    [Fact]
    public void TheLeaderMatchesOnlyOnceEveryMemberIsReadyAndTheTeamEntersTheRace()
    {
        PrepareLayer layer = MainMenu(StartPeer, leader: true);
        PVPGroupInviterLayer group = layer.PVPGroupLeaderPrefab.GetComponent<PVPGroupInviterLayer>();
        // An enter-team push adds the mate to the leader's list and fills the first seat.
        Push(PROTOCOL.NOTIFY_ENTER_TEAM, false, Map("userid", 10002, "nickname", "Mate", "roleid", 2, "role_level", 3));
        Until(() => PVPManager.Instance.TeamMemberListForLeader.Count == 1);
        Assert.Equal("Mate", group._objPVPItemOne.GetComponent<PVPGroupMemberInviter>()._objTextName.GetComponent<Text>().text);

        // With the mate not ready, matching does not start and a dialog says so; OK closes it.
        Click("MultiPanel/Matching");     // the mate is not ready
        Assert.False(PrepareNode.Instance.IsMatching);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<TeamMemberReadyDialog>());
        Click("TeamMemberReadyDialogLayer/OK");

        Push(PROTOCOL.NOTIFY_READY, false, Map("userid", 10002, "ready", true));
        Until(() => group._objPVPItemOne.GetComponent<PVPGroupMemberInviter>()._objIconPreparing.activeSelf);
        // The second press, with every member ready, sends the team match request.
        Click("MultiPanel/Matching");
        Until(() => Sent(PROTOCOL.CMD_TEAM_MATCHING));
        Assert.True(group._objPVPItemSelf.GetComponent<PVPGroupMemberInviter>()._objIconPreparing.activeSelf);

        // The player's entry carries the node's current matching id, so this match counts as the
        // one under way; mapid 2 picks the level checked below.
        Push(PROTOCOL.NOTIFY_MATCHING_OK, false, Map("mapid", 2, "player", Vector(
            Map("userid", UserId, "matching_num", PrepareNode.Instance.CurrentMatchingID, "role", 1, "host_userid", UserId),
            Map("userid", 10002, "matching_num", 0, "role", 2, "host_userid", UserId))));
        Until(() => Application.loadedLevelName != "UIScene");
        Assert.Equal(Global.g_DataManager().GetMapByID(2), Application.loadedLevelName);
        // Entering the race ends the team: the leader flag and the member list are cleared.
        Assert.False(Global.g_PlayerManager().TeamLeader);
        Assert.Empty(PVPManager.Instance.TeamMemberListForLeader);
    }

    [Fact]
    public void MembersLeavingOrKickedOutFreeTheirSeatsAndTheLeaderDismissingTheTeamClosesIt()
    {
        PrepareLayer layer = MainMenu(StartPeer, leader: true);
        PVPGroupInviterLayer group = layer.PVPGroupLeaderPrefab.GetComponent<PVPGroupInviterLayer>();
        PVPGroupMemberInviter first = group._objPVPItemOne.GetComponent<PVPGroupMemberInviter>();
        PVPGroupMemberInviter second = group._objPVPItemTwo.GetComponent<PVPGroupMemberInviter>();
        Push(PROTOCOL.NOTIFY_ENTER_TEAM, false, Map("userid", 10002, "nickname", "Mate", "roleid", 2, "role_level", 3));
        Push(PROTOCOL.NOTIFY_ENTER_TEAM, false, Map("userid", 10003, "nickname", "Pal", "roleid", 3, "role_level", 1));
        // The pushes are handled in order, so the second seat being filled means the first was
        // filled before it.
        Until(() => second.IsFriendEntered);

        // A leave notice frees the seat: the name hides and the invite button comes back.
        Push(PROTOCOL.NOTIFY_EXIT_TEAM, false, Map("userid", 10002));   // the first leaves
        Until(() => !first.IsFriendEntered);
        Assert.False(first._objTextName.activeSelf);
        Assert.True(first._objButtonInvite.activeSelf);

        // Kicking out takes the delete button, the dialog's OK and the server's success reply, in
        // that order; the seat frees only after the reply.
        Click("PVPGroupInviter/Two/Delete");                           // the second is kicked out
        Click("KickOutDialogLayer/OK");
        Until(() => Sent(PROTOCOL.CMD_KICKED_OUT));
        Push(PROTOCOL.CMD_KICKED_OUT, true, Map("status_code", 0));
        Until(() => !second.IsFriendEntered);
        Assert.Empty(PVPManager.Instance.TeamMemberListForLeader);

        // Dismissing takes the button, the dialog's OK and the success reply; then the leader flag
        // clears, the group layer goes, and the group and matching buttons return.
        Click("PVPGroupInviter/Dismiss");
        Click("DismissDialogLayer/OK");
        Until(() => Sent(PROTOCOL.CMD_DISMISS_TEAM));
        Push(PROTOCOL.CMD_DISMISS_TEAM, true, Map("status_code", 0));
        Until(() => !Global.g_PlayerManager().TeamLeader);
        Scene.Frames(1);
        Assert.True(layer.PVPGroupLeaderPrefab == null);
        Assert.True(layer.GroupButton.activeSelf);
        Assert.True(layer._objButtonMatching.activeSelf);
    }

    [Fact]
    public void AReadyMemberFollowsTheLeadersMatchIntoTheRace()
    {
        // A member start: MainMenu has already filled the team that agreeing to an invite makes.
        PrepareLayer layer = MainMenu(StartPeer, member: true);
        PVPManager pvp = PVPManager.Instance;
        PVPGroupInvitedLayer group = layer.PVPGroupInvitedPrefab.GetComponent<PVPGroupInvitedLayer>();
        // The ready click turns the button into ReadyAbort before the request has gone out.
        Click("MultiPanel/Ready");
        Assert.True(layer._objButtonReadyAbort.activeSelf);
        Until(() => Sent(PROTOCOL.CMD_READY));
        // In the invited layer the player sits in the first seat and the leader in the leader's
        // seat.
        Assert.True(group._objPVPItemOne.GetComponent<PVPGroupMemberInvited>()._objIconPreparing.activeSelf);

        // The leader's match reaches the member as an empty notification that puts the node into
        // matching.
        Push(PROTOCOL.NOTIFY_TEAM_MATCHING, false, new ValueMap());
        Until(() => PrepareNode.Instance.IsMatching);
        Assert.True(group._objPVPItemLeader.GetComponent<PVPGroupMemberInvited>()._objIconPreparing.activeSelf);
        Assert.True(layer._objImageButtonReadyAbortDisable.activeSelf);
        Click("MultiPanel/ReadyAbort");   // no taking the ready back while the leader matches
        Assert.True(layer._objButtonReadyAbort.activeSelf);

        // Both entries share matching number 7 and the leader as host, so the member follows the
        // leader's match.
        Push(PROTOCOL.NOTIFY_MATCHING_OK, false, Map("mapid", 3, "player", Vector(
            Map("userid", 10002, "matching_num", 7, "role", 1, "host_userid", 10002),
            Map("userid", UserId, "matching_num", 7, "role", 1, "host_userid", 10002))));
        Until(() => Application.loadedLevelName != "UIScene");
        Assert.Equal(Global.g_DataManager().GetMapByID(3), Application.loadedLevelName);
        // The ready was never taken back on the way into the race.
        Assert.False(Sent(PROTOCOL.CMD_READY_CANCEL));
        Assert.False(Global.g_PlayerManager().TeamMember);
        Assert.Empty(pvp.TeamMemberListForInvited);
    }

    [Fact]
    public void AMemberWhoseLeaderDismissesTheTeamIsToldAndLeftOnTheirOwn()
    {
        PrepareLayer layer = MainMenu(StartPeer, member: true);
        PVPManager pvp = PVPManager.Instance;
        Assert.NotNull(layer.PVPGroupInvitedPrefab);

        // The leader's dismiss notice reaches the member as a push.
        Push(PROTOCOL.NOTIFY_DISMISS_TEAM, false, Map("userid", 10002));
        Until(() => !Global.g_PlayerManager().TeamMember);
        Scene.Frames(1);
        // The member is told with a tip and ends up with the buttons of a player on their own,
        // without the group layer.
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<SingleLineTipsDialog>());
        Assert.Empty(pvp.TeamMemberListForInvited);
        Assert.True(pvp.CanShowNextInvite);
        Assert.True(layer.PVPGroupInvitedPrefab == null);
        Assert.True(layer.GroupButton.activeSelf);
        Assert.True(layer._objButtonMatching.activeSelf);
        Assert.False(layer._objButtonReady.activeSelf);
    }

    #region the main menu

    // a logged-in player (own role 1) in the PVP mode of the main menu: PrepareNode shows the PrepareLayer once the
    // UIScene is up, as after the login. A leader (or a member) comes back to it in a team.
    PrepareLayer MainMenu(Action connect, bool leader = false, bool member = false)
    {
        // Each test starts a fresh scene, but the network singleton can still hold messages left
        // from before, so the queue is drained first.
        Scene.Start();
        for (NetManager net = Global.g_NetManager(); net.MessageSize() > 0;) net.receiveMessage(net.newMessage(0)); // left by an earlier test
        // UIScene is loaded before connecting, and the connect action waits until the socket is
        // up.
        EngineLoop.LoadScene("UIScene");
        connect();

        PlayerManager player = Global.g_PlayerManager();
        // Flags for PVP play with the player's own role 1; the maps give the menu the player data
        // it shows.
        player.singleVersion = false;
        player.IsPveMode = false;
        player.TeamLeader = leader;
        player.TeamMember = member;
        player.NeedSendDismissTeamToServer = player.NeedShowSingLayer = false;
        player.SelectedOwnRole = true;
        player.SelectedTryRole = false;
        player.roleIndex = 1;
        player.PlayerInfoList = Map("nickname", "Player", "exp", 0, "gold", 0, "token", 0);
        player.PlayerGodOfWealthInfo = Map("activity_left_time", 0);
        player.PlayerSignList = Map("is_sign_in_today", true);
        player.PlayerRoleList = Map("cur_own_roleid", 1, "is_use_try_role", false,
            "own_role", Vector(Map("roleid", 1, "level", 1)), "try_role", new ValueVector());
        // A fresh object stands in for the loading layer the menu expects to find.
        player.LoadingObject = new GameObject("LoadingLayer");
        Global.g_LocalDataManager().gameData.userID = UserId;
        // With a peer, this login only reaches the reader thread's list; with a server, it gets
        // the reply from the server process.
        Global.g_NetManager().sendMessage(PROTOCOL.CMD_LOGIN, Map("userid", UserId));
        // An empty stage list at stage 0 gives the PVE side something to read.
        MonoSingleton<PVEManager>.Instance.SetupStageList(new ValueVector());
        MonoSingleton<PVEManager>.Instance.setCurrentStageID(0);

        // The manager is reset before a member's team is filled, so each test starts with no
        // invites and no team.
        PVPManager pvp = Scene.Add<PVPManager>();
        pvp.ResetManager();
        if (member)
        {
            // the team that agreeing to the leader's invite made (InvitedConfirmLayer): the leader, then the player
            pvp.UserIDOfTeamLeader = 10002;
            pvp.TeamMemberListForInvited.Add(Map("userid", 10002, "nickname", "Leader", "roleid", 1, "role_level", 2, "is_ready", false));
            pvp.TeamMemberListForInvited.Add(Map("userid", UserId, "nickname", "Player", "roleid", 1, "role_level", 1, "is_ready", false));
        }
        // The node gets one frame to start, then is set to wait for the UI scene, so adding
        // UIScene afterwards makes it show the PrepareLayer.
        PrepareNode node = Scene.Add<PrepareNode>();
        Scene.Frames(1);
        node.IsMatching = false;
        node.State = PrepareLayerState.INTRO_LAYER_STATE_WAITING_LOADING_UI_SCENE;
        Scene.Add<UIScene>();
        // Set to "UIScene" so a test can see when a match changes it.
        EmptyScene.NextGameSceneName = "UIScene";
        Scene.Frames(2);
        // Two frames let UIScene build its base layer, under which the PrepareLayer is found.
        return Global.g_UIScene().CurrentBaseLayer.GetComponentInChildren<PrepareLayer>();
    }

    // the player's click on the active button at that path (the path of names down to it), as the host takes it
    static void Click(string path)
    {
        // Host.Command answers with an empty string when the click happened; any other text fails
        // the test and shows that text.
        Assert.Equal("", Host.Command("click " + path));
    }

    #endregion

    #region the other end: the server stand-in, or a peer

    void StartServer(string serverData)
    {
        m_server = new GameServerProcess(serverData);
        // The client connects to the server process on its own port.
        Connect("127.0.0.1:" + m_server.Port);
    }

    // a peer on the client's socket: it sends what the test pushes and reads what the client sends
    void StartPeer()
    {
        // Port 0 lets the system pick a free port, which is then read back from the listener.
        m_listener = new TcpListener(IPAddress.Loopback, 0);
        m_listener.Start();
        Connect("127.0.0.1:" + ((IPEndPoint)m_listener.LocalEndpoint).Port);
        // The client is already connected at this point, so accepting takes the queued connection
        // without waiting.
        m_peer = m_listener.AcceptTcpClient();
        NetworkStream stream = m_peer.GetStream();
        var reader = new Thread(() =>
        {
            // The frame reader keeps a partial frame from one read to the next, so a request split
            // over reads is counted once and only when whole.
            var frames = new NetFrame.Reader();
            byte[] buffer = new byte[8192];
            try
            {
                // Read returns 0 when the client closes its side, which ends the loop; closing the
                // peer in Dispose makes Read throw, and the catch ends the thread.
                for (int count; (count = stream.Read(buffer, 0, buffer.Length)) > 0;)
                    foreach (NetFrame frame in frames.Feed(buffer, 0, count))
                        lock (m_sent) m_sent.Add(((PROTOCOL)frame.Protocol).ToString());
            }
            catch (Exception) { }
        }) { IsBackground = true };
        reader.Start();
    }

    // the server's message (a response, or a notification), down the socket
    void Push(PROTOCOL protocol, bool response, ValueMap fields)
    {
        // The response flag picks the message type: a reply to a request, or a notification.
        object message = NetManager.ValueMapToMessage(fields, NetManager.GetMessageType(protocol, response));
        byte[] frame = new NetFrame((int)protocol, response, NetManager.SerializeMessage(message)).Pack();
        // The peer's stream is written on the test thread, while the reader thread only reads from
        // it.
        m_peer.GetStream().Write(frame, 0, frame.Length);
    }

    static void Connect(string address)
    {
        ClientSocket.ServerAddress = address;
        // Polls every 10 ms for up to 5 seconds without stepping frames, then fails the test if
        // the socket is still not connected.
        Global.g_ClientSocket().TryStartGateServer();
        var clock = Stopwatch.StartNew();
        while (!Global.g_ClientSocket().isConnect() && clock.ElapsedMilliseconds < 5000) Thread.Sleep(10);
        Assert.True(Global.g_ClientSocket().isConnect());
    }

    bool Sent(PROTOCOL protocol)
    {
        // The server process logs each request it receives with a "<- " prefix before the protocol
        // name.
        if (m_server != null) return m_server.Lines.Contains("<- " + protocol);
        lock (m_sent) return m_sent.Contains(protocol.ToString());
    }

    // frames until the condition holds (the other end's messages come in on the socket's thread)
    static void Until(Func<bool> condition)
    {
        // Each pass steps one frame, because the client handles messages from the socket's thread
        // during frames; after 5 seconds the test fails.
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
            Scene.Frames(1);
            Thread.Sleep(5);
        }
    }

    public void Dispose()
    {
        // The client socket closes first, then the peer, the listener and the server; whatever a
        // test never started is null and is skipped.
        Global.g_ClientSocket().CloseSocket();
        m_peer?.Close();
        m_listener?.Stop();
        m_server?.Dispose();
    }

    #endregion

    /// <summary>
    /// Takes keys and values in turns, so the count must be even; Map("userid", 10002, "ready",
    /// true) gives two entries.
    /// </summary>
    static ValueMap Map(params object[] pairs)
    {
        var map = new ValueMap();
        for (int i = 0; i < pairs.Length; i += 2)
        {
            object v = pairs[i + 1];
            // Nested maps and vectors go through their own typed Value constructors; any other
            // value, such as an int, string or bool, goes through the object one.
            map[(string)pairs[i]] = v is ValueMap m ? new Value(m) : v is ValueVector vv ? new Value(vv) : new Value(v);
        }
        return map;
    }

    static ValueVector Vector(params ValueMap[] maps)
    {
        // Wraps each map in a Value, in order, so the pushed lists keep the order the test wrote
        // them in.
        var vector = new ValueVector();
        foreach (ValueMap m in maps) vector.Add(new Value(m));
        return vector;
    }
}
