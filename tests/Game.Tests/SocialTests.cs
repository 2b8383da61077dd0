/*
 * Drives the barrage and friends screens end to end. The constructor resets the scene, drains
 * queued network messages and resets the player's info and friend lists. A test that needs replies
 * starts a GameServerProcess with canned JSON answers keyed by command and points ClientSocket at
 * it. Layers are opened through UIScene and buttons are pressed through Host.Command, which
 * returns an empty string when the click worked. Until runs frames with short sleeps so socket
 * replies get handled, and most tests end by asserting that no "Exception: " line was logged.
 */
using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 10 (barrage) and 12 (friends): the layers opened from their shipped prefabs as UIScene opens them, their buttons
// pressed as the player presses them, against the server stand-in (a process on a free port, answering from the data
// the test writes).
public class SocialTests : IDisposable
{
    /// <summary>
    /// Log lines that start with "Exception: " are gathered here so a test can assert that none
    /// were written.
    /// </summary>
    readonly List<string> m_exceptions = new List<string>();
    /// <summary>
    /// Kept in a field so Dispose can unsubscribe the same delegate; a new lambda there would not
    /// remove this one.
    /// </summary>
    readonly Action<string> m_log;
    /// <summary>
    /// Null until a test calls StartServer, so Requests only works in tests that started a server.
    /// </summary>
    GameServerProcess m_server;

    public SocialTests()
    {
        // The scene starts before any Global manager is read on the lines below.
        Scene.Start();
        m_log = line => { if (line.StartsWith("Exception: ")) m_exceptions.Add(line); };
        UnityEngine.Debug.LogWritten += m_log;
        // Each queued message from an earlier test is received and dropped, so no stale reply
        // reaches this test. NetStateNormal is then set true so a test can see whether a send
        // changed it.
        NetManager net = Global.g_NetManager();
        while (net.MessageSize() > 0) net.receiveMessage(net.newMessage(0));
        net.NetStateNormal = true;
        PlayerManager player = Global.g_PlayerManager();
        // An exp of 0 is the level 1 that the first barrage test prices against, and 30 tokens
        // cover its sends.
        player.PlayerInfoList = Map("exp", 0, "gold", 5000, "token", 30, "barrage", 0);
        player.PlayerFriendsList = new ValueVector();
        player.PlayerFriendsApplicationList = new ValueVector();
        // Clears a search key that an earlier test may have left.
        player.PlayerSearchKey = null;
    }

    public void Dispose()
    {
        // The handler is removed first so nothing logged while the socket closes lands in a
        // finished test's list.
        UnityEngine.Debug.LogWritten -= m_log;
        StopServer();
        // These statics outlive the test instance, so they are cleared for the next test.
        ClientSocket.ServerAddress = null;
        EmptyScene.NextGameSceneName = string.Empty;
    }

    // ---- job 10: barrage ----

    [Fact]
    public void BarrageTypedIsMaskedPricedAndSent_TheServersAnswerTakesThePrice()
    {
        // The reply sets the token count to 28, a hit_count of 2 and gold 5010. The test reads
        // those values back from the layer rather than computing the price on the client.
        StartServer(@"{ ""CMD_SEND_BARRAGE"": { ""hit_count"": 2, ""exp"": 40, ""gold"": 5010, ""token"": 28, ""barrage"": 0 } }");
        BarrageManager manager = Scene.Add<BarrageManager>();
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);
        // With nothing typed the price is x0.
        Assert.Equal("x0", CostText(layer));

        // typed: "GM" and "傻瓜" are sensitive words; 12 letters, 10 free at level 1, a token a letter over
        layer._inputField.GetComponent<InputField>().text = "GM你好傻瓜abcdefgh";
        // Each sensitive word becomes a single "*", so "GM" and "傻瓜" each shrink to one letter.
        Assert.Equal("*你好*abcdefgh", layer._inputField.GetComponent<InputField>().text);
        // 12 letters less 10 free at level 1 leaves 2, at one token a letter.
        Assert.Equal("x2", CostText(layer));
        // One frame lets the preview firing text pick up the masked input.
        Scene.Frames(1);
        Assert.Equal("*你好*abcdefgh", layer.GetComponentInChildren<ItemFiringText>().GetComponent<Text>().text);

