using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// Jobs 7 (the race), 8 (PVE stages) and 9 (tutorial), issue 8: the race through GameLayer/GameLayerPVE and the real items.
// The scenes and prefabs are not written: a test fills the prefab placeholders with what the prefabs would hold (the
// track, the racers, the HUD), then the game builds the race from them. No physics: a test moves the racers.
public class RaceTests : IDisposable
{
    string _exceptions = "";                        // the scripts' exceptions, logged as Unity does

    public RaceTests()
    {
        Scene.Start();
        Debug.LogWritten += Logged;
        Singleton<PlayerManager>.getInstance().singleVersion = true;
        Singleton<PlayerManager>.getInstance().IsPveMode = false;
        Singleton<PlayerManager>.getInstance().EnableVelocityX = false;
    }

    public void Dispose()
    {
        Debug.LogWritten -= Logged;
    }

    void Logged(string line)
    {
        if (line.StartsWith("Exception: ")) _exceptions += line + "\n";
    }

    // Job 7: the single version's race, from GameSceneLoad to racers running and ranked on the HUD
    [Fact]
    public void RaceRunsFromTheGameSceneOnceTheCountdownEnds()
    {
        HUDLayer hud = PvpRace();
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        Assert.Same(layer, Global.g_InteractiveManager().GameLayer);
        Assert.True(hud._gameStartCountDown.activeSelf);
        Assert.Equal(CharacterState.IDLE, local.getCurrentCharacter().CharacterState);

        hud.CountDownEnd();                         // the countdown animation's last frame
        Scene.Frames(2);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Assert.Equal(CharacterState.RUN, ai.getCurrentCharacter().CharacterState);
        Assert.Equal(8f, ai.GetComponent<Rigidbody2D>().velocity.x);    // WuWa's ForwardMovementSpeed

        ai.transform.position += new Vector3(5, 0, 0);
        Scene.Frames(1);
        Assert.True(hud.transform.Find("CharacterHUD/Character1/Rank/2nd").GetComponent<Image>().enabled);
        Assert.True(hud.transform.Find("CharacterHUD/Character2/Rank/1st").GetComponent<Image>().enabled);
        Assert.Equal("", _exceptions);
    }

    // GetPlayerRank: laps first, then distance; a racer who has finished is out of the ranking and ahead of the others.
    // GetMaxLap: the last lap shows the finish line in place of the finish portal.
    [Fact]
    public void RankGoesByLapThenDistanceWithFinishedRacersAhead()
    {
        PvpRace().CountDownEnd();
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        local.transform.position = new Vector3(50, 0, 0);
        ai.transform.position = new Vector3(10, 0, 0);
        Scene.Frames(1);
        Assert.Equal(1, layer.GetPlayerRank(local.UserID));
        layer.PlayerInfo[ai.UserID]["circleNum"] = new Value(2);
        Assert.Equal(2, layer.GetPlayerRank(local.UserID));
        Assert.Equal(1, layer.GetPlayerRank(ai.UserID));
        ai.getCurrentCharacter().RunOver = true;
        Assert.Equal(-1, layer.GetPlayerRank(ai.UserID));
        Assert.Equal(2, layer.GetPlayerRank(local.UserID));

        Assert.Equal(3, layer.GetMaxLap());
        layer.OneCircleBegin(2);
        Assert.True(Shown("FinishPortal") && !Shown("FinishLine"));
        layer.OneCircleBegin(layer.GetMaxLap());
        Assert.True(!Shown("FinishPortal") && Shown("FinishLine"));
        Assert.Equal("", _exceptions);
    }

