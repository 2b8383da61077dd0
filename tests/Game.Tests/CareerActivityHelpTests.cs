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
    Process m_server;
    readonly List<string> m_log = new List<string>();

    public CareerActivityHelpTests() { Debug.LogWritten += m_log.Add; }

    public void Dispose()
    {
        Debug.LogWritten -= m_log.Add;
        Singleton<ClientSocket>.getInstance().CloseSocket();
        if (m_server != null) { m_server.Kill(); m_server.Dispose(); }
        Resources.RootPath = Resources.RootPath;   // forgets the prefabs that a test built
    }

    // Job 14: a career step's reward taken on its item, the item shows the next step and the reward is shown.
    [Fact]
    public void CareerStepRewardTakenShowsNextStep()
    {
        Start(@"{ ""CMD_CAREER_LIST"": { ""career_list"": [ { ""careerid"": 1, ""event_count"": 60, ""step"": 0 } ] },
                  ""CMD_GET_SINGLE_CAREER_REWARD"": { ""gold"": 5300, ""token"": 30 } }");
        Global.g_PlayerManager().PlayerCareerNotify = Vector(Map("careerid", 1));
        CareerLayer layer = AddCareerLayer();
        Frames(() => layer.GetComponentsInChildren<CareerItem>().Length == 3);
        Scene.Frames(1);
        CareerItem item = layer.GetComponentsInChildren<CareerItem>().Single(i => i.CareerID == 1);
        Assert.True(item._objButtonGetReward.activeSelf);

        item.GetRewardButtonPressed();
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

    // Job 15: the list of activities from the server's time, a new-man task's reward taken, the task shown as taken.
    [Fact]
    public void ActivityTaskRewardTakenMarksTheTaskOver()
    {
        Start(@"{ ""CMD_GET_ACTIVITY_TASK_REWARD"": { ""gold"": 5500, ""token"": 30, ""barrage"": 3 } }");
        Global.g_PlayerManager().PlayerActivityList = Vector(Map("task_id", 101, "finish_num", 1, "is_over", false));
        ActivityManager.Instance.RefreshActivityState();
        AddUIScene();
        ActivityLayer layer = OpenActivityLayer();
        ActivityItem activity = layer.GetComponentsInChildren<ActivityItem>()[0];
        ActivityItemContent task = layer.GetComponentsInChildren<ActivityItemContent>()[0];
        Assert.Equal("新人活动", activity._objTextName.GetComponent<Text>().text);
        Assert.Equal("1", activity._objRedPointNum.GetComponent<Text>().text);
        Assert.Equal(101, task.TaskInfo["TaskId"].AsInt());
        Assert.True(task._objButtonGet.activeSelf);

        task.GetButtonPressed();
        Frames(() => Gold() == 5500);
        Assert.True(task._objButtonGot.activeSelf && !task._objButtonGet.activeSelf);
        Assert.True(Global.g_PlayerManager().PlayerActivityList[0].AsValueMap()["is_over"].AsBool());
        Assert.False(activity._objRedPoint.activeSelf);
        Assert.True(ActivityManager.Instance.IsNewManActivityExist);
        Assert.Equal("500", ShownReward().RewardNum);
        NoErrors();
    }

    // Job 15: the cash cow shaken (the device's acceleration), one of its men drops and the gold it brought is shown;
    // when the reward closes, the tree shows the server's new state.
    [Fact]
    public void CashCowShakenDropsAManAndShowsItsGold()
    {
        const string tree = @"""base_shake_gold"": 100, ""tree_level"": 0, ""tree_levelup_exp"": 10, ""man1_rate"": 1.5,
            ""gold_tree1_level_limit"": 0, ""gold_tree2_level_limit"": 2, ""gold_tree3_level_limit"": 4";
        Start(@"{ ""CMD_GET_GOLD_TREE_DATA"": { ""free_shake_times"": 3, ""tree_cur_exp"": 0, " + tree + @" },
                  ""CMD_GET_GOLD_TREE_DROP"": { ""gold"": 5150, ""token"": 30, ""drop_man"": 0, ""free_shake_times"": 2, ""tree_cur_exp"": 1, " + tree + " } }");
        GameObject man = Prefab("Prefabs/UI/Activity/CashCowItem", t => CashCowMan(t));
        CashCowLayer layer = Scene.Add<CashCowLayer>(l =>
        {
            l._prefabItemOne = l._prefabItemTwo = l._prefabItemThree = man;
            Controls(l);
            foreach (GameObject pos in new[] { l._itemOnePos, l._itemTwoPos, l._itemThreePos })
                CashCowMan(Scene.Child<CashCowItem>(pos.transform).transform);
        });
        Frames(() => layer.IsInitOK);
        Assert.True(layer._itemOnePos.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal("今日剩余次数 3", layer._objTextLeftFreeNum.GetComponent<Text>().text);
        Assert.Equal("1.5 倍", layer._objTextOne.GetComponent<Text>().text);

        Input.acceleration = new Vector3(0f, 2.5f, 0f);
        Scene.Frames(1);
        Input.acceleration = Vector3.zero;
        Assert.True(layer.IsShakeHeavily);
        GameObject dropping = layer._itemOnePos.transform.GetChild(0).gameObject;
        Frames(() => GameObject.Find("ShowRewardLayer(Clone)") != null);
        Assert.False(dropping);
        Assert.Equal(5150, Gold());
        Assert.Equal("150", ShownReward().RewardNum);
        Assert.False(layer.IsShakeHeavily);

        Frames(() => GameObject.Find("ShowRewardLayer(Clone)") == null);
        Scene.Frames(1);
        Assert.True(layer.IsInitOK);
        Assert.Equal("1/10", layer._objTextExp.GetComponent<Text>().text);
        Assert.Equal("今日剩余次数 2", layer._objTextLeftFreeNum.GetComponent<Text>().text);
        Assert.True(layer._itemOnePos.transform.GetChild(0).gameObject.activeSelf);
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
        HelpPrefabs();
        Global.g_UIScene().ShowHelpGameItemDemonLayer();
        Scene.Frames(2);
        ItemGameItemDemo[] items = Object.FindObjectsOfType<ItemGameItemDemo>();
        Assert.Equal(new[] { "UFO", "Shield", "Dog", "RiceCooker", "Salt", "Cloud", "JinDouCloud", "Dart" }, items.Select(i => i.ItemName));
        Assert.True(items[0]._objIconSelect.activeSelf && !items[0]._objIconNew.activeSelf);
        Assert.True(items[1]._objIconNew.activeSelf && !items[7]._objIconNew.activeSelf);
        Assert.Equal("16", navigation._objRedPointNumHelp.GetComponent<Text>().text);

        items[1].IconGameItemPressed();
        Assert.False(items[0]._objIconSelect.activeSelf);
        Assert.Equal("15", navigation._objRedPointNumHelp.GetComponent<Text>().text);
        Global.g_UIScene().CurrentCurrentLayer.GetComponent<GameItemDemonstrateLayer>().SkillButtonPressed();
        Scene.Frames(2);
        Assert.Equal("14", navigation._objRedPointNumHelp.GetComponent<Text>().text);
        Assert.Equal(3, Replies(pb.PROTOCOL.CMD_VIEW_DEMO, 3));

        Global.g_LocalDataManager().InitLocalDataManagerAndLoad();
        GameData data = Global.g_LocalDataManager().gameData;
        Assert.Equal(new[] { true, true, true, false }, data._infoHelpGameItemRead.Take(4));
        Assert.Equal(new[] { true, false }, data._infoHelpSkillRead.Take(2));
        NoErrors();
    }

    // Job 15: the god of wealth opened with the activity's state from the server, a join confirmed, the tokens won shown
    // and the next join's price.
    [Fact]
    public void GodOfWealthJoinedShowsTheTokensWon()
    {
        Start(@"{ ""CMD_GET_RIVER_GOD"": { ""activity_id"": 3, ""join_count"": 0, ""activity_left_time"": 90000,
                    ""step_price"": [ { ""price"": 10 }, { ""price"": 20 } ], ""news"": [ { ""nickname"": ""Lucky"", ""token"": 50 } ] },
                  ""CMD_JOIN_RIVER_GOD"": { ""token"": 45 } }");
        AddUIScene();
        Prefab("Prefabs/UI/Activity/GodOfWealthLayer", t => Controls(t.GetComponent<GodOfWealthLayer>()));
        Prefab("Prefabs/UI/AlertDialog/GodOfWealthConfirmLayer", t => Controls(Scene.Child<GodOfWealthConfirmDialog>(t, "Canvas")));
        // the navigation bar's button, and its reply's handling
        Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD, null);
        Wait(() => Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD));
        Global.g_PlayerManager().PlayerGodOfWealthInfo = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_RIVER_GOD);
        Global.g_UIScene().ShowgGodOfWealthLayer();
        Scene.Frames(1);
        GodOfWealthLayer layer = Global.g_UIScene().CurrentCurrentLayer.GetComponent<GodOfWealthLayer>();
        Assert.Equal("10", layer._objTextNumGoldCase.GetComponent<Text>().text);
        Assert.Equal("1天0小时", layer._objTextActivityLfetTime.GetComponent<Text>().text);
        Assert.Equal("喜讯：【Lucky 】获得了50个冷笑话!", layer._objPlayerRewardText.GetComponent<Text>().text);

        layer.GetRewardButtonPressed();
        Scene.Frames(1);
        GameObject.Find("GodOfWealthConfirmLayer(Clone)").GetComponentInChildren<GodOfWealthConfirmDialog>().okButtonPressed();
        Frames(() => Global.g_PlayerManager().PlayerInfoList["token"].AsInt() == 45);
        Assert.Equal("25", ShownReward().RewardNum);
        Assert.Equal((int)pb.REWARD_TYPE.TOKEN, ShownReward().RewardType);
        Assert.Equal("20", layer._objTextNumGoldCase.GetComponent<Text>().text);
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
        ActivityLayer layer = OpenActivityLayer();
        Assert.Equal(2, layer.GetComponentsInChildren<ActivityItem>().Length);
        Assert.True(layer.GetComponentsInChildren<ActivityItem>()[0]._objHighLight.activeSelf);
        NoErrors();
    }

    #region scene

    // the activity layer as the navigation bar's button opens it (from its prefab), with its lists once the server's
    // time came
    static ActivityLayer OpenActivityLayer()
    {
        Prefab("Prefabs/UI/Activity/ActivityLayer", t =>
        {
            ActivityLayer l = t.GetComponent<ActivityLayer>();
            if (l._objPrefabActivityItem != null) return;
            l._objPrefabActivityItem = Prefab("Prefabs/UI/Activity/ActivityItem", p => Controls(p.GetComponent<ActivityItem>()));
            l._objPrefabActivityItemContent = Prefab("Prefabs/UI/Activity/ActivityItemContent", p => Controls(p.GetComponent<ActivityItemContent>()));
            Controls(l);
        });
        Global.g_UIScene().ShowActivityLayer();
        ActivityLayer layer = Global.g_UIScene().CurrentCurrentLayer.GetComponent<ActivityLayer>();
        Frames(() => layer.GetComponentsInChildren<ActivityItemContent>().Length > 0);
        Scene.Frames(1);
        return layer;
    }

    // the main menu's scene object, with the navigation bar that ShowPrepareLayer puts up from its prefab: only its help
    // red point here (the bar's own script waits, the rest of it is the main menu's job)
    static NavigationLayer AddUIScene()
    {
        UIScene earlier = Global.g_UIScene();
        if (earlier != null) Object.DestroyImmediate(earlier.gameObject);
        UIScene scene = Scene.Add<UIScene>();
        NavigationLayer navigation = Scene.Add<NavigationLayer>(n =>
        {
            n.enabled = false;
            n._objRedPointHelp = Scene.Child<Image>(n.transform, "RedPointHelp").gameObject;
            n._objRedPointNumHelp = Scene.Child<Text>(n.transform, "RedPointNumHelp").gameObject;
        });
        typeof(UIScene).GetField("m_Navigation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scene, navigation.gameObject);
        return navigation;
    }

    // the help layers and the icons they load, one for each item and skill of the help config
    static void HelpPrefabs()
    {
        Prefab("Prefabs/UI/Help/GameItemDemonstrateLayer", t => Controls(t.GetComponent<GameItemDemonstrateLayer>()));
        Prefab("Prefabs/UI/Help/GameSkillDemonstrateLayer", t => Controls(t.GetComponent<GameSkillDemonstrateLayer>()));
        foreach (Value item in Global.g_DataManager().GetGameItemListFromHelpConfig())
            Prefab("Prefabs/UI/Help/icon_item/Str_Help_Item_" + item.AsValueMap()["Name"].AsString() + "_Desc",
                t => Controls(t.gameObject.AddComponent<ItemGameItemDemo>()));
        foreach (Value skill in Global.g_DataManager().GetSkillListFromHelpConfig())
            Prefab("Prefabs/UI/RoleChooseLayer/icon_skill/icon_skill_" + skill.AsValueMap()["Name"].AsString(),
                t => Controls(t.gameObject.AddComponent<ItemSkillDemo>()));
    }

    // a man of the cash cow: his animator and his image
    static void CashCowMan(Transform man)
    {
        man.gameObject.AddComponent<Animator>();
        Scene.Child<RectTransform>(man, "Image");
    }

    CareerLayer AddCareerLayer()
    {
        GameObject careerItem = Prefab("Prefabs/UI/Career/CareerItem", t =>
        {
            CareerItem item = t.GetComponent<CareerItem>();
            Controls(item);
            foreach (GameObject star in new[] { item._objStar_01, item._objStar_02, item._objStar_03, item._objStar_04, item._objStar_05 })
                star.SetActive(false);
        });
        return Scene.Add<CareerLayer>(l =>
        {
            l.careerItem = careerItem;
            Controls(l);
            l.m_objScrollRole = l.scrollRole;
        });
    }

    #endregion

    #region helpers

    // a new start with the server stand-in answering from `data` (PROTOCOL name -> response fields), the client on it
    void Start(string data)
    {
        Scene.Start();
        PlayerManager player = Global.g_PlayerManager();
        player.PlayerInfoList = Map("gold", 5000, "token", 30, "barrage", 3, "exp", 0, "nickname", "Player");
        player.PlayerSignList = Map("is_sign_in_today", true);
        player.PlayerCareerState = new ValueVector();
        player.PlayerCareerNotify = new ValueVector();
        player.PlayerDailyNotify = new ValueVector();
        Prefab("Prefabs/UI/AlertDialog/ShowRewardLayer", t => Controls(Scene.Child<ShowRewardDialog>(t, "CanvasAuto")));

        string file = Path.Combine(Application.persistentDataPath, "server.json");
        File.WriteAllText(file, data);
        m_server = Process.Start(new ProcessStartInfo("dotnet", $"\"{ServerDll.Value}\" 0 \"{file}\"") { RedirectStandardOutput = true });
        string line = m_server.StandardOutput.ReadLine();
        Assert.StartsWith("listening on ", line);
        Process server = m_server;
        Task.Run(() => server.StandardOutput.ReadToEnd());
        ClientSocket.ServerAddress = line.Substring("listening on ".Length);
        Singleton<ClientSocket>.getInstance().TryStartGateServer();
        Wait(() => Singleton<ClientSocket>.getInstance().isConnect());
        NetManager net = Global.g_NetManager();
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));   // what an earlier test left
    }

    static readonly Lazy<string> ServerDll = new Lazy<string>(() =>
    {
        string dir = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs", "GameServer"))) dir = Path.GetDirectoryName(dir);
        string project = Path.Combine(dir, "stubs", "GameServer");
        using (Process build = Process.Start(new ProcessStartInfo("dotnet", $"build \"{project}\" -nologo -v q") { RedirectStandardOutput = true }))
        {
            build.StandardOutput.ReadToEnd();
            build.WaitForExit();
            Assert.Equal(0, build.ExitCode);
        }
        return Path.Combine(project, "bin", "Debug", "net10.0", "GameServer.dll");
    });

    static void Wait(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done()) { Assert.True(clock.ElapsedMilliseconds < 10000, "timed out"); Thread.Sleep(5); }
    }

    // frames until `done` (the server's replies arrive between them)
    static void Frames(Func<bool> done)
    {
        Wait(() => { Scene.Frames(1); return done(); });
    }

    // the scripts logged no error or exception
    void NoErrors()
    {
        Assert.DoesNotContain(m_log, line => line.StartsWith("Error") || line.StartsWith("Exception"));
    }

    // waits for `count` replies of `protocol` and takes them
    static int Replies(pb.PROTOCOL protocol, int count)
    {
        int taken = 0;
        Wait(() => { while (Global.g_NetManager().receiveMessage(protocol) != null) taken++; return taken >= count; });
        return taken;
    }

    static int Gold() { return Global.g_PlayerManager().PlayerInfoList["gold"].AsInt(); }

    static ShowRewardDialog ShownReward()
    {
        return GameObject.Find("ShowRewardLayer(Clone)").GetComponentInChildren<ShowRewardDialog>(true);
    }

    // the prefab at `path` as Resources.Load gives it, holding what `build` puts in; built while inactive, so its
    // scripts stay an asset's and wake in its clones. The reward dialog's prefab is built for every test.
    static GameObject Prefab(string path, Action<Transform> build)
    {
        var prefab = (GameObject)Resources.Load(path);
        prefab.SetActive(false);
        build(prefab.transform);
        prefab.SetActive(true);
        return prefab;
    }

    // the child controls a prefab holds: each unset public GameObject field of `script` gets a child named after it,
    // with the UI parts the scripts read from it
    static void Controls(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType != typeof(GameObject) || field.GetValue(script) != null) continue;
            GameObject control = Scene.Child<Text>(script.transform, field.Name).gameObject;
            control.AddComponent<Image>();
            control.AddComponent<Button>();
            if (field.Name.Contains("Grid")) control.AddComponent<GridLayoutGroup>();
            if (field.Name.Contains("ScrollBar")) control.AddComponent<Scrollbar>();
            if (field.Name.Contains("anel")) control.AddComponent<Animator>();
            field.SetValue(script, control);
        }
    }

    static ValueMap Map(params object[] pairs)
    {
        var map = new ValueMap();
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