        Assert.Equal("", Host.Command("click SendCost"));
        // The record is only added once the server's answer has been read, so the test waits for
        // it.
        Until(() => manager.RecordList.Count == 1);
        Assert.Equal("击中 2 个玩家(*你好*abcdefgh)", manager.RecordList[0]);
        // The shown 28 is the server's token value from its reply.
        Assert.Equal("28", layer._objTextCurrentToken.GetComponent<Text>().text);
        Assert.Equal(string.Empty, layer._inputField.GetComponent<InputField>().text);
        // The request kept by the manager carries the masked text, not what was typed.
        ValueMap sent = manager.BarrageListRequestFromServer[0];
        Assert.Equal("*你好*abcdefgh", sent["barrage_content"].AsString());
        Assert.Equal(1, sent["barrage_type"].AsInt());
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void BarragePrice_ColourSizeEffectsAndLettersOverTheLevelsFreeLength_ShortOfTokensNothingGoes_AFreeOneCostsNothing()
    {
        // exp 300 is level 3. Ten tokens are one short of the price of 11.
        Global.g_PlayerManager().PlayerInfoList = Map("exp", 300, "gold", 0, "token", 10, "barrage", 0);
        GameData saved = Global.g_LocalDataManager().gameData;
        saved.barragecolor = 3;
        saved.barrgaefontSize = 2;
        saved.effectBold = true;
        saved.effectBonus = true;
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);

        // level 3: 15 letters free; colour 3 costs 2, size 2 costs 1, bold 1, red bonus 5, 2 letters over 2
        layer._inputField.GetComponent<InputField>().text = "abcdefghijklmnopq";
        // The price is 2 + 1 + 1 + 5 for the options, plus 17 − 15 = 2 for the extra letters,
        // which makes x11.
        Assert.Equal("x11", CostText(layer));
        Assert.Equal("/30", layer._objTextLengthLimit.GetComponent<Text>().text);
        Host.Command("click SendCost");
        // 11 tokens are needed and only 10 are held, so nothing is sent and NetStateNormal stays
        // true.
        Assert.True(Global.g_NetManager().NetStateNormal);

        // Two free barrages are given, and ContentChanged is called directly to make the layer
        // reprice and swap its buttons.
        Global.g_PlayerManager().PlayerInfoList["barrage"] = new Value(2);
        layer.ContentChanged("abcdefghijklmnopq");
        Assert.True(layer._objButtonSendFree.activeSelf);
        Assert.False(layer._objButtonSendCost.activeSelf);
        Assert.Equal("2", layer._objTextCurrentFreeBarrage.GetComponent<Text>().text);
        Host.Command("click SendFree");
        // The free send went out, so NetStateNormal has dropped.
        Assert.False(Global.g_NetManager().NetStateNormal);

