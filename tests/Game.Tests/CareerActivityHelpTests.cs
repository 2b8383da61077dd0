using System.Diagnostics;
using System.Reflection;
using ObviVia;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 14 (career and achievements), 15 (activities), 16 (help demos), against the server stand-in.
public class CareerActivityHelpTests : IDisposable
{
    GameServerProcess m_server;
    readonly List<string> m_log = new List<string>();

    public CareerActivityHelpTests() { Debug.LogWritten += m_log.Add; }

    public void Dispose()
    {
        // Unhooked so that later tests' log lines don't land in this instance's list.
        Debug.LogWritten -= m_log.Add;
        // The socket is a process-wide singleton. It is closed and its address cleared so the next
        // test's Start connects to that test's own server.
        Singleton<ClientSocket>.getInstance().CloseSocket();
        ClientSocket.ServerAddress = null;
        // Null when the test failed before Start made a server.
        m_server?.Dispose();
    }

    // Job 14: a career step's reward taken on its item, the item shows the next step and the reward is shown.
    [Fact]
    public void CareerStepRewardTakenShowsNextStep()
    {
        Start(@"{ ""CMD_CAREER_LIST"": { ""career_list"": [ { ""careerid"": 1, ""event_count"": 60, ""step"": 0 } ] },
                  ""CMD_GET_SINGLE_CAREER_REWARD"": { ""gold"": 5300, ""token"": 30 } }");
        // The notify list holds career 1; taking its reward must empty it.
        Global.g_PlayerManager().PlayerCareerNotify = Vector(Map("careerid", 1));
        AddUIScene();
        CareerLayer layer = OpenCareerLayer();
        // The reply lists only career 1, yet the wait is for all three items to be built.
        Frames(() => layer.GetComponentsInChildren<CareerItem>().Length == 3);
        Scene.Frames(1);
        CareerItem item = layer.GetComponentsInChildren<CareerItem>().Single(i => i.CareerID == 1);
        Assert.True(item._objButtonGetReward.activeSelf);

        item._objButtonGetReward.GetComponent<Button>().onClick.Invoke();
        // 5300 is the 5000 set by Start plus the 300 reward checked below.
        Frames(() => Gold() == 5300);
        Scene.Frames(1);
        Assert.Equal("60/100", item._objTextProgress.GetComponent<Text>().text);
        Assert.Equal("10", item._objTextNum.GetComponent<Text>().text);
        Assert.True(item._objIconJoke.activeSelf);
        Assert.True(item._objStar_02.activeSelf && !item._objStar_03.activeSelf);
        Assert.False(item._objButtonGetReward.activeSelf);
        Assert.Equal(1, Global.g_PlayerManager().PlayerCareerState[0].AsValueMap()["step"].AsInt());
        Assert.Empty(Global.g_PlayerManager().PlayerCareerNotify);
        Assert.Equal("300", ShownReward().RewardNum);
        NoErrors();
    }

