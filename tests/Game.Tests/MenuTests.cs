using System.Diagnostics;
using ObviVia;
using pb;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The screens: the main menu (job 4), roles (job 5), mail (job 11), daily tasks and sign-in (job 13), opened by
// UIScene as the program opens them, with the player's data and the replies from the server stand-in.
// The layers are the shipped prefabs; a test presses their buttons as the player does.
public class MenuTests : IClassFixture<MenuTests.Server>
{
    // The server stand-in, with the replies these tests read.
    public sealed class Server : IDisposable
    {
        /// <summary>
        /// The gold starts at 500. Each answer's gold replaces the player's gold, and the reward
        /// dialog shows the difference: redeem 1500 shows 1000, a single daily reward 600 shows
        /// 100. Sign-in days is 2, so the third day is today's.
        /// </summary>
        const string Data = @"{
  ""CMD_SELF_INFO"": { ""nickname"": ""Player"", ""exp"": 0, ""gold"": 500, ""token"": 30, ""barrage"": 3 },
  ""CMD_ROLE_LIST"": { ""cur_own_roleid"": 1, ""is_use_try_role"": false,
    ""own_role"": [ { ""roleid"": 1, ""level"": 2 } ], ""try_role"": [ { ""roleid"": 2, ""level"": 1, ""try_num"": 3 } ] },
  ""CMD_MAIL_LIST"": { ""mail"": [
    { ""mailid"": 1, ""type"": 4, ""sender_userid"": 10002, ""sender_nickname"": ""Friend"", ""content"": ""Race me"",
      ""sendtime"": 1700000000, ""read"": false, ""deal"": false },
    { ""mailid"": 2, ""type"": 2, ""sender_nickname"": ""System"", ""title"": ""Welcome"", ""content"": ""A gift"",
      ""attachment"": [ { ""type"": 1, ""num"": 100 } ], ""sendtime"": 1700000100, ""read"": false, ""deal"": false } ] },
  ""CMD_DAILY_TASK_LIST"": { ""task_list"": [
    { ""event_type"": 101, ""event_step"": 0, ""step"": 0, ""get_reward"": false },
    { ""event_type"": 100, ""event_step"": 0, ""step"": 1, ""get_reward"": false },
    { ""event_type"": 102, ""event_step"": 0, ""step"": 1, ""get_reward"": false } ] },
  ""CMD_GET_SINGLE_DAILY_TASK_REWARD"": { ""gold"": 600, ""token"": 30 },
  ""CMD_GET_DAILY_TASK_REWARD"": { ""gold"": 700, ""token"": 30 },
  ""CMD_CHALLENGE_LIST"": { ""challenge_list"": [ { ""roleid"": 1, ""event_type"": 1, ""event_count"": 0, ""step"": 0 } ] },
  ""CMD_SIGN_IN_LIST"": { ""sign_in_days"": 2, ""is_sign_in_today"": false, ""sign_in"": [
    { ""reward_type"": 1, ""reward_num"": 100 }, { ""reward_type"": 2, ""reward_num"": 5 }, { ""reward_type"": 1, ""reward_num"": 200 },
    { ""reward_type"": 3, ""reward_num"": 2 }, { ""reward_type"": 1, ""reward_num"": 300 }, { ""reward_type"": 2, ""reward_num"": 10 },
    { ""reward_type"": 1, ""reward_num"": 500 } ] },
  ""CMD_GET_SIGN_IN_REWARD"": { ""gold"": 700, ""token"": 30 },
  ""CMD_ROLE_UNLOCK"": { ""gold"": 200, ""token"": 30 },
  ""CMD_RANKING"": { ""rank"": 2, ""player_list"": [ { ""userid"": 7, ""rank"": 1, ""nickname"": ""Ace"", ""score"": 300 },
    { ""userid"": 8, ""rank"": 2, ""nickname"": ""Player"", ""score"": 200 }, { ""userid"": 9, ""rank"": 3, ""nickname"": ""Slow"", ""score"": 100 } ] },
  ""CMD_GET_REDEEM_CODE_REWARD"": { ""gold"": 1500, ""token"": 30, ""barrage"": 3 }
}";
        /// <summary>
        /// Disposed by xUnit once the class's tests have run.
        /// </summary>
        internal readonly GameServerProcess Process = new GameServerProcess(Data);

