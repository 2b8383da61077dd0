using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 10 (barrage) and 12 (friends): the layers with the child controls their prefabs would hold, against the
// server stand-in (a process on a free port, answering from the data the test writes).
public class SocialTests : IDisposable
{
    readonly List<string> m_exceptions = new List<string>();
    readonly Action<string> m_log;
    readonly GameObject m_prefabs;
    GameServerProcess m_server;

    public SocialTests()
    {
        Scene.Start();
        m_log = line => { if (line.StartsWith("Exception: ")) m_exceptions.Add(line); };
        UnityEngine.Debug.LogWritten += m_log;
        // prefab assets: kept under an inactive holder, so that only Instantiate's clones run
        m_prefabs = new GameObject("prefabs");
        m_prefabs.SetActive(false);
        NetManager net = Global.g_NetManager();
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));
        net.NetStateNormal = true;
        PlayerManager player = Global.g_PlayerManager();
        player.PlayerInfoList = Map("exp", 0, "gold", 5000, "token", 30, "barrage", 0);
        player.PlayerFriendsList = new ValueVector();
        player.PlayerFriendsApplicationList = new ValueVector();
        player.PlayerSearchKey = null;
    }

    public void Dispose()
    {
        UnityEngine.Debug.LogWritten -= m_log;
        StopServer();
        ClientSocket.ServerAddress = null;
        EmptyScene.NextGameSceneName = string.Empty;
    }

    // ---- job 10: barrage ----

    [Fact]
    public void BarrageTypedIsMaskedPricedAndSent_TheServersAnswerTakesThePrice()
    {
        StartServer(@"{ ""CMD_SEND_BARRAGE"": { ""hit_count"": 2, ""exp"": 40, ""gold"": 5010, ""token"": 28, ""barrage"": 0 } }");
        BarrageManager manager = Scene.Add<BarrageManager>();
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);
        Assert.Equal("x0", CostText(layer));

        // "GM" and "傻瓜" are sensitive words; 12 letters, 10 free at level 1, a token a letter over
        layer.ContentChanged("GM你好傻瓜abcdefgh");
        Assert.Equal("*你好*abcdefgh", layer._inputField.GetComponent<InputField>().text);
        Assert.Equal("x2", CostText(layer));
        Scene.Frames(1);
        Assert.Equal("*你好*abcdefgh", layer.GetComponentInChildren<ItemFiringText>().GetComponent<Text>().text);

        layer.SendButtonPressed();
        Until(() => manager.RecordList.Count == 1);
        Assert.Equal("击中 2 个玩家(*你好*abcdefgh)", manager.RecordList[0]);
        Assert.Equal("28", layer._objTextCurrentToken.GetComponent<Text>().text);
        Assert.Equal(string.Empty, layer._inputField.GetComponent<InputField>().text);
        ValueMap sent = manager.BarrageListRequestFromServer[0];
        Assert.Equal("*你好*abcdefgh", sent["barrage_content"].AsString());
        Assert.Equal(1, sent["barrage_type"].AsInt());
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void BarragePrice_ColourSizeEffectsAndLettersOverTheLevelsFreeLength_ShortOfTokensNothingGoes_AFreeOneCostsNothing()
    {
        Global.g_PlayerManager().PlayerInfoList = Map("exp", 300, "gold", 0, "token", 10, "barrage", 0);
        GameData saved = Global.g_LocalDataManager().gameData;
        saved.barragecolor = 3;
        saved.barrgaefontSize = 2;
        saved.effectBold = true;
        saved.effectBonus = true;
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);

        // level 3: 15 letters free; colour 3 costs 2, size 2 costs 1, bold 1, red bonus 5, 2 letters over 2
        layer.ContentChanged("abcdefghijklmnopq");
        Assert.Equal("x11", CostText(layer));
        Assert.Equal("/30", layer._objTextLengthLimit.GetComponent<Text>().text);
        layer.SendButtonPressed();
        Assert.True(Global.g_NetManager().NetStateNormal);

        Global.g_PlayerManager().PlayerInfoList["barrage"] = new Value(2);
        layer.ContentChanged("abcdefghijklmnopq");
        Assert.True(layer._objButtonSendFree.activeSelf);
        Assert.False(layer._objButtonSendCost.activeSelf);
        Assert.Equal("2", layer._objTextCurrentFreeBarrage.GetComponent<Text>().text);
        layer.SendButtonPressed();
        Assert.False(Global.g_NetManager().NetStateNormal);
    }

    [Fact]
    public void OptionItems_LockedAboveThePlayersLevel_APickOrAToggleRepricesTheBarrage()
    {
        Global.g_PlayerManager().PlayerInfoList = Map("exp", 100, "gold", 0, "token", 30, "barrage", 0);
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);
        layer.ContentChanged("abc");
        layer.ColorButtonPressed();
        Scene.Frames(1);
        ItemColorButton[] colours = layer._objItemColor.GetComponentsInChildren<ItemColorButton>();
        Assert.True(colours[0]._objSelected.activeSelf);
        Assert.False(colours[2]._objLock.activeSelf);
        Assert.True(colours[3]._objLock.activeSelf);
        Assert.Equal("lv.3", colours[3]._objLockLevel.GetComponent<Text>().text);
        colours[3].ColorOptionButtonPressed();
        Assert.Equal(0, layer.selectedColorIndex);
        colours[2].ColorOptionButtonPressed();
        Assert.Equal(2, layer.selectedColorIndex);
        Assert.False(colours[0]._objSelected.activeSelf);
        Assert.Equal("x1", CostText(layer));

        layer.EffectButtonPressed();
        Scene.Frames(1);
        ItemEffectButton[] effects = layer._objItemEffect.GetComponentsInChildren<ItemEffectButton>();
        Assert.True(effects[(int)BarrageEffectEnum.EFFECT_BONUS]._objLock.activeSelf);
        effects[(int)BarrageEffectEnum.EFFECT_ITALIC].EffectOptionButtonPressed();
        Assert.Equal("x2", CostText(layer));
        effects[(int)BarrageEffectEnum.EFFECT_ITALIC].EffectOptionButtonPressed();
        Assert.Equal("x1", CostText(layer));
        Assert.Empty(layer.SelectedEffectIndexList);
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void FiringLayer_FiresTheServersBarragesLineByLine_EveryTenthARedBonus()
    {
        string barrages = string.Join(", ", Enumerable.Range(1, 12).Select(i => $@"{{ ""userid"": 1, ""barrage_content"": ""b{i}"" }}"));
        StartServer($@"{{ ""CMD_GET_BARRAGE_LIST"": {{ ""barrage_list"": [ {barrages} ] }},
                         ""CMD_GET_RED_BONUS_LIST"": {{ ""red_bonus_list"": [ {{ ""red_bonus_id"": 10101, ""barrage_content"": ""红包"" }} ] }} }}");
        EmptyScene.NextGameSceneName = "UIScene";
        BarrageManager manager = Scene.Add<BarrageManager>(m => m._timeRequestDelta = 1000);
        GameObject firingText = FiringTextPrefab();
        BarrageFiringLayer layer = Scene.Add<BarrageFiringLayer>(l =>
        {
            l.gameObject.AddComponent<CanvasScaler>();
            l._flyingBarrageTextPrefab = firingText;
            for (int i = 1; i <= 8; i++)
            {
                GameObject line = Child<RectTransform>(l.transform, "line" + i);
                line.transform.localPosition = new Vector3(0f, 50f * i, 0f);
                typeof(BarrageFiringLayer).GetField("_Text" + i).SetValue(l, line);
            }
        });
        Until(() => Fired(layer).Length == 2);
        Assert.Equal(new[] { "b1", "b2" }, Fired(layer).Select(t => t.text));
        Assert.Equal(new[] { 50f, 100f }, Fired(layer).Select(t => t.transform.localPosition.y));
        Until(() => Fired(layer).Any(t => t.text == "红包"));
        Assert.Equal(3, manager.BarrageListRequestFromServer.Count);
        Assert.Empty(m_exceptions);
    }

    // the barrages flying on the layer
    static Text[] Fired(BarrageFiringLayer layer)
    {
        return layer.GetComponentsInChildren<ItemFiringText>().Select(i => i.GetComponent<Text>()).Where(t => t.text != string.Empty).ToArray();
    }

    [Fact]
    public void BarrageQueue_SaltGoesFirstAndWhatIsLeftOfItGoesAfterTheRace_ATakeNeverGivesMoreThanQueued()
    {
        BarrageManager manager = Scene.Add<BarrageManager>();
        manager.ResetManager();
        manager.BarrageListRequestFromServer.Add(Map("barrage_content", "a"));
        manager.BarrageListRequestFromServer.Add(Map("barrage_content", "b"));
        manager.AddBarrageToList(Map("salt_userid", "1_7", "barrage_content", "salt1"));
        manager.AddBarrageToList(Map("salt_userid", "1_7", "barrage_content", "salt2"));
        Assert.Equal("salt2", manager.GetBrragesFromList(1)[0]["barrage_content"].AsString());
        manager.RemoveSaltFromList();
        Assert.Equal(new[] { "a", "b" }, manager.GetBrragesFromList(5).Select(b => b["barrage_content"].AsString()));
        Assert.Empty(manager.GetBrragesFromList(1));
    }

    [Fact]
    public void BusinessCardCountsItsTimeDownThenHides()
    {
        BusinessCard card = Scene.Add<BusinessCard>(c =>
        {
            c.gameObject.AddComponent<Image>();
            c.gameObject.AddComponent<Animator>();
            c._num = Scene.Child<tk2dTextMesh>(c.transform);
        });
        card.ShowBusinessCard(1f);
        Scene.Frames(1);
        Assert.Equal("0.9", card._num.text);
        Assert.Equal("BusinessCard_in", card.GetComponent<Animator>().currentState);
        Scene.Frames(31);
        Assert.False(card._num.gameObject.activeSelf);
        Assert.Equal("BusinessCard_out", card.GetComponent<Animator>().currentState);
    }

    // ---- job 12: friends ----

    [Fact]
    public void FriendFoundAndAppliedTo_AnApplicationAccepted_TheFriendListShown()
    {
        int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string friend = Player(10002, "Friend", now - 2 * 86400 - 60), racer = Player(10003, "Racer", now - 3 * 3600 - 60);
        string rider = Player(10004, "Rider", now - 600);
        StartServer($@"{{ ""CMD_SEARCH_FRIEND"": {{ ""player"": [ {friend}, {racer} ] }},
                         ""CMD_FRIEND_APPLICATION_LIST"": {{ ""player"": [ {rider} ] }},
                         ""CMD_FRIEND_LIST"": {{ ""player"": [ {friend}, {rider} ] }} }}");
        Global.g_PlayerManager().PlayerFriendsList.Add(new Value(Map("userid", 10002, "nickname", "Friend")));
        DressTipsDialog();
        GameObject item = FriendItemPrefab();

        AddFriendLayer search = AddFriend(item);
        search._inputField.GetComponent<InputField>().text = "Racer";
        search.ContentChanged("Racer");
        Assert.True(search._objButtonSearch.GetComponent<Button>().interactable);
        search.SearchButtonPressed();
        FriendItem[] found = Items(search._objScrollPlayerGrid, 2);
        Assert.Equal("Racer", found[1]._objTextNickName.GetComponent<Text>().text);
        Assert.Equal("2天前上线", found[0]._objTextLoginTime.GetComponent<Text>().text);
        Assert.Equal("3小时前上线", found[1]._objTextLoginTime.GetComponent<Text>().text);
        Assert.True(found[0]._objIconFriend.activeSelf);
        Assert.False(found[0]._objButtonAdd.activeSelf);
        Assert.True(found[1]._objButtonAdd.activeSelf);
        found[1].AddButtonPressed();
        ShowsTips("好友申请已发送");
        Close(search);

        FriendApplicationLayer applications = Applications(item);
        FriendItem applicant = Items(applications._objScrollPlayerGrid, 1)[0];
        Assert.True(applicant._objButtonAgree.activeSelf);
        Assert.Equal("<1小时前上线", applicant._objTextLoginTime.GetComponent<Text>().text);
        applicant.AgreeButtonPressed();
        ShowsTips("添加好友成功");
        Until(() => applications._objTextNoPlayerApplication.activeSelf);
        Assert.Equal("2/50", applications._objTextNumPlayerApplication.GetComponent<Text>().text);
        Assert.Empty(Global.g_PlayerManager().PlayerFriendsApplicationList);
        Close(applications);

        FriendListLayer list = Scene.Add<FriendListLayer>(l =>
        {
            Transform t = l.transform;
            l._objScrollPlaeyrs = Child<RectTransform>(t);
            l._objScrollPlayerGrid = Child<GridLayoutGroup>(t);
            l._objPrefabPlayerItem = item;
            l._objTextNoPlayerFriends = Child<Text>(t);
            l._objTextNumPlayerFriends = Child<Text>(t);
            l._objMailRedpointBg = Child<Image>(t);
            l._objMailRedpointNum = Child<Text>(t);
            l._objApplicationRedpointBg = Child<Image>(t);
            l._objApplicationRedpointNum = Child<Text>(t);
        });
        FriendItem[] friends = Items(list._objScrollPlayerGrid, 2);
        Assert.Equal("Rider", friends[1]._objTextNickName.GetComponent<Text>().text);
        Assert.True(friends[1]._objButtonWriteMail.activeSelf);
        Assert.Equal("2/50", list._objTextNumPlayerFriends.GetComponent<Text>().text);
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void ApplicationAnswers_AFriendLimitKeepsTheApplication_AlreadyFriendsOrADeleteDropsIt()
    {
        DressTipsDialog();
        GameObject item = FriendItemPrefab();
        foreach (var answer in new[] { (status: 10004, agree: true, tips: "你的好友数量已达上限", kept: true),
                                       (status: 10005, agree: true, tips: "对方的好友数量已达上限", kept: true),
                                       (status: 10007, agree: true, tips: "你们已经是好友了", kept: false),
                                       (status: 0, agree: false, tips: (string)null, kept: false) })
        {
            StartServer($@"{{ ""CMD_FRIEND_APPLICATION_LIST"": {{ ""player"": [ {Player(10004, "Rider", 0)} ] }},
                             ""CMD_DEAL_FRIEND_APPLICATION"": {{ ""status_code"": {answer.status} }} }}");
            FriendApplicationLayer layer = Applications(item);
            FriendItem applicant = Items(layer._objScrollPlayerGrid, 1)[0];
            if (answer.agree) applicant.AgreeButtonPressed();
            else applicant.DeleteButtonPressed();
            if (answer.tips != null) ShowsTips(answer.tips);
            else Until(() => Global.g_PlayerManager().PlayerFriendsApplicationList.Count == 0);
            Scene.Frames(3);
            Assert.Equal(answer.kept ? 1 : 0, Global.g_PlayerManager().PlayerFriendsApplicationList.Count);
            Assert.Empty(Global.g_PlayerManager().PlayerFriendsList);
            Close(layer);
        }
        Assert.Empty(m_exceptions);
    }

    // ---- scene setup: what the prefabs hold ----

    static GameObject Child<T>(Transform parent, string name = null) where T : Component
    {
        return Scene.Child<T>(parent, name).gameObject;
    }

    T Prefab<T>(string name) where T : Component
    {
        return Scene.Child<T>(m_prefabs.transform, name);
    }

    // the flying text of a barrage (BulletScreenLayer/Item_firing_text): text, outline, animator and two shadows
    GameObject FiringTextPrefab()
    {
        GameObject text = Prefab<Text>("Item_firing_text").gameObject;
        text.AddComponent<Outline>();
        text.AddComponent<Animator>();
        ItemFiringText script = text.AddComponent<ItemFiringText>();
        script._objShadowOne = Child<Outline>(text.transform, "shadow");
        script._objShadowOne.AddComponent<Text>();
        script._objShadowTwo = Child<Outline>(text.transform, "shadow");
        script._objShadowTwo.AddComponent<Text>();
        return text;
    }

    BulletScreenLayer BulletScreen()
    {
        GameObject firingText = FiringTextPrefab();
        return Scene.Add<BulletScreenLayer>(l =>
        {
            Transform t = l.transform;
            l._objButtonRecord = Child<Toggle>(t);
            l._objButtonColor = Child<Toggle>(t);
            l._objButtonFontSize = Child<Toggle>(t);
            l._objButtonEffect = Child<Toggle>(t);
            l._flyingBarrageTextPrefab = firingText;
            l.m_posBarragePreview = Child<RectTransform>(t);
            ItemColor colours = Scene.Child<ItemColor>(t);
            colours.gameObject.AddComponent<Animator>();
            GameObject[] c = Enumerable.Range(0, 7).Select(i => OptionButton<ItemColorButton>(colours.transform)).ToArray();
            colours._objBlack = c[0]; colours._objPurple = c[1]; colours._objBlue = c[2]; colours._objGreen = c[3];
            colours._objYellow = c[4]; colours._objOrange = c[5]; colours._objRed = c[6];
            l._objItemColor = colours.gameObject;
            l._objItemFontSize = Child<Animator>(t);
            ItemEffectBulletScreen effects = Scene.Child<ItemEffectBulletScreen>(t);
            effects.gameObject.AddComponent<Animator>();
            GameObject[] e = Enumerable.Range(0, 8).Select(i => OptionButton<ItemEffectButton>(effects.transform)).ToArray();
            effects._ItemOne = e[0]; effects._ItemTwo = e[1]; effects._ItemThree = e[2]; effects._ItemFour = e[3];
            effects._ItemFive = e[4]; effects._ItemSix = e[5]; effects._ItemSeven = e[6]; effects._ItemEight = e[7];
            l._objItemEffect = effects.gameObject;
            l._objItemRecord = Child<Animator>(t);
            l._inputField = Child<InputField>(t);
            l._objTextCurrentToken = Child<Text>(t);
            l._objButtonSendCost = Child<Button>(t);
            Scene.Child<Text>(l._objButtonSendCost.transform, "cost_text");
            l._objTextCurrentFreeBarrage = Child<Text>(t);
            l._objButtonSendFree = Child<Button>(t);
            l._objTokenInfo = Child<Image>(t);
            l._objBarrageInfo = Child<Image>(t);
            l._objTextLengthCurrent = Child<Text>(t);
            l._objTextLengthLimit = Child<Text>(t);
        });
    }

    // a colour or effect button: its selected frame, its lock and the lock's level
    static GameObject OptionButton<T>(Transform panel) where T : Component
    {
        T button = Scene.Child<T>(panel);
        foreach (string field in new[] { "_objSelected", "_objLock", "_objLockLevel" })
            typeof(T).GetField(field).SetValue(button, Child<Text>(button.transform, field));
        return button.gameObject;
    }

    static string CostText(BulletScreenLayer layer)
    {
        return layer._objButtonSendCost.transform.Find("cost_text").GetComponent<Text>().text;
    }

    GameObject FriendItemPrefab()
    {
        FriendItem item = Prefab<FriendItem>("FriendItem");
        Transform t = item.transform;
        item._objTextLevel = Child<Text>(t);
        item._objTextNickName = Child<Text>(t);
        item._objTextLoginTime = Child<Text>(t);
        item._objButtonAdd = Child<Button>(t);
        item._objButtonAgree = Child<Button>(t);
        item._objButtonWriteMail = Child<Button>(t);
        item._objButtonDelete = Child<Button>(t);
        item._objIconFriend = Child<Image>(t);
        return item.gameObject;
    }

    static FriendApplicationLayer Applications(GameObject item)
    {
        return Scene.Add<FriendApplicationLayer>(l =>
        {
            Transform t = l.transform;
            l._objScrollPlaeyrs = Child<RectTransform>(t);
            l._objScrollPlayerGrid = Child<GridLayoutGroup>(t);
            l._objPrefabPlayerItem = item;
            l._objTextNoPlayerApplication = Child<Text>(t);
            l._objTextNumPlayerApplication = Child<Text>(t);
            l._objMailRedpointBg = Child<Image>(t);
            l._objMailRedpointNum = Child<Text>(t);
            l._objApplicationRedpointBg = Child<Image>(t);
            l._objApplicationRedpointNum = Child<Text>(t);
        });
    }

    static AddFriendLayer AddFriend(GameObject item)
    {
        return Scene.Add<AddFriendLayer>(l =>
        {
            Transform t = l.transform;
            l._objScrollPlaeyrs = Child<RectTransform>(t);
            l._objScrollPlayerGrid = Child<GridLayoutGroup>(t);
            l._objPrefabPlayerItem = item;
            l._objTextNoPlayer = Child<Text>(t);
            l._inputField = Child<InputField>(t);
            l._objButtonSearch = Child<Button>(t);
            l._objMailRedpointBg = Child<Image>(t);
            l._objMailRedpointNum = Child<Text>(t);
            l._objApplicationRedpointBg = Child<Image>(t);
            l._objApplicationRedpointNum = Child<Text>(t);
        });
    }

    // the list's items, once count of them have started
    static FriendItem[] Items(GameObject grid, int count)
    {
        Until(() => grid.GetComponentsInChildren<FriendItem>().Length == count
            && grid.GetComponentsInChildren<FriendItem>().All(i => i._objTextNickName.GetComponent<Text>().text != string.Empty));
        return grid.GetComponentsInChildren<FriendItem>();
    }

    // the layer left, as UIScene destroys the current layer before it shows the next
    static void Close(Component layer)
    {
        UnityEngine.Object.Destroy(layer.gameObject);
        Scene.Frames(1);
    }

    // The tips dialog prefab (AlertDialog/SingleLineTipsDialogLayer) holds its SingleLineTipsDialog on a child, with
    // the tips text under it. The engine's placeholder of the prefab is given them for this test.
    static void DressTipsDialog()
    {
        GameObject prefab = Scene.Prefab("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer");
        SingleLineTipsDialog dialog = Scene.Part<SingleLineTipsDialog>(prefab, "SingleLineTipsDialog");
        dialog._objTextTips = Scene.Part<Text>(dialog.gameObject, "TextTips").gameObject;
    }

    static void ShowsTips(string text)
    {
        Until(() => UnityEngine.Object.FindObjectsOfType<SingleLineTipsDialog>().Any(d => d.TextTips == text));
    }

    static string Player(int userid, string nickname, int latestLogin)
    {
        return $@"{{ ""userid"": {userid}, ""level"": 3, ""nickname"": ""{nickname}"", ""latest_login_time"": {latestLogin} }}";
    }

    static ValueMap Map(params object[] pairs)
    {
        ValueMap map = new ValueMap();
        for (int i = 0; i < pairs.Length; i += 2) map[(string)pairs[i]] = new Value(pairs[i + 1]);
        return map;
    }

    // ---- the network ----

    // the server stand-in on a free port, answering from json; the client connected to it
    void StartServer(string json)
    {
        StopServer();
        m_server = new GameServerProcess(json);
        ClientSocket.ServerAddress = "127.0.0.1:" + m_server.Port;
        Global.g_ClientSocket().TryStartGateServer();
        Until(() => Global.g_ClientSocket().isConnect());
    }

    void StopServer()
    {
        Global.g_ClientSocket().CloseSocket();
        m_server?.Dispose();
        m_server = null;
    }

    // frames, with the network's answers let in between, until done
    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++)
        {
            Thread.Sleep(2);
            Scene.Frames(1);
        }
        Assert.True(done());
    }
}