    // Job 14: the layer's own reward button takes every reached step at once: the items are laid out reached first,
    // then by progress, the completed last; the rewards are shown one after another and the states move on.
    [Fact]
    public void CareerRewardsTakenAtOnceAreShownInTurn()
    {
        // Career 1 at step 4 is completed, career 2 has not reached its first step (5 of 10), and
        // career 3 has reached its first step with 60 events. That gives the expected order 3, 2,
        // 1.
        Start(@"{ ""CMD_CAREER_LIST"": { ""career_list"": [ { ""careerid"": 1, ""event_count"": 1000, ""step"": 4 },
                    { ""careerid"": 2, ""event_count"": 5, ""step"": -1 }, { ""careerid"": 3, ""event_count"": 60, ""step"": -1 } ] },
                  ""CMD_GET_CAREER_REWARD"": { ""gold"": 5400, ""token"": 30 } }");
        AddUIScene();
        CareerLayer layer = OpenCareerLayer();
        Frames(() => layer.m_objScrollRoleGrid.transform.childCount == 3);
        Scene.Frames(1);
        CareerItem[] items = layer.m_objScrollRoleGrid.GetComponentsInChildren<CareerItem>();
        Assert.Equal(new[] { 3, 2, 1 }, items.Select(i => i.CareerID));
        Assert.Equal("5/10", items[1]._objTextProgress.GetComponent<Text>().text);
        Assert.True(items[2]._objIconFinish.activeSelf && items[2]._objStar_05.activeSelf);
        Assert.True(layer.getRewardButton.GetComponent<Button>().interactable);

        layer.getRewardButton.GetComponent<Button>().onClick.Invoke();
        Frames(() => Gold() == 5400);
        Assert.False(layer.getRewardButton.GetComponent<Button>().interactable);
        // Each reward opens a fresh ShowRewardLayer clone, so dialogs are keyed by instance id.
        // Polling every frame catches one that shows only briefly.
        var shown = new Dictionary<int, string>();
        Frames(() =>
        {
            GameObject dialog = GameObject.Find("ShowRewardLayer(Clone)");
            if (dialog != null) shown[dialog.GetInstanceID()] = ShownReward().RewardNum;
            return shown.Count == 2;
        });
        Assert.Equal(new[] { "100", "300" }, shown.Values);
        ValueMap third = Global.g_PlayerManager().PlayerCareerState.Select(v => v.AsValueMap()).Single(m => m["careerid"].AsInt() == 3);
        // From step -1 to 1 is two steps, one per shown reward.
        Assert.Equal(1, third["step"].AsInt());
        Scene.Frames(1);
        CareerItem again = layer.m_objScrollRoleGrid.GetComponentsInChildren<CareerItem>().Single(i => i.CareerID == 3);
        Assert.Equal("60/100", again._objTextProgress.GetComponent<Text>().text);
        NoErrors();
    }

    // Job 15: the list of activities from the server's time, a new-man task's reward taken, the task shown as taken.
    [Fact]
    public void ActivityTaskRewardTakenMarksTheTaskOver()
    {
        // 5500 is 5000 plus the 500 shown.
        Start(@"{ ""CMD_GET_ACTIVITY_TASK_REWARD"": { ""gold"": 5500, ""token"": 30, ""barrage"": 3 } }");
        Global.g_PlayerManager().PlayerActivityList = Vector(Map("task_id", 101, "finish_num", 1, "is_over", false));
        // Runs after the list is set, so the manager's state is built from this list.
        ActivityManager.Instance.RefreshActivityState();
        AddUIScene();
        ActivityLayer layer = OpenActivityLayer();
        ActivityItem activity = layer.GetComponentsInChildren<ActivityItem>()[0];
        ActivityItemContent task = layer.GetComponentsInChildren<ActivityItemContent>()[0];
        Assert.Equal("新人活动", activity._objTextName.GetComponent<Text>().text);
        Assert.Equal("1", activity._objRedPointNum.GetComponent<Text>().text);
        Assert.Equal(101, task.TaskInfo["TaskId"].AsInt());
        Assert.True(task._objButtonGet.activeSelf);

        task._objButtonGet.GetComponent<Button>().onClick.Invoke();
        Frames(() => Gold() == 5500);
        Assert.True(task._objButtonGot.activeSelf && !task._objButtonGet.activeSelf);
        Assert.True(Global.g_PlayerManager().PlayerActivityList[0].AsValueMap()["is_over"].AsBool());
        Assert.False(activity._objRedPoint.activeSelf);
        // Still present: task 101 is not the new-man activity's last task.
        Assert.True(ActivityManager.Instance.IsNewManActivityExist);
        Assert.Equal("500", ShownReward().RewardNum);
        NoErrors();
    }

    // Job 15: the new-man activity's last task, a role: the role is unlocked and named in the reward, and the new-man
    // activity is over.
    [Fact]
    public void NewManActivityEndsWithItsRoleReward()
    {
        Start("{}");
        Global.g_PlayerManager().PlayerActivityList = Vector(Map("task_id", 101, "finish_num", 1, "is_over", true),
            Map("task_id", 102, "finish_num", 1, "is_over", false));
        // Only role 1 is owned, so the unlocked role is appended at index 1.
        Global.g_PlayerManager().PlayerRoleList = Map("own_role", Vector(Map("roleid", 1, "level", 1)));
        ActivityManager.Instance.RefreshActivityState();
        Assert.True(ActivityManager.Instance.IsNewManActivityExist);
        AddUIScene();
        ActivityLayer layer = OpenActivityLayer();
        ActivityItemContent task = layer.GetComponentsInChildren<ActivityItemContent>()[0];
        Assert.Equal(102, task.TaskInfo["TaskId"].AsInt());

        task._objButtonGet.GetComponent<Button>().onClick.Invoke();
        // This reward carries no gold, so the wait is on the layer's sending flag instead.
        Frames(() => !layer.IsSendingMsg);
        Assert.Equal(11, Global.g_PlayerManager().PlayerRoleList["own_role"].AsValueVector()[1].AsValueMap()["roleid"].AsInt());
        Assert.True(ShownReward().RewardForAcitivityUnlockRole);
        Assert.Equal("五娃", ShownReward().RewardNum);
        Assert.False(ActivityManager.Instance.IsNewManActivityExist);
        Assert.Equal(0, ActivityManager.Instance.NumNotReadAndCanGet);
        NoErrors();
    }

    // Job 15: a task's reward asked twice while the first request waits goes once; refused by the server, nothing is
    // given, the task stays to be taken and can be asked again.
    [Fact]
    public void ActivityRewardRefusedLeavesTheTaskToTake()
    {
        // A refused reply that still carries gold: the gold must stay at 5000, proving the reply's
        // fields are not applied.
        Start(@"{ ""CMD_GET_ACTIVITY_TASK_REWARD"": { ""status_code"": 203, ""gold"": 9999 } }");
        Global.g_PlayerManager().PlayerActivityList = Vector(Map("task_id", 101, "finish_num", 1, "is_over", false));
        AddUIScene();
        ActivityLayer layer = OpenActivityLayer();
        ActivityItemContent task = layer.GetComponentsInChildren<ActivityItemContent>()[0];

        task._objButtonGet.GetComponent<Button>().onClick.Invoke();
        // The second press comes while the first request is pending; only one request may reach
        // the server.
        task._objButtonGet.GetComponent<Button>().onClick.Invoke();
        Frames(() => !layer.IsSendingMsg);
        // The server logs the request on its own; wait until it has, so the count below is not
        // read too early.
        Wait(() => Requests(pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD) > 0);
        Assert.Equal(1, Requests(pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD));
        Assert.Equal(5000, Gold());
        Assert.True(task._objButtonGet.activeSelf && !task._objButtonGot.activeSelf);
        Assert.False(Global.g_PlayerManager().PlayerActivityList[0].AsValueMap()["is_over"].AsBool());
        Assert.Null(GameObject.Find("ShowRewardLayer(Clone)"));
        task._objButtonGet.GetComponent<Button>().onClick.Invoke();
        // After a refusal the button works again: a second request arrives.
        Wait(() => Requests(pb.PROTOCOL.CMD_GET_ACTIVITY_TASK_REWARD) == 2);
        NoErrors();
    }

    // Job 15: the activity layer opened again (its button pressed while it shows) lists the same activities: nothing
    // of the first one's lists is carried into the second.
    [Fact]
    public void ActivityLayerOpenedAgainListsTheSameActivities()
    {
        Start("{}");
        Global.g_PlayerManager().PlayerActivityList = new ValueVector();
        AddUIScene();
        OpenActivityLayer();
        // Opened a second time over the first; the count would double if the first opening's lists
        // were kept.
        ActivityLayer layer = OpenActivityLayer();
        Assert.Equal(2, layer.GetComponentsInChildren<ActivityItem>().Length);
        Assert.True(layer.GetComponentsInChildren<ActivityItem>()[0]._objHighLight.activeSelf);
        NoErrors();
    }

    // Job 15: with every activity over (the lasting one's tasks done, the timed one's end past), the layer opens empty
    [Fact]
    public void ActivityLayerWithEveryActivityOverOpensEmpty()
    {
        // A server time past the timed activity's end, with both new-man tasks over.
        Start(@"{ ""CMD_SERVER_TIME"": { ""time"": 2000000001 } }");
        Global.g_PlayerManager().PlayerActivityList = Vector(Map("task_id", 101, "is_over", true), Map("task_id", 102, "is_over", true));
        AddUIScene();
        // OpenActivityLayer is not used here because it waits for a task, and none ever shows when
        // every activity is over.
        Global.g_UIScene().ShowActivityLayer(0);
        ActivityLayer layer = Global.g_UIScene().CurrentCurrentLayer.GetComponent<ActivityLayer>();
        // The exact text the layer logs once the server's time has arrived; the match is literal.
        Frames(() => m_log.Contains("tiem is:2000000001"));
        Assert.Empty(layer.GetComponentsInChildren<ActivityItem>());
        NoErrors();
    }

    // Job 15: the activity layer opened for one activity (as a role's unlock button does) shows that one's tasks and
    // text; another activity's button shows its tasks, the highlight following.
    [Fact]
    public void ActivityOpenedForOneShowsItsTasks()
    {
        Start("{}");
        Global.g_PlayerManager().PlayerActivityList = new ValueVector();
        ActivityManager.Instance.RefreshActivityState();
        AddUIScene();
        ActivityLayer layer = OpenActivityLayer(2);
        ActivityItem[] activities = layer.GetComponentsInChildren<ActivityItem>();
        Assert.Equal(new[] { 1, 2 }, activities.Select(a => a.ActivityID));
        Assert.True(activities[1]._objHighLight.activeSelf && !activities[0]._objHighLight.activeSelf);
        Assert.Equal(new[] { 201, 202 }, layer.GetComponentsInChildren<ActivityItemContent>().Select(t => t.TaskInfo["TaskId"].AsInt()));
        Assert.Equal("活动期间完成比赛\n赢取冷笑话币", layer._objTextDesc.GetComponent<Text>().text);

        activities[0].GetComponent<Button>().onClick.Invoke();
        Scene.Frames(1);
        Assert.True(activities[0]._objHighLight.activeSelf && !activities[1]._objHighLight.activeSelf);
        Assert.Equal(new[] { 101, 102 }, layer.GetComponentsInChildren<ActivityItemContent>().Select(t => t.TaskInfo["TaskId"].AsInt()));
        Assert.Equal("永久", layer._objTextCD.GetComponent<Text>().text);
        NoErrors();
    }

    // Job 15: the cash cow shaken (the device's acceleration), one of its men drops and the gold it brought is shown;
    // when the reward closes, the tree shows the server's new state.
    [Fact]
    public void CashCowShakenDropsAManAndShowsItsGold()
    {
        // Shared by both replies. The shown rate "1.5 倍" comes from man1_rate.
        const string tree = @"""base_shake_gold"": 100, ""tree_level"": 0, ""tree_levelup_exp"": 10, ""man1_rate"": 1.5,
            ""gold_tree1_level_limit"": 0, ""gold_tree2_level_limit"": 2, ""gold_tree3_level_limit"": 4";
        Start(@"{ ""CMD_GET_GOLD_TREE_DATA"": { ""free_shake_times"": 3, ""tree_cur_exp"": 0, " + tree + @" },
                  ""CMD_GET_GOLD_TREE_DROP"": { ""gold"": 5150, ""token"": 30, ""drop_man"": 0, ""free_shake_times"": 2, ""tree_cur_exp"": 1, " + tree + " } }");
        AddUIScene();
        CashCowLayer layer = OpenCashCowLayer();
        Frames(() => layer.IsInitOK);
        Assert.True(layer._itemOnePos.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("今日剩余次数 3", layer._objTextLeftFreeNum.GetComponent<Text>().text);
        Assert.Equal("1.5 倍", layer._objTextOne.GetComponent<Text>().text);

        // A strong upward acceleration for one frame counts as a heavy shake. It is reset so the
        // next frame does not shake again.
        Input.acceleration = new Vector3(0f, 2.5f, 0f);
        Scene.Frames(1);
        Input.acceleration = Vector3.zero;
        Assert.True(layer.IsShakeHeavily);
        GameObject dropping = layer._itemOnePos.transform.GetChild(0).gameObject;
        Frames(() => GameObject.Find("ShowRewardLayer(Clone)") != null);
        // The dropped man is destroyed; Unity's object comparison makes a destroyed object false.
        Assert.False(dropping);
        Assert.Equal(5150, Gold());
        Assert.Equal("150", ShownReward().RewardNum);
        Assert.False(layer.IsShakeHeavily);

        // The reward dialog closes by itself; only then does the tree take the server's new state.
        Frames(() => GameObject.Find("ShowRewardLayer(Clone)") == null);
        Scene.Frames(1);
        Assert.True(layer.IsInitOK);
        Assert.Equal("1/10", layer._objTextExp.GetComponent<Text>().text);
        Assert.Equal("今日剩余次数 2", layer._objTextLeftFreeNum.GetComponent<Text>().text);
        Assert.True(layer._itemOnePos.transform.GetChild(0).gameObject.activeSelf);
        NoErrors();
    }

    // Job 15: the cash cow shaken without a free shake and without the tokens it costs: it says so and asks nothing.
    [Fact]
    public void CashCowWithoutTokensIsNotShaken()
    {
        // 40 tokens to pay against the player's 30 from Start, with no free shake left.
        Start(@"{ ""CMD_GET_GOLD_TREE_DATA"": { ""free_shake_times"": 0, ""pay_token"": 40, ""tree_levelup_exp"": 10 } }");
        AddUIScene();
        CashCowLayer layer = OpenCashCowLayer();
        Frames(() => layer.IsInitOK);
        Assert.True(layer._objCostTokenNum.activeSelf);
        Assert.Equal("40", layer._objTextCostTokeNum.GetComponent<Text>().text);

        layer.transform.Find("Shake").GetComponent<Button>().onClick.Invoke();
        Scene.Frames(1);
        Assert.Equal("冷笑话不足", GameObject.Find("SingleLineTipsDialogLayer(Clone)").GetComponentInChildren<SingleLineTipsDialog>().TextTips);
        Assert.True(layer.IsInitOK && !layer.IsShakeHeavily);
        Assert.Equal(0, Requests(pb.PROTOCOL.CMD_GET_GOLD_TREE_DROP));
        NoErrors();
    }

    // Job 15: the god of wealth opened with the activity's state from the server, a join confirmed, the tokens won shown
    // and the next join's price.
    [Fact]
    public void GodOfWealthJoinedShowsTheTokensWon()
    {
        // With join_count 0 the price is the first step's 10; after one join it becomes the second
        // step's 20.
        Start(@"{ ""CMD_GET_RIVER_GOD"": { ""activity_id"": 3, ""join_count"": 0, ""activity_left_time"": 90000,
                    ""step_price"": [ { ""price"": 10 }, { ""price"": 20 } ], ""news"": [ { ""nickname"": ""Lucky"", ""token"": 50 } ] },
                  ""CMD_JOIN_RIVER_GOD"": { ""token"": 45 } }");
        AddUIScene();
        GodOfWealthLayer layer = OpenGodOfWealthLayer();
        Assert.Equal("10", layer._objTextNumGoldCase.GetComponent<Text>().text);
        Assert.Equal("1天0小时", layer._objTextActivityLfetTime.GetComponent<Text>().text);
        Assert.Equal("喜讯：【Lucky 】获得了50个冷笑话!", layer._objPlayerRewardText.GetComponent<Text>().text);

        layer._objItemOne.GetComponent<Button>().onClick.Invoke();
        Scene.Frames(1);
        GameObject.Find("GodOfWealthConfirmLayer(Clone)").transform.Find("Canvas/OK").GetComponent<Button>().onClick.Invoke();
        // The join pays and wins tokens, not gold, so the wait is on the token count.
        Frames(() => Global.g_PlayerManager().PlayerInfoList["token"].AsInt() == 45);
        Assert.Equal("25", ShownReward().RewardNum);
        Assert.Equal((int)pb.REWARD_TYPE.TOKEN, ShownReward().RewardType);
        Assert.Equal("20", layer._objTextNumGoldCase.GetComponent<Text>().text);
        NoErrors();
    }

    // Job 15: the god of wealth pressed once its time ran out: no join asked, the activity is told over, its button
    // leaves the navigation bar and the layer closes.
    [Fact]
    public void GodOfWealthOverClosesItself()
    {
        Start(@"{ ""CMD_GET_RIVER_GOD"": { ""join_count"": 0, ""activity_left_time"": 1, ""step_price"": [ { ""price"": 10 } ] } }");
        NavigationLayer navigation = AddUIScene();
        GodOfWealthLayer layer = OpenGodOfWealthLayer();
        Assert.Equal("小于 1 小时", layer._objTextActivityLfetTime.GetComponent<Text>().text);

        layer._objItemOne.GetComponent<Button>().onClick.Invoke();
        Scene.Frames(1);
        // The layer destroyed itself; a destroyed Unity object compares as false.
        Assert.False(layer);
        Assert.False(navigation._objButtonGodOfWealth.activeSelf);
        Assert.Equal("活动已结束", GameObject.Find("SingleLineTipsDialogLayer(Clone)").GetComponentInChildren<SingleLineTipsDialog>().TextTips);
        Assert.Null(GameObject.Find("GodOfWealthConfirmLayer(Clone)"));
        NoErrors();
    }

    // Job 15: the league's reward layer lists the config's reward bands, each band's ranks counted on from the user
    // counts of the ones above it; the bars left over stay hidden.
    [Fact]
    public void LeagueRewardBandsCountTheirRanks()
    {
        Start("{}");
        AddUIScene();
        Global.g_UIScene().ShowRewardLayer();
        Scene.Frames(2);
        RewardItem[] items = Global.g_UIScene().CurrentCurrentLayer.GetComponentsInChildren<RewardItem>();
        Assert.Equal(new[] { "第1名", "第2-3名", "第4-10名", "第11-100名" }, items.Select(i => i._objTextRank.GetComponent<Text>().text));
        Assert.Equal("3000", items[1]._objTextGold.GetComponent<Text>().text);
        Assert.True(items[0]._objIconRank1.activeSelf && !items[3]._objIconJoke.activeSelf);
        NoErrors();
    }

    // Job 16: the help layers opened from the main menu: the first unread item demo is played and read at once, another
    // viewed by its icon; each view sent as CMD_VIEW_DEMO, its read flag kept in the local data and the menu's help red
    // point counting the rest; then the skill demos, whose first unread one is read the same way.
    [Fact]
    public void HelpDemosViewedAreSentAndKeptRead()
    {
        Start("{}");
        Global.g_LocalDataManager().gameData._infoHelpGameItemRead[0] = true;
        NavigationLayer navigation = AddUIScene();
        Global.g_UIScene().ShowHelpGameItemDemonLayer();
        Scene.Frames(2);
        ItemGameItemDemo[] items = Object.FindObjectsOfType<ItemGameItemDemo>();
        Assert.Equal(new[] { "UFO", "Shield", "Dog", "RiceCooker", "Salt", "Cloud", "JinDouCloud", "Dart" }, items.Select(i => i.ItemName));
        Assert.True(items[0]._objIconSelect.activeSelf && !items[0]._objIconNew.activeSelf);
        Assert.True(items[1]._objIconNew.activeSelf && !items[7]._objIconNew.activeSelf);
        // 16 unread demos; each view below lowers it by one, to 15 and then 14.
        Assert.Equal("16", navigation._objRedPointNumHelp.GetComponent<Text>().text);

        items[1].GetComponent<Button>().onClick.Invoke();
        Assert.False(items[0]._objIconSelect.activeSelf);
        Assert.Equal("15", navigation._objRedPointNumHelp.GetComponent<Text>().text);
        Global.g_UIScene().CurrentCurrentLayer.transform.Find("Skill").GetComponent<Button>().onClick.Invoke();
        Scene.Frames(2);
        Assert.Equal("14", navigation._objRedPointNumHelp.GetComponent<Text>().text);
        // Three views in all, one per red-point step shown above.
        Wait(() => Requests(pb.PROTOCOL.CMD_VIEW_DEMO) == 3);

        // Reloaded from storage, so the read flags must have been saved, not only held in memory.
        Global.g_LocalDataManager().InitLocalDataManagerAndLoad();
        GameData data = Global.g_LocalDataManager().gameData;
        Assert.Equal(new[] { true, true, true, false }, data._infoHelpGameItemRead.Take(4));
        Assert.Equal(new[] { true, false }, data._infoHelpSkillRead.Take(2));
        NoErrors();
    }

    #region scene

    // the activity layer as the navigation bar's button opens it (from its prefab), or for one activity; with its lists
    // once the server's time came
    static ActivityLayer OpenActivityLayer(int activityID = 0)
    {
        Global.g_UIScene().ShowActivityLayer(activityID);
        ActivityLayer layer = Global.g_UIScene().CurrentCurrentLayer.GetComponent<ActivityLayer>();
        // Waits for at least one task, so this cannot be used where the layer stays empty.
        Frames(() => layer.GetComponentsInChildren<ActivityItemContent>().Length > 0);
        Scene.Frames(1);
        return layer;
    }

    // the main menu's scene object, with the navigation bar that ShowPrepareLayer puts up from its prefab (the bar's own
    // script waits, the rest of the menu is the main menu's job)
    static NavigationLayer AddUIScene()
    {
        UIScene scene = Scene.Add<UIScene>();
        GameObject bar = Object.Instantiate(Resources.Load<GameObject>("Prefabs/UI/Navigation/Navigation"));
        NavigationLayer navigation = bar.GetComponent<NavigationLayer>();
        // The bar's own script stays idle; the tests read only its objects.
        navigation.enabled = false;
        // Sets by reflection the private field that ShowPrepareLayer would fill. Renaming the
        // field fails here only at run time.
        typeof(UIScene).GetField("m_Navigation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scene, bar);
        return navigation;
    }

    // the god of wealth's layer as the navigation bar opens it: its button asks the server for the activity, its reply
    // opens the layer (the prefab's script sits below its root, which the layer closes)
    static GodOfWealthLayer OpenGodOfWealthLayer()
    {
        // Does by hand what the bar's button and its reply handler do: the request, then its reply
        // stored for the layer.
        Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD, null);
        Wait(() => Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD));
        Global.g_PlayerManager().PlayerGodOfWealthInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD);
        Global.g_UIScene().ShowgGodOfWealthLayer();
        Scene.Frames(1);
        // The script sits below the prefab's root, hence the search in children.
        return Global.g_UIScene().CurrentCurrentLayer.GetComponentInChildren<GodOfWealthLayer>();
    }

    // the cash cow's layer as the menu opens it, from its prefab
    static CashCowLayer OpenCashCowLayer()
    {
        Global.g_UIScene().ShowCashCowLayer();
        return Global.g_UIScene().CurrentCurrentLayer.GetComponent<CashCowLayer>();
    }

    // the career layer as the menu opens it, from its prefab
    static CareerLayer OpenCareerLayer()
    {
        Global.g_UIScene().ShowCareerLayer();
        return Global.g_UIScene().CurrentCurrentLayer.GetComponent<CareerLayer>();
    }

    #endregion

    #region helpers

    // a new start with the server stand-in answering from `data` (PROTOCOL name -> response fields), the client on it
    void Start(string data)
    {
        Scene.Start();
        PlayerManager player = Global.g_PlayerManager();
        // The gold 5000 and token 30 that the tests' expected numbers are built on.
        player.PlayerInfoList = Map("gold", 5000, "token", 30, "barrage", 3, "exp", 0, "nickname", "Player");
        player.PlayerSignList = Map("is_sign_in_today", true);
        // The player manager is global; these lists are reset so no test sees another test's
        // state.
        player.PlayerCareerState = new ValueVector();
        player.PlayerCareerNotify = new ValueVector();
        player.PlayerDailyNotify = new ValueVector();

        m_server = new GameServerProcess(data);
        ClientSocket.ServerAddress = "127.0.0.1:" + m_server.Port;
        Singleton<ClientSocket>.getInstance().TryStartGateServer();
        Wait(() => Singleton<ClientSocket>.getInstance().isConnect());
        NetManager net = Global.g_NetManager();
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));   // what an earlier test left
    }

    static void Wait(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        // Polls every 5 ms and fails the test after 10 s.
        while (!done()) { Assert.True(clock.ElapsedMilliseconds < 10000, "timed out"); Thread.Sleep(5); }
    }

    // frames until `done` (the server's replies arrive between them)
    static void Frames(Func<bool> done)
    {
        // One frame per poll: the scripts handle the server's replies inside their frame updates.
        Wait(() => { Scene.Frames(1); return done(); });
    }

    // the scripts logged no error or exception
    void NoErrors()
    {
        Assert.DoesNotContain(m_log, line => line.StartsWith("Error") || line.StartsWith("Exception"));
    }

    // the requests of `protocol` that the server got
    int Requests(pb.PROTOCOL protocol)
    {
        // The server logs each request it receives as "<- " plus the protocol name.
        return m_server.Lines.Count(line => line == "<- " + protocol);
    }

    static int Gold() { return Global.g_PlayerManager().PlayerInfoList["gold"].AsInt(); }

    static ShowRewardDialog ShownReward()
    {
        // Includes inactive children, so a dialog whose content is still hidden is found too.
        return GameObject.Find("ShowRewardLayer(Clone)").GetComponentInChildren<ShowRewardDialog>(true);
    }

    static ValueMap Map(params object[] pairs)
    {
        var map = new ValueMap();
        // Alternating key and value: keys must be strings, and an odd count fails on the missing
        // last value.
        for (int i = 0; i < pairs.Length; i += 2) map[(string)pairs[i]] = new Value(pairs[i + 1]);
        return map;
    }

    static ValueVector Vector(params ValueMap[] maps)
    {
        var vector = new ValueVector();
        foreach (ValueMap map in maps) vector.Add(new Value(map));
        return vector;
    }

    #endregion
}