    // Issue 8: a trap on the track knocks down the racer who meets it, not the racer who laid it, and is used up;
    // a shield takes the hit in the racer's place
    [Fact]
    public void TrapKnocksDownTheRacerItMeetsButNotItsUserAndAShieldTakesTheHit()
    {
        PvpRace().CountDownEnd();
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        Scene.Prefab("Prefabs/GameObject/GameItem/TrapItem").AddComponent<BoxCollider2D>();

        TrapItem trap = LayTrap(local, local);      // both racers are on it
        Scene.Frames(1);
        Assert.False(trap.gameObject.activeSelf);
        Assert.Equal(CharacterState.HIT_ON_GROUND, ai.getCurrentCharacter().CharacterState);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);

        layer.ShowItem(local.getCurrentCharacter(), ItemType.SHIELD, "3_" + local.UserID);
        trap = LayTrap(ai, local);
        Scene.Frames(1);
        Assert.False(trap.gameObject.activeSelf);
        Assert.Null(local.ShieldEffect);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Assert.Equal("", _exceptions);
    }

    // Job 7's items: the AI uses the dart it picked up, GameLayer throws one from its pool, and the dart flies on
    // until it knocks down the racer ahead, then goes back to the pool
    [Fact]
    public void AiThrowsItsDartAndItKnocksDownTheRacerAhead()
    {
        Scene.Prefab("Prefabs/GameObject/GameItem/DartItem").AddComponent<BoxCollider2D>();
        PvpRace().CountDownEnd();
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        local.transform.position = new Vector3(3, 0, 0);

        ai.getCurrentCharacter().CounterPickUp(ItemType.DART);
        Scene.Frames(16);                           // the AI waits half a second before using an item
        Assert.Equal(ItemType.NULL, ai.ItemType);
        DartItem dart = Object.FindObjectOfType<DartItem>();
        Assert.NotNull(dart);
        Scene.Frames(6);
        Assert.Equal(CharacterState.HIT_ON_GROUND, local.getCurrentCharacter().CharacterState);
        Assert.False(dart.gameObject.activeSelf);
        Assert.False(layer.mEnvItemPool[ItemType.DART][dart.gameObject]);
        Assert.Equal("", _exceptions);
    }

    // AIJumpController: an AI racer who reaches the trigger jumps (here its weights make every jump a short one:
    // the jump key is let go the next frame); the local racer on the same trigger does not
    [Fact]
    public void AiRacerJumpsAtItsTriggerAndTheLocalRacerDoesNot()
    {
        PvpRace().CountDownEnd();
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        AIJumpController jump = Scene.Add<AIJumpController>(j => { j.nothingWeight = -1; j.shortJumpWeight = 1000; j.longJumpWeight = 0; });
        jump.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        jump.transform.position = ai.transform.position;
        Scene.Frames(1);
        Assert.Equal(CharacterState.BEGIN, ai.getCurrentCharacter().CharacterState);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Scene.Frames(1);
        Assert.True(ai.getCurrentCharacter().JumpPressEnd);
        Assert.Equal("", _exceptions);
    }

    // Job 8: a racing stage from GameSceneLoad (not the single version: the menu chose the stage and the racers);
    // its clock runs once the countdown ends, and the time at the end gives the stars, kept by PVEManager
    [Fact]
    public void PveRacingStageRunsFromTheGameSceneAndItsTimeGivesTheStars()
    {
        HUDLayer hud = PveStage(0);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.RACINGMODE, layer.PveMode);
        Assert.Equal(3, layer.GetMaxLap());
        hud.CountDownEnd();
        Scene.Frames(30);
        Assert.InRange(layer.ClockTime, 900, 1000);
        Assert.Equal(CharacterState.RUN, layer.GetAIPlayerList()[0].getCurrentCharacter().CharacterState);

        layer.ClockTime = 70000;                    // 70 s: more than the 3 stars' 60 s, within the 2 stars' 75 s
        layer.PVEStageEnd();                        // as the finish line does
        Assert.Equal(2, layer.StarResult);
        Assert.Equal(70000, layer.ScoreResult);
        Assert.Equal("HUD_Win 0", hud.transform.Find("HUD_Win(Clone)").GetComponent<Animator>().currentState);
        Assert.Equal(2, MonoSingleton<PVEManager>.getInstance().getStarByStageID(0));
        Assert.True(layer.GetLocalPlayer().getCurrentCharacter().RunOver);
        Assert.Equal("", _exceptions);
    }

    // GameLayerPVE ends an endurance stage when its clock runs out; the distance run gives the stars (the more the
    // better), and PVEResultLayer shows them with what the next star needs
    [Fact]
    public void EnduranceStageEndsWhenItsClockRunsOutWithStarsForTheDistance()
    {
        HUDLayer hud = PveStage(3);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.ENDURANCEMODE, layer.PveMode);
        hud.CountDownEnd();
        Scene.Frames(1);
        layer.ClockTime = 300;
        for (int i = 0; i < 5; i++)
        {
            layer.GetLocalPlayer().transform.position += new Vector3(90, 0, 0);
            Scene.Frames(1);
        }
        Assert.False(layer.GetLocalPlayer().getCurrentCharacter().RunOver);     // the clock still runs
        Scene.Frames(10);
        Assert.Equal(450, layer.ScoreResult);
        Assert.Equal(2, layer.StarResult);          // 400 m for 2 stars, 600 m for 3
        Assert.Equal("HUD_Timeout", hud.transform.Find("HUD_Timeout(Clone)").GetComponent<Animator>().currentState);

        layer.ShowResultLayer();                    // at the end of the HUD's result animation
        Scene.Frames(1);
        Transform result = Object.FindObjectOfType<PVEResultLayer>().transform;
        Assert.Equal("HUD_PVE_Result_Star_Appear", result.Find("Result/Star2").GetComponent<Animator>().currentState);
        Assert.Equal("HUD_PVE_Result_Star_Normal", result.Find("Result/Star3").GetComponent<Animator>().currentState);
        Assert.Equal("600米", result.Find("Result/StarText").GetComponent<Text>().text);
        Assert.Equal("450米", result.Find("Result/ScoreInfor/ScoreText").GetComponent<Text>().text);
        Assert.Equal("", _exceptions);
    }

    // Job 8's boss stage, issue 8: the boss lays a trap from GameLayer's pool (the skill its AI orders); the racer who
    // meets it lies down for the boss's trap time (2 s), not for the racer's own (1.5 s), and the trap goes back to the pool
    [Fact]
    public void BossLaysATrapAndTheRacerWhoMeetsItLiesDownForTheBossTrapTime()
    {
        HUDLayer hud = PveStage(4, 101, BossHolds);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.BOSSMODE, layer.PveMode);
        hud.ShowGameStartCountDown();               // at the end of the stage's tutorial animation
        hud.CountDownEnd();
        Scene.Frames(1);
        PlayerController boss = layer.GetBossPlayerController(), local = layer.GetLocalPlayer();
        local.transform.position = boss.transform.position;

        ((BossSkillController)boss.getCurrentCharacter().skillController).BossSkill(1);
        Scene.Frames(3);
        Assert.True(local.getCurrentCharacter().IsHitedState());
        Assert.False(boss.getCurrentCharacter().IsHitedState());
        GameObject trap = layer.mEnvItemPool[ItemType.TRAP].Keys.Single(item => item.transform.position == boss.transform.position);
        Assert.False(trap.activeSelf || layer.mEnvItemPool[ItemType.TRAP][trap]);
        int lying = 0;
        for (int i = 0; i < 150 && local.getCurrentCharacter().CharacterState != CharacterState.RUN; i++)
        {
            Scene.Frames(1);
            if (local.getCurrentCharacter().CharacterState == CharacterState.LAY_DOWN) lying++;
        }
        Assert.InRange(lying * Time.Step, 1.95f, 2.05f);
        Assert.Equal("", _exceptions);
    }

    // Job 9: the tutorial scene: its start dialog, one lap, the HUD without lap count or exit, the race, and its end
    // dialog back to the menu
    [Fact]
    public void TutorialRunsFromItsSceneToItsEndDialog()
    {
        Singleton<PlayerManager>.getInstance().PlayerInfoList = new ValueMap { ["nickname"] = new Value("me") };
        Singleton<PlayerManager>.getInstance().IsFromTutorial = false;
        Singleton<PlayerManager>.getInstance().LoadingUIObject = new GameObject("LoadingUI");
        Singleton<PlayerManager>.getInstance().LoadingUIObject.SetActive(false);
        Racer("NaTa", typeof(PlayerController), typeof(BaseCharacter), typeof(AnimationController), typeof(CharacterEffect), typeof(JumpController));
        Racer("KingNewBlash", typeof(PlayerController), typeof(KingNewBlashCharacter), typeof(AnimationController), typeof(CharacterEffect), typeof(JumpController));
        Object.Instantiate(Track("Tutorial", null));
        GameLayerTutorial layer = Scene.Add<GameLayerTutorial>();
        HUDLayer hud = Global.g_HUDLayer();
        Scene.Frames(1);
        Assert.Equal(1, layer.GetMaxLap());
        Assert.False(hud.CircleObject.activeSelf);
        Assert.False(hud.ExitButton.activeSelf);
        Assert.True(hud._tutorialmask.activeSelf);

        Object.FindObjectOfType<TutorialStartDialog>().okButtonPressed();
        Assert.True(hud._gameStartCountDown.activeSelf);
        hud.CountDownEnd();
        Scene.Frames(2);
        Assert.Equal(CharacterState.RUN, layer.GetAIPlayerList()[0].getCurrentCharacter().CharacterState);

        layer.ShowResultLayer();                    // at the finish line
        Assert.Equal(0f, Time.timeScale);
        Object.FindObjectOfType<TutorialEndDialog>().okButtonPressed();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Singleton<PlayerManager>.getInstance().IsFromTutorial);
        Scene.Frames(1);
        Assert.Equal("UIScene", Application.loadedLevelName);
        Assert.Equal("", _exceptions);
    }

    // Issue 8, the race's end: the local racer who meets the finish portal sends its new lap and goes on to lap 2 from
    // the start portal; at the last lap the finish line ends its race and, with the server's NOTIFY_SETTLE, the PVP
    // result layer shows its rank
    [Fact]
    public void LocalRacerGoesThroughTheLapsAndItsFinishShowsThePvpResults()
    {
        using var server = new GameServerProcess("{}");
        Singleton<PlayerManager>.getInstance().PlayerInfoList = new ValueMap { ["score"] = new Value(0), ["exp"] = new Value(0) };
        Scene.Prefab<Image>("Prefabs/UI/CharacterHead/CharacterHead_WuWa");
        HUDLayer hud = PvpRace();
        hud.CountDownEnd();
        Scene.Frames(1);
        NetworkTests.Connect(server.Port);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer();
        BaseCharacter racer = local.getCurrentCharacter();

        local.transform.position = new Vector3(110, 0, 0);
        racer.OnTriggerEnter2D(Collider("FinishPortal"));
        Assert.Equal(2, layer.PlayerInfo[local.UserID]["circleNum"].AsInt());
        Assert.Equal(-10f, local.transform.position.x);
        Assert.Equal(2, hud.transform.Find("Circle").GetComponent<Animator>().GetInteger("circle"));
        Assert.True(Shown("StartPortal") && Shown("FinishPortal") && !Shown("StartLine"));
        NetworkTests.Until(() => server.Lines.Contains("<- CMD_PASS_PORTAL"));

        racer.OnTriggerEnter2D(Collider("FinishPortal"));
        Assert.True(Shown("FinishLine") && !Shown("FinishPortal"));
        racer.OnTriggerEnter2D(Collider("FinishLine"));
        Assert.True(local.getRealCharacter().RunOver);
        PVPAccountsLayer result = Object.FindObjectOfType<PVPAccountsLayer>();
        NetworkTests.Until(() => { Scene.Frames(1); return result._objItemSelfPlayer.activeSelf; });
        Assert.Equal("第1名", result._objTextRank.GetComponent<Text>().text);
        Assert.Equal("", _exceptions);
    }

    // the finish line is passed on the way to each lap's finish portal: before the last lap it ends nothing
    [Fact]
    public void FinishLineBeforeTheLastLapEndsNothing()
    {
        PvpRace().CountDownEnd();
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer();
        local.getCurrentCharacter().OnTriggerEnter2D(Collider("FinishLine"));
        Scene.Frames(1);
        Assert.False(local.getCurrentCharacter().RunOver);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Assert.Null(Object.FindObjectOfType<PVPAccountsLayer>());
        Assert.Equal("", _exceptions);
    }

    // ---- the race as the scene and prefabs would hold it ----

    // the single version's race: local racer WuWa against the AI's WuWa, up to the countdown
    HUDLayer PvpRace()
    {
        Track("GameScene", typeof(GameLayer));
        WuWa();
        Host.Start("init");
        Scene.Frames(1);
        InitUIManager.Instance.RoleSelected(11);
        InitUIManager.Instance.BeginGame();
        Scene.Frames(3);
        return Global.g_HUDLayer();
    }

    // a PVE stage chosen from the menu, local WuWa against an AI rival (a WuWa unless told), up to the countdown
    HUDLayer PveStage(int stageID, int rival = 11, Action holds = null)
    {
        Track("GameScenePVE", typeof(GameLayerPVE));
        WuWa();
        holds?.Invoke();

        PlayerManager players = Singleton<PlayerManager>.getInstance();
        players.singleVersion = false;
        players.IsPveMode = true;
        int self = Singleton<LocalDataManager>.getInstance().gameData.userID;
        players.PlayerList = new ValueVector
        {
            new Value(new ValueMap { ["userid"] = new Value(self), ["nickname"] = new Value("me"), ["role"] = new Value(11), ["role_level"] = new Value(1) }),
            new Value(new ValueMap { ["userid"] = new Value(10), ["nickname"] = new Value("ai"), ["role"] = new Value(rival), ["role_level"] = new Value(1), ["host_userid"] = new Value(self) }),
        };
        Scene.Add<PVEManager>();
        Scene.Frames(1);
        MonoSingleton<PVEManager>.getInstance().setCurrentStageID(stageID);
        Scene.Add<GameSceneLoad>();
        Scene.Frames(1);
        return Global.g_HUDLayer();
    }

    // the boss stage's prefabs: the boss racer, the boss parts of the HUD, the stage's tutorial, the trap
    static void BossHolds()
    {
        Racer("BossKingNewBlash", typeof(BossKingNewBlashPlayerController), typeof(BossKingNewBlashCharacter), typeof(AnimationController),
            typeof(CharacterEffect), typeof(JumpController), typeof(BossSkillController));
        Scene.Prefab<BoxCollider2D>("Prefabs/GameObject/GameItem/TrapItem").tag = "trap";
    }

    // the trigger collider that a tagged mark of the track holds in the scene
    static Collider2D Collider(string mark)
    {
        GameObject go = GameObject.FindGameObjectWithTag(mark);
        BoxCollider2D box = go.GetComponent<BoxCollider2D>() ?? go.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        return box;
    }

    static TrapItem LayTrap(PlayerController user, PlayerController at)
    {
        TrapItem trap = ((GameObject)Object.Instantiate(Scene.Prefab("Prefabs/GameObject/GameItem/TrapItem"))).GetComponent<TrapItem>();
        trap.ItemUID = "2_" + user.UserID;
        trap.LifeCircle = 5;
        trap.transform.position = at.transform.position;
        trap.Active();
        return trap;
    }

    static bool Shown(string mark)
    {
        return GameObject.FindGameObjectWithTag(mark).GetComponent<SpriteRenderer>().enabled;
    }

    // ---- what the prefabs would hold ----

    const int GroundLayer = 8;

    // a part at `path` under a prefab, the parts on its way made once
    static GameObject PartAt(GameObject prefab, string path, params Type[] components)
    {
        int slash = path.LastIndexOf('/');
        if (slash < 0) return Scene.Part(prefab, path, components);
        GameObject way = prefab.transform.Find(path.Substring(0, slash))?.gameObject ?? PartAt(prefab, path.Substring(0, slash));
        return Scene.Part(way, path.Substring(slash + 1), components);
    }

    // the game scene's prefab: its layer, the racers' start places, the portals and lines of a lap, the ground
    static GameObject Track(string scene, Type layer)
    {
        GameObject prefab = Scene.Prefab("Prefabs/GameScene/" + scene);
        if (layer != null) Scene.Part(prefab, layer.Name, layer);     // named after its script, the placeholder holds no other layer
        for (int i = 1; i <= 4; i++)
        {
            GameObject start = Scene.Part(prefab, "TrackPlayer" + i);
            start.tag = "trackplayer" + i;
            start.transform.position = new Vector3(0, 0, i);
        }
        string[] marks = { "StartPortal", "StartLine", "FinishLine", "FinishPortal" };
        float[] at = { -10, 0, 100, 110 };
        for (int i = 0; i < marks.Length; i++)
        {
            GameObject mark = Scene.Part(prefab, marks[i], typeof(SpriteRenderer));
            mark.tag = marks[i];
            mark.transform.position = new Vector3(at[i], 0, 0);
        }
        GameObject ground = Scene.Part(prefab, "Ground", typeof(BoxCollider2D));
        ground.layer = GroundLayer;
        ground.GetComponent<BoxCollider2D>().size = new Vector2(10000, 1);
        ground.transform.position = new Vector3(0, -0.5f, 0);
        return prefab;
    }

    static void WuWa()
    {
        Racer("WuWa", typeof(WuWaPlayerController), typeof(WuWaCharacter), typeof(WuWaAnimationController), typeof(WuWaEffect),
            typeof(WuWaJumpController), typeof(WuWaSkillController), typeof(WuWaSoundController));
    }

    // a racer's prefabs: the player (controller, body, name, item bubble) and its character (the state machine and its
    // parts, on the ground, tagged Player), the rice cookers it may turn into, and their HUD avatars
    static void Racer(string name, Type controller, Type character, params Type[] parts)
    {
        GameObject player = Scene.Prefab("Prefabs/Character/" + name);
        player.AddComponent(controller);
        player.AddComponent<Rigidbody2D>();
        PartAt(player, "UserName/Text", typeof(Text));
        Scene.Part(player, "Bubble", typeof(ItemBubbleController));
        Role(name + "Character", character, parts);
        Role("RiceCookerCharacter", typeof(RiceCookerCharacter), typeof(AnimationController), typeof(CharacterEffect), typeof(JumpController));
        Role("GoldRiceCookerCharacter", typeof(RiceCookerCharacter), typeof(AnimationController), typeof(CharacterEffect), typeof(JumpController));
    }

    static void Role(string name, Type character, params Type[] parts)
    {
        GameObject role = Scene.Prefab("Prefabs/Character/" + name);
        if (role.GetComponent<PositionController>() != null) return;
        if (role.GetComponent(character) == null) role.AddComponent(character);
        foreach (Type part in parts) role.AddComponent(part);
        role.AddComponent<SkeletonAnimation>();
        role.AddComponent<PositionController>();
        role.AddComponent<BoxCollider2D>();
        role.tag = "Player";
        BaseCharacter c = role.GetComponent<BaseCharacter>();
        c._groundCheckObject = Scene.Part(role, "GroundCheck").transform;
        c._whatIsGround = 1 << GroundLayer;
        Scene.Prefab<AvatarAnimationEvent>("Prefabs/UI/CharacterHUD/" + name + "Avatar").gameObject.AddComponent<Animator>();
    }
}