        // the red bonus kept from before can't go free: the effects opened ask, and a yes prices it again
        Host.Command("click Effect");
        Scene.Frames(2);                            // the saved effects are picked a frame after the buttons start
        // Confirming the red-bonus dialog puts the paid button back.
        Assert.Equal("", Host.Command("click UseRedBonusBarrageConfirmLayer/Canvas/OK"));
        Assert.True(layer._objButtonSendCost.activeSelf);
        Assert.Equal("x11", CostText(layer));
    }

    [Fact]
    public void OptionItems_LockedAboveThePlayersLevel_APickOrAToggleRepricesTheBarrage()
    {
        // exp 100 leaves the colour at Item4 locked behind lv.3 while Item3's is open.
        Global.g_PlayerManager().PlayerInfoList = Map("exp", 100, "gold", 0, "token", 30, "barrage", 0);
        BulletScreenLayer layer = BulletScreen();
        Scene.Frames(1);
        layer._inputField.GetComponent<InputField>().text = "abc";
        Host.Command("click Color");
        Scene.Frames(2);                            // the saved colour is picked a frame after the buttons start
        // Items are named from 1, so ItemColor/Item4 is colours[3].
        ItemColorButton[] colours = layer._objItemColor.GetComponentsInChildren<ItemColorButton>();
        Assert.True(colours[0]._objSelected.activeSelf);
        Assert.False(colours[2]._objLock.activeSelf);
        Assert.True(colours[3]._objLock.activeSelf);
        Assert.Equal("lv.3", colours[3]._objLockLevel.GetComponent<Text>().text);
        // A click on a locked colour is ignored and the first colour stays selected.
        Host.Command("click ItemColor/Item4");
        Assert.Equal(0, layer.selectedColorIndex);
        Host.Command("click ItemColor/Item3");
        // Picking Item3 selects index 2, clears the old mark and adds one token to the three free
        // letters, giving x1.
        Assert.Equal(2, layer.selectedColorIndex);
        Assert.False(colours[0]._objSelected.activeSelf);
        Assert.Equal("x1", CostText(layer));

        Host.Command("click Effect");
        Scene.Frames(1);
        ItemEffectButton[] effects = layer._objItemEffect.GetComponentsInChildren<ItemEffectButton>();
        Assert.True(effects[(int)BarrageEffectEnum.EFFECT_BONUS]._objLock.activeSelf);
        // Effect items are named by their enum value plus one.
        string italic = "click ItemEffect/Item" + ((int)BarrageEffectEnum.EFFECT_ITALIC + 1);
        Host.Command(italic);
        Assert.Equal("x2", CostText(layer));
        // A second click turns italic off again: the price drops back to x1 and no effect stays
        // selected.
        Host.Command(italic);
        Assert.Equal("x1", CostText(layer));
        Assert.Empty(layer.SelectedEffectIndexList);
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void FiringLayer_FiresTheServersBarragesLineByLine_EveryTenthARedBonus()
    {
        // Twelve barrages, b1 to b12, are built for the list reply.
        string barrages = string.Join(", ", Enumerable.Range(1, 12).Select(i => $@"{{ ""userid"": 1, ""barrage_content"": ""b{i}"" }}"));
        StartServer($@"{{ ""CMD_GET_BARRAGE_LIST"": {{ ""barrage_list"": [ {barrages} ] }},
                         ""CMD_GET_RED_BONUS_LIST"": {{ ""red_bonus_list"": [ {{ ""red_bonus_id"": 10101, ""barrage_content"": ""红包"" }} ] }} }}");
        EmptyScene.NextGameSceneName = "UIScene";
        // The manager is created with its request interval raised to 1000.
        BarrageManager manager = Scene.Add<BarrageManager>(m => m._timeRequestDelta = 1000);
        // Waits until all twelve of the server's barrages are queued.
        Until(() => manager.BarrageListRequestFromServer.Count == 12);
        // as UIScene opens it with the menu
        var layer = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/BulletScreenLayer/BarrageFiringLayer"))).GetComponent<BarrageFiringLayer>();
        // Two lines are fired at a time, in queue order.
        Until(() => Fired(layer).Length == 2);
        Assert.Equal(new[] { "b1", "b2" }, Fired(layer).Select(t => t.text));
        // Each fired text sits at the height of its own slot, _Text1 or _Text2.
        Assert.Equal(new[] { layer._Text1.transform.localPosition.y, layer._Text2.transform.localPosition.y }, Fired(layer).Select(t => t.transform.localPosition.y));
        Until(() => Fired(layer).Any(t => t.text == "红包"));
        Assert.Equal(3, manager.BarrageListRequestFromServer.Count);
        Assert.Empty(m_exceptions);
    }

    // the barrages flying on the layer
    static Text[] Fired(BarrageFiringLayer layer)
    {
        // Slots with empty text are not flying, so they are left out.
        return layer.GetComponentsInChildren<ItemFiringText>().Select(i => i.GetComponent<Text>()).Where(t => t.text != string.Empty).ToArray();
    }

    [Fact]
    public void BarrageQueue_SaltGoesFirstAndWhatIsLeftOfItGoesAfterTheRace_ATakeNeverGivesMoreThanQueued()
    {
        BarrageManager manager = Scene.Add<BarrageManager>();
        // The reset leaves the queue holding only what this test adds.
        manager.ResetManager();
        manager.BarrageListRequestFromServer.Add(Map("barrage_content", "a"));
        manager.BarrageListRequestFromServer.Add(Map("barrage_content", "b"));
        // Entries with a salt_userid count as salt and are queued after a and b.
        manager.AddBarrageToList(Map("salt_userid", "1_7", "barrage_content", "salt1"));
        manager.AddBarrageToList(Map("salt_userid", "1_7", "barrage_content", "salt2"));
        // Salt is taken before the plain entries, and the later salt, salt2, comes out first.
        Assert.Equal("salt2", manager.GetBrragesFromList(1)[0]["barrage_content"].AsString());
        // The rest of the salt, salt1, is dropped, so only a and b remain.
        manager.RemoveSaltFromList();
        // Asking for 5 gives back just the 2 that are queued.
        Assert.Equal(new[] { "a", "b" }, manager.GetBrragesFromList(5).Select(b => b["barrage_content"].AsString()));
        Assert.Empty(manager.GetBrragesFromList(1));
    }

    [Fact]
    public void BusinessCardCountsItsTimeDownThenHides()
    {
        // the HUD's card, as the race's HUD holds it
        BusinessCard card = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/UI/HUDLayer/HUDLayer").GetComponent<HUDLayer>()._businessCard);
        // One frame takes the count from 1 to 0.9. After 31 more frames the number is hidden and
        // the card animates out.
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
        // Login times are relative to now. Two days and a minute ago reads "2天前上线", three hours
        // and a minute reads "3小时前上线", and ten minutes reads "<1小时前上线".
        int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string friend = Player(10002, "Friend", now - 2 * 86400 - 60), racer = Player(10003, "Racer", now - 3 * 3600 - 60);
        string rider = Player(10004, "Rider", now - 600);
        StartServer($@"{{ ""CMD_SEARCH_FRIEND"": {{ ""player"": [ {friend}, {racer} ] }},
                         ""CMD_FRIEND_APPLICATION_LIST"": {{ ""player"": [ {rider} ] }},
                         ""CMD_FRIEND_LIST"": {{ ""player"": [ {friend}, {rider} ] }} }}");
        // 10002 is already a friend, so its search result shows the friend icon and has no Add
        // button.
        Global.g_PlayerManager().PlayerFriendsList.Add(new Value(Map("userid", 10002, "nickname", "Friend")));
        UIScene ui = Scene.Add<UIScene>();

        ui.ShowAddFriendLayer();
        AddFriendLayer search = ui.CurrentCurrentLayer.GetComponent<AddFriendLayer>();
        // The recommended players load first. Their items are kept so that the search results can
        // be told apart from them.
        FriendItem[] recommended = Items(search._objScrollPlayerGrid, 2);
        // Search can't be pressed until something is typed.
        Assert.Equal("Search can't be clicked", Host.Command("click Search"));
        Assert.Equal("", Host.Command("type InputField Racer"));
        Assert.Equal("", Host.Command("click Search"));
        FriendItem[] found = Items(search._objScrollPlayerGrid, 2, recommended);
        Assert.Equal("Racer", found[1]._objTextNickName.GetComponent<Text>().text);
        Assert.Equal("2天前上线", found[0]._objTextLoginTime.GetComponent<Text>().text);
        Assert.Equal("3小时前上线", found[1]._objTextLoginTime.GetComponent<Text>().text);
        Assert.True(found[0]._objIconFriend.activeSelf);
        Assert.False(found[0]._objButtonAdd.activeSelf);
        Assert.True(found[1]._objButtonAdd.activeSelf);
        // Item1 is Racer, the one search result that is not yet a friend.
        Assert.Equal("", Host.Command("click Item1/Add"));
        ShowsTips("好友申请已发送");

        var applications = Tab<FriendApplicationLayer>(ui, "AddFriendLayer/FriendApplication");
        FriendItem applicant = Items(applications._objScrollPlayerGrid, 1)[0];
        Assert.True(applicant._objButtonAgree.activeSelf);
        Assert.Equal("<1小时前上线", applicant._objTextLoginTime.GetComponent<Text>().text);
        Host.Command("click Item0/Agree");
        ShowsTips("添加好友成功");
        Until(() => applications._objTextNoPlayerApplication.activeSelf);
        // Agreeing empties the application list, and the count reads 2 of 50.
        Assert.Equal("2/50", applications._objTextNumPlayerApplication.GetComponent<Text>().text);
        Assert.Empty(Global.g_PlayerManager().PlayerFriendsApplicationList);

        var list = Tab<FriendListLayer>(ui, "FriendApplicationLayer/FriendList");
        FriendItem[] friends = Items(list._objScrollPlayerGrid, 2);
        Assert.Equal("Rider", friends[1]._objTextNickName.GetComponent<Text>().text);
        Assert.True(friends[1]._objButtonWriteMail.activeSelf);
        Assert.Equal("2/50", list._objTextNumPlayerFriends.GetComponent<Text>().text);

        // removed: the dialog asks, the server is told, the list is asked for again
        Host.Command("click Item1/Delete");
        // The dialog holds Rider's map, the second row of the list.
        Assert.Equal(10004, UnityEngine.Object.FindObjectOfType<RemoveFriendDialogLayer>().FriendInfo["userid"].AsInt());
        Assert.Equal("", Host.Command("click RemoveFriendDialogLayer/OK"));
        // A second CMD_FRIEND_LIST request shows that the list was asked for again after the
        // removal.
        Until(() => Requests("CMD_FRIEND_LIST") == 2 && UnityEngine.Object.FindObjectOfType<RemoveFriendDialogLayer>() == null);
        Assert.Equal(1, Requests("CMD_REMOVE_FRIEND"));
        Assert.Empty(m_exceptions);
    }

    [Fact]
    public void ApplicationAnswers_AFriendLimitKeepsTheApplication_AlreadyFriendsOrADeleteDropsIt()
    {
        UIScene ui = Scene.Add<UIScene>();
        // Status codes 10004 and 10005 keep the application. Code 10007 drops it, and a plain
        // delete drops it with no tip.
        foreach (var answer in new[] { (status: 10004, agree: true, tips: "你的好友数量已达上限", kept: true),
                                       (status: 10005, agree: true, tips: "对方的好友数量已达上限", kept: true),
                                       (status: 10007, agree: true, tips: "你们已经是好友了", kept: false),
                                       (status: 0, agree: false, tips: (string)null, kept: false) })
        {
            // Every round gets its own server, since StartServer closes the previous one first.
            StartServer($@"{{ ""CMD_FRIEND_APPLICATION_LIST"": {{ ""player"": [ {Player(10004, "Rider", 0)} ] }},
                             ""CMD_DEAL_FRIEND_APPLICATION"": {{ ""status_code"": {answer.status} }} }}");
            ui.ShowFriendApplicationLayer();
            Items(ui.CurrentCurrentLayer.GetComponent<FriendApplicationLayer>()._objScrollPlayerGrid, 1);
            Host.Command(answer.agree ? "click Item0/Agree" : "click Item0/Delete");
            if (answer.tips != null) ShowsTips(answer.tips);
            else Until(() => Global.g_PlayerManager().PlayerFriendsApplicationList.Count == 0);
            // A few frames let any late change to the application list show before it is checked.
            Scene.Frames(3);
            Assert.Equal(answer.kept ? 1 : 0, Global.g_PlayerManager().PlayerFriendsApplicationList.Count);
            // No answer here adds a friend.
            Assert.Empty(Global.g_PlayerManager().PlayerFriendsList);
            UnityEngine.Object.Destroy(ui.CurrentCurrentLayer);     // left, as UIScene destroys it before it shows the next
            Scene.Frames(1);
        }
        Assert.Empty(m_exceptions);
    }

    // ---- scene setup ----

    // the barrage layer, opened by UIScene (as the navigation's barrage button has it do)
    static BulletScreenLayer BulletScreen()
    {
        UIScene ui = Scene.Add<UIScene>();
        ui.ShowBarrageEditLayer();
        return ui.CurrentCurrentLayer.GetComponent<BulletScreenLayer>();
    }

    static string CostText(BulletScreenLayer layer)
    {
        // The price is the text of the paid button's child "cost_text".
        return layer._objButtonSendCost.transform.Find("cost_text").GetComponent<Text>().text;
    }

    // a tab of the friend layers pressed: UIScene shows that layer
    static T Tab<T>(UIScene ui, string tab) where T : Component
    {
        Assert.Equal("", Host.Command("click " + tab));
        return ui.CurrentCurrentLayer.GetComponent<T>();
    }

    // the list's items, once count of them (none of them in `before`) have started
    static FriendItem[] Items(GameObject grid, int count, FriendItem[] before = null)
    {
        // Items found in `before` are excluded, so results that replace an earlier list are not
        // counted twice.
        Func<FriendItem[]> items = () => grid.GetComponentsInChildren<FriendItem>().Where(i => before == null || !before.Contains(i)).ToArray();
        // Items appear before their nickname is filled in, so the wait also needs every nickname
        // to be non-empty.
        Until(() => items().Length == count && items().All(i => i._objTextNickName.GetComponent<Text>().text != string.Empty));
        return items();
    }

    int Requests(string protocol)
    {
        // The server logs each protocol it receives as "<- " followed by its name.
        return m_server.Lines.Count(line => line == "<- " + protocol);
    }

    static void ShowsTips(string text)
    {
        Until(() => UnityEngine.Object.FindObjectsOfType<SingleLineTipsDialog>().Any(d => d.TextTips == text));
    }

    static string Player(int userid, string nickname, int latestLogin)
    {
        // Every player is level 3, with latest_login_time given in Unix seconds.
        return $@"{{ ""userid"": {userid}, ""level"": 3, ""nickname"": ""{nickname}"", ""latest_login_time"": {latestLogin} }}";
    }

    static ValueMap Map(params object[] pairs)
    {
        ValueMap map = new ValueMap();
        // Arguments alternate key and value, so {"exp", 0} maps "exp" to 0.
        for (int i = 0; i < pairs.Length; i += 2) map[(string)pairs[i]] = new Value(pairs[i + 1]);
        return map;
    }

    // ---- the network ----

    // the server stand-in on a free port, answering from json; the client connected to it
    void StartServer(string json)
    {
        // The old socket and server are closed before the new ones start.
        StopServer();
        m_server = new GameServerProcess(json);
        // The client is pointed at the port the process chose.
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
        // Runs at most 1000 rounds of a 2 ms sleep and one frame. If done is still false after
        // that, the assert below fails the test.
        for (int i = 0; i < 1000 && !done(); i++)
        {
            Thread.Sleep(2);
            Scene.Frames(1);
        }
        Assert.True(done());
    }
}