        public void Dispose()
        {
            Process.Dispose();
        }
    }

    readonly GameServerProcess m_server;

    public MenuTests(Server server)
    {
        m_server = server.Process;
    }

    // Job 4: the navigation opens the option layer over the base layer, its button changes a setting, and closing it
    // goes back to the base layer; so does the shop.
    [Fact]
    public void NavigationOpensTheOptionLayerAndItsCloseButtonGoesBack()
    {
        StartMenu();
        // Set on before the menu opens, so the layer starts with the On icon and one press turns
        // it off.
        Global.g_LocalDataManager().gameData.bgmPlay = true;
        UIScene ui = ShowMenu();

        NavigationLayer navigation = ui.CurrentNaviLayer.GetComponentInChildren<NavigationLayer>();
        // "500" is CMD_SELF_INFO's gold.
        Assert.Equal("500", navigation._gold.GetComponent<Text>().text);
        Press(ui.CurrentNaviLayer, "Option");
        Scene.Frames(1);
        OptionLayer option = ui.CurrentCurrentLayer.GetComponentInChildren<OptionLayer>();
        Assert.True(option._BGMOnIcon.activeSelf);
        Press(ui.CurrentCurrentLayer, "BGM");
        // The press writes the setting at once, without a frame.
        Assert.False(Global.g_LocalDataManager().gameData.bgmPlay);
        Assert.True(option._BGMOffIcon.activeSelf);

        Press(ui.CurrentCurrentLayer, "Close");
        Scene.Frames(1);
        // Unity's equality: the destroyed layer compares equal to null.
        Assert.True(ui.CurrentCurrentLayer == null);
        Assert.True(ui.CurrentBaseLayer.activeSelf);

        // the shop (no script of its own) closes as well
        Press(ui.CurrentNaviLayer, "Shop");
        Scene.Frames(1);
        // With no script to look for, the shop is found by its name. "(Clone)" is the suffix
        // Instantiate gives.
        Assert.Equal("ShopLayer(Clone)", ui.CurrentCurrentLayer.name);
        Press(ui.CurrentCurrentLayer, "Close");
        Scene.Frames(1);
        Assert.True(ui.CurrentCurrentLayer == null);
    }

    // Job 4: the league's ranking layer, opened from the navigation, lists the server's players (rank, name, score) and
    // the player's own rank; its Reward shows the league's rewards of LeagueRanking.json.
    [Fact]
    public void RankingLayerListsTheServersPlayersAndItsRewardShowsTheRewards()
    {
        StartMenu();
        UIScene ui = ShowMenu();

        Press(ui.CurrentNaviLayer, "Ranking");
        RankingLayer ranking = null;
        // The layer is looked up again each frame. Its grid fills only when the ranking reply
        // arrives, with one row for each of the three players.
        Frames(() => (ranking = ui.CurrentCurrentLayer.GetComponent<RankingLayer>())._objScrollRankGrid.transform.childCount == 3);
        Transform second = ranking._objScrollRankGrid.transform.GetChild(1);
        // The second row is the player at rank 2: "2", "Player", "200".
        Assert.Equal(new[] { "2", "Player", "200" }, new[] { "Rank", "Name", "Score" }.Select(text => second.Find(text).GetComponent<Text>().text));
        Assert.Equal("2", ranking._objTextMyRank.GetComponent<Text>().text);

        Press(ui.CurrentCurrentLayer, "Reward");
        Scene.Frames(2);
        RewardLayer reward = ui.CurrentCurrentLayer.GetComponent<RewardLayer>();
        Assert.Equal("第2-3名", reward._objReward2.GetComponent<RewardItem>()._objTextRank.GetComponent<Text>().text);
        Assert.Equal("3000", reward._objReward2.GetComponent<RewardItem>()._objTextGold.GetComponent<Text>().text);
        Assert.False(reward._objReward5.activeSelf);
    }

    // Job 4: the exchange code layer sends nothing for an empty code; a typed code goes to the server, and the answer's
    // gold becomes the player's and the menu's, its gain shown.
    [Fact]
    public void ExchangeCodeSendsATypedCodeAndTheGoldFollowsTheAnswer()
    {
        StartMenu();
        UIScene ui = ShowMenu();
        Press(ui.CurrentNaviLayer, "Option");
        Scene.Frames(1);
        Press(ui.CurrentCurrentLayer, "ExchangeCode");
        Scene.Frames(1);
        GameObject layer = ui.CurrentCurrentLayer;
        // Counted before acting, since earlier tests on the shared server may have sent this
        // request.
        int sent = Received(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD);

        // This press has an empty code. That nothing was sent is proven by the exact count of sent
        // + 1 below.
        Press(layer, "OK");
        layer.transform.Find("CodeInput").GetComponent<InputField>().text = "GIFT2026";
        Press(layer, "OK");
        Frames(() => UnityEngine.Object.FindObjectOfType<ShowRewardDialog>() != null);
        Scene.Frames(1);
        Until(() => Received(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD) > sent);
        Assert.Equal(sent + 1, Received(PROTOCOL.CMD_GET_REDEEM_CODE_REWARD));
        Assert.Equal(1500, Global.g_PlayerManager().PlayerInfoList["gold"].AsInt());
        Assert.Equal("1500", ui.CurrentNaviLayer.GetComponentInChildren<NavigationLayer>()._gold.GetComponent<Text>().text);
        // "1000" is the answer's 1500 less the 500 before.
        Assert.Equal("1000", UnityEngine.Object.FindObjectOfType<ShowRewardDialog>()._objTextRewardNum.GetComponent<Text>().text);
    }

    // Job 5: choosing the try role marks it and keeps it chosen (first of the list) when the role layer opens again.
    [Fact]
    public void ChosenTryRoleStaysChosenWhenTheRoleLayerOpensAgain()
    {
        StartMenu();
        UIScene ui = ShowMenu();
        ui.ShowRoleChooseLayer();
        Scene.Frames(2);

        RoleItem[] roles = RoleItems(ui);
        Assert.Equal(14, roles.Length);
        // The own role, cur_own_roleid 1, comes first and is chosen when the layer opens.
        Assert.True(roles[0].RoleID == 1 && roles[0].m_choose.activeSelf);
        RoleItem tryRole = roles.Single(role => role.IsTryRole);
        Assert.Equal(2, tryRole.RoleID);
        Press(tryRole.gameObject, "Choose");
        Assert.True(tryRole.m_choose.activeSelf);
        Assert.False(roles[0].m_choose.activeSelf);
        Assert.True(Global.g_PlayerManager().SelectedTryRole);
        // TryRoleIndex holds the try role's id, 2.
        Assert.Equal(2, Global.g_PlayerManager().TryRoleIndex);

        Press(ui.CurrentBaseLayer, "Back");
        Scene.Frames(1);
        ui.ShowRoleChooseLayer();
        Scene.Frames(2);
        roles = RoleItems(ui);
        // Reopened, the chosen try role comes first and stays chosen.
        Assert.True(roles[0].IsTryRole && roles[0].m_choose.activeSelf);
        Assert.False(roles.Single(role => role.RoleID == 1 && !role.IsLocked).m_choose.activeSelf);
    }

    // Job 5: a locked role's unlock is refused with the not-enough-gold dialog while the gold is short (nothing is
    // sent); with enough gold the confirm dialog unlocks it, and its unlock button becomes the upgrade button.
    [Fact]
    public void RoleUnlockIsRefusedWhileTheGoldIsShortAndConfirmedWhenEnough()
    {
        StartMenu();
        UIScene ui = ShowMenu();
        ui.ShowRoleChooseLayer();
        Scene.Frames(2);
        // Role 3 is neither owned nor tried, so it is locked.
        RoleItem pinocchio = RoleItems(ui).Single(role => role.RoleID == 3);
        Assert.True(pinocchio.IsLocked && pinocchio._objButtonUnlock.activeSelf);
        int unlocks = Received(PROTOCOL.CMD_ROLE_UNLOCK);

        // At 500 gold, against the 600 cost shown below, Choose on a locked role opens the
        // not-enough-gold layer and not the confirm dialog.
        Press(pinocchio.gameObject, "Choose");
        Scene.Frames(1);
        Assert.NotNull(GameObject.Find("NotEnoughGoldLayer(Clone)"));
        Assert.Null(UnityEngine.Object.FindObjectOfType<UnlockConfirmDialog>());

        // 800 is at least the 600 cost. The answer's gold of 200 is 800 less 600.
        Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(800);
        Press(pinocchio.gameObject, "Unlock");
        Scene.Frames(1);
        Assert.Null(GameObject.Find("NotEnoughGoldLayer(Clone)"));
        UnlockConfirmDialog dialog = UnityEngine.Object.FindObjectOfType<UnlockConfirmDialog>();
        Assert.Equal("600", dialog.costNum.GetComponent<Text>().text);
        Assert.True(dialog.goldIcon.activeSelf && !dialog.jokeIcon.activeSelf);
        Press(dialog.gameObject, "Ok");
        Frames(() => !pinocchio.IsLocked);
        Scene.Frames(1);
        Assert.Null(UnityEngine.Object.FindObjectOfType<UnlockConfirmDialog>());
        Until(() => Received(PROTOCOL.CMD_ROLE_UNLOCK) > unlocks);
        Assert.Equal(unlocks + 1, Received(PROTOCOL.CMD_ROLE_UNLOCK));
        Assert.True(pinocchio._objButtonUpgrade.activeSelf && !pinocchio._objButtonUnlock.activeSelf);
        // The owned role list now holds role 3.
        Assert.Contains(Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector(), role => role.AsValueMap()["roleid"].AsInt() == 3);
    }

    // Job 11: the mail list shows the two mails, newest first; the friend's mail opened is read, and deleted from its
    // layer it leaves one mail in the list.
    [Fact]
    public void MailListShowsTwoMailsAndOneDeletedLeavesOne()
    {
        StartMenu();
        UIScene ui = ShowMenu();

        Press(ui.CurrentNaviLayer, "Social");
        MailListLayer list = null;
        Frames(() => (list = ui.CurrentCurrentLayer.GetComponent<MailListLayer>())._objScrollMailGrid.transform.childCount == 2);
        Scene.Frames(1);
        MailListItem[] mails = list._objScrollMailGrid.GetComponentsInChildren<MailListItem>();
        // The system mail's larger sendtime puts it first. It shows its title, and the friend's
        // mail, which has no title, shows its content, each after a bracketed tag.
        Assert.Equal("【系统】Welcome", mails[0]._objTextMailTitle.GetComponent<Text>().text);
        Assert.Equal("【Friend】Race me", mails[1]._objTextMailTitle.GetComponent<Text>().text);
        Assert.True(mails[1]._objBgNew.activeSelf);
        // Both mails are unread.
        Assert.Equal("2", list._objMailRedpointNum.GetComponent<Text>().text);

        Press(mails[1].gameObject, "Open");
        MailFriendLayer friendMail = UnityEngine.Object.FindObjectOfType<MailFriendLayer>();
        Frames(() => friendMail._objMailContent.GetComponent<Text>().text == "Race me");
        // With the friend's mail opened, one mail is left not dealt with.
        Assert.Equal(1, MailManager.Instance.MailNotDealNum);
        Press(friendMail.gameObject, "Delete");
        Frames(() => MailManager.Instance.MailList.Count == 1);
        Scene.Frames(1);
        Assert.Null(UnityEngine.Object.FindObjectOfType<MailFriendLayer>());
        Assert.Equal("删除成功", UnityEngine.Object.FindObjectOfType<SingleLineTipsDialog>().TextTips);
        mails = list._objScrollMailGrid.GetComponentsInChildren<MailListItem>();
        // The mail left is the system mail, mailid 2.
        Assert.Equal(2, mails.Single().MailInfo["mailid"].AsInt());
    }

    // Job 13: a finished daily task's reward taken from its item turns its button into the done mark and shows the
    // reward; the get-all button takes the other finished task's; the roles' challenges are left as they were.
    [Fact]
    public void DailyRewardsTakenTurnTheirButtonsIntoDoneMarks()
    {
        StartMenu();
        UIScene ui = ShowMenu();

        Press(ui.CurrentNaviLayer, "Career");
        DailyLayer daily = null;
        Frames(() => DailyItems(daily = ui.CurrentCurrentLayer.GetComponent<DailyLayer>()).Length == 3);
        Scene.Frames(1);
        // Tasks 100 and 102 have step 1 and show the finish button. Task 101 has step 0 and does
        // not.
        DailyItem match = DailyItems(daily).Single(item => item.EventType == 100);
        Assert.True(match._objButtonFinish.activeSelf && !match._objIconOver.activeSelf);
        Assert.False(DailyItems(daily).Single(item => item.EventType == 101)._objButtonFinish.activeSelf);

        Press(match.gameObject, "Get");
        Frames(() => UnityEngine.Object.FindObjectOfType<ShowRewardDialog>() != null);
        Scene.Frames(1);
        match = DailyItems(daily).Single(item => item.EventType == 100);
        Assert.True(match._objIconOver.activeSelf && !match._objButtonFinish.activeSelf);
        // The answer's 600 less the 500 before gives the "100" shown.
        Assert.Equal(600, Global.g_PlayerManager().PlayerInfoList["gold"].AsInt());
        Assert.Equal("100", UnityEngine.Object.FindObjectOfType<ShowRewardDialog>()._objTextRewardNum.GetComponent<Text>().text);
        // Get-all stays pressable while task 102 is finished but not rewarded.
        Assert.True(daily.getRewardButton.GetComponent<Button>().interactable);

        Press(daily.gameObject, "GetReward");
        // The first reward dialog is still open, so the second makes two.
        Frames(() => UnityEngine.Object.FindObjectsOfType<ShowRewardDialog>().Length == 2);
        Scene.Frames(1);
        DailyItem barrage = DailyItems(daily).Single(item => item.EventType == 102);
        Assert.True(barrage._objIconOver.activeSelf && !barrage._objButtonFinish.activeSelf);
        Assert.Equal(700, Global.g_PlayerManager().PlayerInfoList["gold"].AsInt());
        // With no finished task left unrewarded, get-all is disabled.
        Assert.False(daily.getRewardButton.GetComponent<Button>().interactable);
        // Role 1's single challenge entry is unchanged.
        Assert.Single(Global.g_PlayerManager().GetChallengeStateByRoleId(1));
    }

    // Job 13: the sign layer, shown on entering the menu when today is not signed, marks the signed days and today's;
    // today's item signs, and its reward is shown.
    [Fact]
    public void SignLayerSignsTodayAndShowsItsReward()
    {
        StartMenu();
        // StartMenu turns the sign layer off. Here it is on because today is not signed.
        Global.g_PlayerManager().NeedShowSingLayer = !Global.g_PlayerManager().PlayerSignList["is_sign_in_today"].AsBool();
        UIScene ui = ShowMenu();

        SignLayer sign = ui.CurrentCurrentLayer.GetComponent<SignLayer>();
        Frames(() => SignItems(sign).Length == 7);
        Scene.Frames(1);
        SignItem[] days = SignItems(sign);
        // Two days signed: days 0 and 1 are marked and covered. Day 2 is today and can be pressed,
        // day 3 cannot.
        Assert.True(days[1]._objIconSigned.activeSelf && days[1]._objCover.activeSelf);
        Assert.True(days[2]._objSignToday.activeSelf && !days[2]._objIconSigned.activeSelf);
        Assert.True(days[2].GetComponent<Button>().interactable);
        Assert.False(days[3].GetComponent<Button>().interactable);

        days[2].GetComponent<Button>().onClick.Invoke();
        Frames(() => UnityEngine.Object.FindObjectOfType<ShowRewardDialog>() != null);
        Scene.Frames(1);
        // Today's item is the third, whose reward_num is 200.
        Assert.Equal("200", UnityEngine.Object.FindObjectOfType<ShowRewardDialog>()._objTextRewardNum.GetComponent<Text>().text);
        Assert.True(days[2]._objIconSigned.activeSelf && days[2]._objIconSigned.GetComponent<Animator>().enabled);
        Assert.False(days[2].GetComponent<Button>().interactable);
        Assert.Equal(3, Global.g_PlayerManager().PlayerSignList["sign_in_days"].AsInt());
        Assert.True(Global.g_PlayerManager().PlayerSignList["is_sign_in_today"].AsBool());
        Assert.Equal(700, Global.g_PlayerManager().PlayerInfoList["gold"].AsInt());
    }

    // the requests the server has received
    int Received(PROTOCOL protocol)
    {
        // The server prints "<- " and the command name, which is the enum's name.
        return m_server.Lines.Count(line => line == "<- " + protocol);
    }

    static RoleItem[] RoleItems(UIScene ui)
    {
        return ui.CurrentBaseLayer.GetComponent<RoleChooseLayer>().ScrollRoleGrid.GetComponentsInChildren<RoleItem>();
    }

    static DailyItem[] DailyItems(DailyLayer daily)
    {
        return daily._objScrollRecordGrid.GetComponentsInChildren<DailyItem>();
    }

    static SignItem[] SignItems(SignLayer sign)
    {
        return sign._objScrollSignGrid.GetComponentsInChildren<SignItem>();
    }

    #region the scene as the login leaves it

    // a new start, connected to the server, with the player's data fetched as PrepareNode fetches it at the login,
    // and the navigation's prefab
    void StartMenu()
    {
        Scene.Start();

        ClientSocket.ServerAddress = "127.0.0.1:" + m_server.Port;
        Singleton<ClientSocket>.getInstance().TryStartGateServer();
        Until(() => Singleton<ClientSocket>.getInstance().isConnect());
        NetManager net = Global.g_NetManager();
        net.ConnectSocket();
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));

        PlayerManager player = Global.g_PlayerManager();
        player.singleVersion = false;
        player.TeamLeader = player.TeamMember = false;
        player.PlayerChallengeState = Reply(PROTOCOL.CMD_CHALLENGE_LIST)["challenge_list"].AsValueVector();
        player.PlayerChallengeNotify = new ValueVector();
        player.PlayerCareerNotify = new ValueVector();
        player.PlayerDailyNotify = new ValueVector();
        player.PlayerInfoList = Reply(PROTOCOL.CMD_SELF_INFO);
        player.PlayerFriendsApplicationList = new ValueVector();
        player.PlayerMailList = Reply(PROTOCOL.CMD_MAIL_LIST)["mail"].AsValueVector();
        player.PlayerCashCowInfo = Reply(PROTOCOL.CMD_GET_GOLD_TREE_DATA);
        // no pb message carries CMD_GET_RIVER_GOD (it is not sent): the activity's info as an ended one
        player.PlayerGodOfWealthInfo = new ValueMap { { "activity_left_time", new Value(0) } };
        player.PlayerRoleList = Reply(PROTOCOL.CMD_ROLE_LIST);
        player.PlayerSignList = Reply(PROTOCOL.CMD_SIGN_IN_LIST);
        // The sign layer stays off unless a test turns it on.
        player.NeedShowSingLayer = false;
        // the role that the prepare layer takes (its prefab is not built here)
        player.roleIndex = player.PlayerRoleList["cur_own_roleid"].AsInt();
        player.SelectedOwnRole = true;
        player.SelectedTryRole = false;
        PrepareNode.Instance.IsMatching = false;
    }

    // UIScene as the host builds it, showing the prepare layer and the navigation as PrepareNode asks it to
    static UIScene ShowMenu()
    {
        UIScene ui = Scene.Add<UIScene>();
        ui.ShowPrepareLayer();
        Scene.Frames(1);
        return ui;
    }

    static ValueMap Reply(PROTOCOL protocol)
    {
        Global.g_NetManager().sendMessage(protocol, null);
        ValueMap reply = null;
        // No frames run while waiting; the answer arrives on the network's own threads.
        Until(() => (reply = Global.g_NetManager().receiveMessage(protocol)) != null);
        return reply;
    }

    // frames run (and the replies come in) until done
    static void Frames(Func<bool> done)
    {
        // One frame runs before each check, so layers get their updates while the replies come in.
        Until(() => { Scene.Frames(1); return done(); });
    }

    /// <summary>
    /// Fails the test after 5 s, where LoadingAndAdsTests' Until returns false after 10 s.
    /// </summary>
    static void Until(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
            Thread.Sleep(5);
        }
    }

    #endregion

    #region prefabs

    // the player presses the button at `path` in `layer`
    static void Press(GameObject layer, string path)
    {
        // The click is invoked directly, with no frame run. Transform.Find gives null for a wrong
        // path, so the test fails with a null reference.
        layer.transform.Find(path).GetComponent<Button>().onClick.Invoke();
    }

    #endregion
}
