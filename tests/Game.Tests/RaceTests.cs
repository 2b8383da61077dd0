using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// Jobs 7 (the race), 8 (PVE stages) and 9 (tutorial): the race through GameLayer/GameLayerPVE and the real items,
// on the shipped track, racer and HUD prefabs. The physics moves the racers and meets the portals, lines and items; a
// test runs frames and presses the HUD as the player does. The AI's items and jumps are random: a test that waits for a
// racer waits up to a bound.
public class RaceTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this starts empty for each one. Every test ends
    /// by asserting it is still empty.
    /// </summary>
    string _exceptions = "";                        // the scripts' exceptions, logged as Unity does

    public RaceTests()
    {
        // The flags below are set again for every test because PveStage sets the first two the
        // other way; a test that does not call PveStage gets the single version's PVP race.
        Scene.Start();
        Debug.LogWritten += Logged;
        Singleton<PlayerManager>.getInstance().singleVersion = true;
        Singleton<PlayerManager>.getInstance().IsPveMode = false;
        Singleton<PlayerManager>.getInstance().EnableVelocityX = false;
    }

    public void Dispose()
    {
        // Without this, the static event would keep calling a finished test's Logged.
        Debug.LogWritten -= Logged;
    }

    void Logged(string line)
    {
        // Only lines that start with "Exception: " count; all other log lines are ignored.
        if (line.StartsWith("Exception: ")) _exceptions += line + "\n";
    }

    // Job 7: the single version's race, from the start: the countdown, the racers running once it ends, the HUD's jump
    [Fact]
    public void RaceRunsFromTheGameSceneOnceTheCountdownEnds()
    {
        HUDLayer hud = PvpRace();
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        Assert.Same(layer, Global.g_InteractiveManager().GameLayer);
        Assert.True(hud._gameStartCountDown.activeSelf);
        Assert.Equal(CharacterState.IDLE, local.getCurrentCharacter().CharacterState);

        CountDown(hud);
        Scene.Frames(2);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Assert.Equal(CharacterState.RUN, ai.getCurrentCharacter().CharacterState);
        Assert.Equal(8f, ai.GetComponent<Rigidbody2D>().velocity.x);    // WuWa's ForwardMovementSpeed

        Host.Command("click JumpButton");           // pressed and let go: a short jump, then the ground again
        float top = 0f;
        // The Max runs first on every frame, so top keeps the highest point reached. The state
        // check only counts once the racer has risen above 1, so this waits for the jump and the
        // landing, not the RUN before the jump.
        RunUntil(() => (top = Mathf.Max(top, local.transform.position.y)) > 1f && local.getCurrentCharacter().CharacterState == CharacterState.RUN, 150);
        Assert.InRange(local.transform.position.y, -0.01f, 0.01f);
        Assert.Equal("", _exceptions);
    }

    // GetPlayerRank: laps first, then distance; a racer who has finished is out of the ranking and ahead of the others.
    // GetMaxLap: the last lap shows the finish line in place of the finish portal.
    [Fact]
    public void RankGoesByLapThenDistanceWithFinishedRacersAhead()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        LayTrap(ai, local);                         // the local racer lies down, the AI runs on
        Scene.Frames(30);
        Assert.Equal(1, layer.GetPlayerRank(ai.UserID));
        Assert.Equal(2, layer.GetPlayerRank(local.UserID));
        Assert.True(Global.g_HUDLayer().transform.Find("CharacterHUD/Character1/Rank/2nd").GetComponent<Image>().enabled);
        Assert.True(Global.g_HUDLayer().transform.Find("CharacterHUD/Character2/Rank/1st").GetComponent<Image>().enabled);
        // Lap 2 against the AI's lap 1 puts the local racer first even though it lies behind on
        // the track.
        layer.PlayerInfo[local.UserID]["circleNum"] = new Value(2);
        Assert.Equal(1, layer.GetPlayerRank(local.UserID));
        Assert.Equal(2, layer.GetPlayerRank(ai.UserID));
        local.getCurrentCharacter().RunOver = true;
        // A finished racer ranks -1, and the AI stays second because the finished racer still
        // counts ahead of it.
        Assert.Equal(-1, layer.GetPlayerRank(local.UserID));
        Assert.Equal(2, layer.GetPlayerRank(ai.UserID));

        Assert.Equal(3, layer.GetMaxLap());
        layer.OneCircleBegin(2);
        Assert.True(Shown("FinishPortal") && !Shown("FinishLine"));
        layer.OneCircleBegin(layer.GetMaxLap());
        Assert.True(!Shown("FinishPortal") && Shown("FinishLine"));
        Assert.Equal("", _exceptions);
    }

    // A trap on the track knocks down the racer who meets it, not the racer who laid it, and is used up;
    // a shield takes the hit in the racer's place
    [Fact]
    public void TrapKnocksDownTheRacerItMeetsButNotItsUserAndAShieldTakesTheHit()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        // The trap's user is the local racer, so only the AI, standing on the same spot just after
        // the start, is hit.
        TrapItem trap = LayTrap(local, local);      // both racers are on it
        Scene.Frames(1);
        Assert.False(trap.gameObject.activeSelf);
        Assert.Equal(CharacterState.HIT_ON_GROUND, ai.getCurrentCharacter().CharacterState);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);

        layer.ShowItem(local.getCurrentCharacter(), ItemType.SHIELD, "3_" + local.UserID);
        trap = LayTrap(ai, local);
        Scene.Frames(1);
        Assert.False(trap.gameObject.activeSelf);
        // The shield's effect is gone once it has taken the trap's hit.
        Assert.Null(local.ShieldEffect);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Assert.Equal("", _exceptions);
    }

    // Job 7's items: the AI uses the dart it picked up, GameLayer throws one from its pool, and the dart knocks down the
    // racer it meets, then goes back to the pool
    [Fact]
    public void AiThrowsItsDartAndItKnocksDownTheRacerAhead()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        ai.getCurrentCharacter().CounterPickUp(ItemType.DART);
        // ItemType goes back to NULL when the AI has spent the dart.
        RunUntil(() => ai.ItemType == ItemType.NULL, 30);   // the AI waits half a second before using an item
        RunUntil(() => local.getCurrentCharacter().CharacterState == CharacterState.HIT_ON_GROUND, 30);
        // Each pool entry is a dart object and its flag; both must be off for every dart once the
        // thrown one is back.
        Assert.All(layer.mEnvItemPool[ItemType.DART], dart => Assert.False(dart.Key.activeSelf || dart.Value));
        Assert.Equal("", _exceptions);
    }

    // AIJumpController: an AI racer who reaches the track's jump point jumps (here its weights make every jump a short
    // one: the jump key is let go the next frame); the local racer on the same point does not
    [Fact]
    public void AiRacerJumpsAtItsTriggerAndTheLocalRacerDoesNot()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        foreach (AIJumpController point in Object.FindObjectsOfType<AIJumpController>())
        {
            // This is set on every jump point before the AI reaches any of them.
            point.nothingWeight = -1;
            point.shortJumpWeight = 1000;
            point.longJumpWeight = 0;
        }

        RunUntil(() => ai.getCurrentCharacter().CharacterState == CharacterState.BEGIN, 300);
        Assert.Equal(CharacterState.RUN, local.getCurrentCharacter().CharacterState);
        Scene.Frames(1);
        // The jump key is let go on the frame after BEGIN, which makes the jump short.
        Assert.True(ai.getCurrentCharacter().JumpPressEnd);
        Assert.Equal("", _exceptions);
    }

    // Job 8: a racing stage from GameSceneLoad (not the single version: the menu chose the stage and the racers); its
    // clock runs once the countdown ends, the local racer's finish after three laps ends the stage, its time gives the
    // stars, kept by PVEManager, and the HUD's win animation ends in the result layer
    [Fact]
    public void PveRacingStageRunsFromTheGameSceneAndItsTimeGivesTheStars()
    {
        HUDLayer hud = PveStage(0);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.RACINGMODE, layer.PveMode);
        Assert.Equal(3, layer.GetMaxLap());
        CountDown(hud);
        Scene.Frames(30);
        // ClockTime counts milliseconds (60000 for the 60 s below), so these 30 frames read as
        // about one second.
        Assert.InRange(layer.ClockTime, 900, 1000);
        Assert.Equal(CharacterState.RUN, layer.GetAIPlayerList()[0].getCurrentCharacter().CharacterState);

        RunUntil(() => layer.GetLocalPlayer().getCurrentCharacter().RunOver, 3000);
        Assert.InRange(layer.ClockTime, 30000, 60000);  // 3 laps at 8 m/s and the falls: within the 3 stars' 60 s
        // In a racing stage the score is the finish time itself.
        Assert.Equal(layer.ClockTime, layer.ScoreResult);
        Assert.Equal(3, layer.StarResult);
        Assert.Equal("HUD_Win 0", hud.transform.Find("HUD_Win(Clone)").GetComponent<Animator>().currentState);
        Assert.Equal(3, MonoSingleton<PVEManager>.getInstance().getStarByStageID(0));
        RunUntil(() => Object.FindObjectOfType<PVEResultLayer>() != null, 90);
        Assert.Equal("", _exceptions);
    }

    // GameLayerPVE ends an endurance stage when its clock runs out; the distance run gives the stars (the more the
    // better), and PVEResultLayer, after the HUD's time-out animation, shows them and the distance
    [Fact]
    public void EnduranceStageEndsWhenItsClockRunsOutWithStarsForTheDistance()
    {
        HUDLayer hud = PveStage(3);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.ENDURANCEMODE, layer.PveMode);
        CountDown(hud);
        PlayerController local = layer.GetLocalPlayer();
        RunUntil(() => local.getCurrentCharacter().RunOver, 3000);
        // The stage ends with the clock at exactly zero.
        Assert.Equal(0, layer.ClockTime);
        Assert.InRange(layer.ScoreResult, 600, 800);    // its 30 s, with time added at each lap, at 8 m/s and faster
        Assert.Equal(3, layer.StarResult);          // 400 m for 2 stars, 600 m for 3
        Assert.Equal("HUD_Timeout", hud.transform.Find("HUD_Timeout(Clone)").GetComponent<Animator>().currentState);

        RunUntil(() => Object.FindObjectOfType<PVEResultLayer>() != null, 90);
        Scene.Frames(1);
        Transform result = Object.FindObjectOfType<PVEResultLayer>().transform;
        Assert.Equal("HUD_PVE_Result_Star_Appear", result.Find("Result/Star3").GetComponent<Animator>().currentState);
        Assert.False(result.Find("Result/StarText").GetComponent<Text>().enabled);     // no next star to tell
        Assert.Equal(layer.ScoreResult + "米", result.Find("Result/ScoreInfor/ScoreText").GetComponent<Text>().text);
        Assert.Equal("", _exceptions);
    }

    // A treasure stage: the racer who runs through the track's diamonds and is hit drops a share of its
    // treasure (PVEMode.json's drop for a hit), which goes to the racer whose item hit it, and keeps the rest
    [Fact]
    public void TreasureStageRacerWhoIsHitKeepsMostOfItsTreasure()
    {
        HUDLayer hud = PveStage(1, track: true);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.TREASUREMODE, layer.PveMode);
        CountDown(hud);
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        // The AI is kept down so the local racer alone meets the diamonds; past x 76 it has run
        // through all of them.
        RunUntil(() => HeldDown(ai, local) && local.transform.position.x > 76f, 600);
        Assert.Equal(80, local.GetTreasureNum());   // the little, normal and big diamonds

        LayTrap(ai, local);
        Scene.Frames(1);
        Assert.Equal(CharacterState.HIT_ON_GROUND, local.getCurrentCharacter().CharacterState);
        // The hit moves 5 of the 80 to the trap's user: 75 are kept and 5 go to the AI, and the
        // total stays 80.
        Assert.Equal(75, local.GetTreasureNum());
        Assert.Equal(5, ai.GetTreasureNum());
        Assert.Equal("", _exceptions);
    }

    // Job 8's boss stage: the stage's tutorial goes at a tap and the countdown follows; the boss lays a trap from
    // GameLayer's pool (the skill its AI orders); the racer who meets it lies down for the boss's trap time (2 s), not
    // for the racer's own (1.5 s), and the trap goes back to the pool
    [Fact]
    public void BossLaysATrapAndTheRacerWhoMeetsItLiesDownForTheBossTrapTime()
    {
        HUDLayer hud = PveStage(4, 101);
        GameLayerPVE layer = (GameLayerPVE)Global.g_GameLayer();
        Assert.Equal(PVEMode.BOSSMODE, layer.PveMode);
        // These 31 frames let the tutorial appear before the tap dismisses it.
        Scene.Frames(31);                           // the tutorial comes in
        Host.Command("tap");
        RunUntil(() => hud._gameStartCountDown.activeSelf, 30);
        CountDown(hud);
        Scene.Frames(1);
        PlayerController boss = layer.GetBossPlayerController(), local = layer.GetLocalPlayer();

        ((BossSkillController)boss.getCurrentCharacter().skillController).BossSkill(1);
        // These three frames let the boss's trap appear and meet the local racer.
        Scene.Frames(3);
        Assert.True(local.getCurrentCharacter().IsHitedState());
        Assert.False(boss.getCurrentCharacter().IsHitedState());
        Assert.All(layer.mEnvItemPool[ItemType.TRAP], trap => Assert.False(trap.Key.activeSelf || trap.Value));
        int lying = 0;
        // This counts only the frames spent in LAY_DOWN, up to 150, and stops as soon as the racer
        // runs again.
        for (int i = 0; i < 150 && local.getCurrentCharacter().CharacterState != CharacterState.RUN; i++)
        {
            Scene.Frames(1);
            if (local.getCurrentCharacter().CharacterState == CharacterState.LAY_DOWN) lying++;
        }
        // 2 s of lying down passes within 0.05 s, but the racer's own 1.5 s would fail the range.
        Assert.InRange(lying * Time.Step, 1.95f, 2.05f);
        Assert.Equal("", _exceptions);
    }

    // Job 9: the tutorial scene: its start dialog, one lap, the HUD without lap count or exit, the race to the finish
    // line, and its end dialog back to the menu
    [Fact]
    public void TutorialRunsFromItsSceneToItsEndDialog()
    {
        Singleton<PlayerManager>.getInstance().PlayerInfoList = new ValueMap { ["nickname"] = new Value("me") };
        // Starting this false shows that the end dialog is what sets it.
        Singleton<PlayerManager>.getInstance().IsFromTutorial = false;
        // The tutorial scene uses this inactive object as the loading UI.
        Singleton<PlayerManager>.getInstance().LoadingUIObject = new GameObject("LoadingUI");
        Singleton<PlayerManager>.getInstance().LoadingUIObject.SetActive(false);
        Host.Start("init");
        Application.LoadLevel("tutorial");          // as the login start sends a new account there
        Scene.Frames(2);
        GameLayerTutorial layer = (GameLayerTutorial)Global.g_GameLayer();
        HUDLayer hud = Global.g_HUDLayer();
        Assert.Equal(1, layer.GetMaxLap());
        Assert.False(hud.CircleObject.activeSelf);
        Assert.False(hud.ExitButton.activeSelf);
        Assert.True(hud._tutorialmask.activeSelf);

        Host.Command("click TutorialStartLayer/Dialog/OK");
        Assert.True(hud._gameStartCountDown.activeSelf);
        CountDown(hud);
        Scene.Frames(2);
        Assert.Equal(CharacterState.RUN, layer.GetAIPlayerList()[0].getCurrentCharacter().CharacterState);

        // the jump lesson's place on the track pauses the race and shows its panel, whose animation ends on the
        // paused clock with its button; the press jumps, sends the lesson's step and lets the race go on
        PlayerController local = layer.GetLocalPlayer();
        TutorialHUDLayer jump = Object.FindObjectsOfType<TutorialHUDLayer>().First(lesson => lesson.name == "JumpLesson");
        // A time scale of zero marks the lesson's pause.
        RunUntil(() => Time.timeScale == 0f, 300);
        Assert.True(jump.layerObject.activeSelf && !jump.buttonObject.activeSelf);
        float x = local.transform.position.x;
        RunUntil(() => jump.buttonObject.activeSelf, 60);
        // While paused, the racer has not moved at all.
        Assert.Equal(x, local.transform.position.x);
        Host.Command("click JumpLesson/Panel/Button");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(TutorialManager.Instance.IsStepAlreadyReached((int)Tutorial._5_JUMP_BUTTON));
        RunUntil(() => local.transform.position.y > 1f, 60);
        // the item lesson, where the racer has the item of the box before it to use, and the skill lesson
        RunUntil(() => Time.timeScale == 0f, 300);
        Assert.NotEqual(ItemType.NULL, local.ItemType);
        // Host.Command returns an empty string only once the click lands, so this retries the
        // click every frame until the lesson's button is there.
        RunUntil(() => Host.Command("click ItemLesson/Panel/Button") == "", 60);
        Assert.Equal(ItemType.NULL, local.ItemType);
        // The click is retried the same way; the 450-frame bound covers the run from the item
        // lesson to the skill lesson.
        RunUntil(() => Host.Command("click SkillLesson/Panel/Button") == "", 450);
        Scene.Frames(1);
        Assert.Equal(CharacterState.SKILL, local.getCurrentCharacter().CharacterState);    // its power full there
        Assert.True(TutorialManager.Instance.IsStepAlreadyReached((int)Tutorial._7_FIRE));

        RunUntil(() => Object.FindObjectOfType<TutorialEndDialog>() != null, 900);  // the local racer's finish line
        Assert.Equal(0f, Time.timeScale);
        Host.Command("click TutorialEndLayer/Dialog/OK");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Singleton<PlayerManager>.getInstance().IsFromTutorial);
        Scene.Frames(1);
        Assert.Equal("UIScene", Application.loadedLevelName);
        Assert.Equal("", _exceptions);
    }

    // The track's extra items (ExtraItemLoad on the scene's ExtraItem_PVP_ object that GameLayer keeps): the
    // racer ahead takes the coin (GoldGather, the HUD's coin count), which is gone for the racer behind, and an item from
    // the box, for the HUD's item button
    [Fact]
    public void RacerDrivesThroughACoinAndAnItemBox()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];
        LayTrap(local, ai);                         // the AI lies down, the local racer runs on

        RunUntil(() => local.ItemType != ItemType.NULL, 300);
        Assert.Equal(1, local.GoldGather);
        Assert.Equal(0, ai.GoldGather);
        Assert.Equal("x1", Global.g_HUDLayer().transform.Find("CharacterHUD/Character1/Coin/CoinNum").GetComponent<Text>().text);
        Scene.Frames(15);                           // the item flies to the HUD's item button
        Host.Command("click HUDLayer/BaseCharacterSkillUI/Item");
        Assert.Equal(ItemType.NULL, local.ItemType);
        Assert.Equal("", _exceptions);
    }

    // The race's end: the local racer who meets the finish portal sends its new lap and goes on to lap 2 from
    // the start portal; at the last lap the finish line ends its race and, with the server's NOTIFY_SETTLE, the PVP
    // result layer shows its rank; the AI, which finishes first while the AI's traps hold the local racer down,
    // is listed once, with the exp that the server's data gives for it
    [Fact]
    public void LocalRacerGoesThroughTheLapsAndItsFinishShowsThePvpResults()
    {
        // The settle gives rank data with exp 35. The reply to CMD_REACH_CHALLENGE is the
        // challenge counted at the end.
        using var server = new GameServerProcess(@"{ ""NOTIFY_SETTLE"": { ""person"": [ { ""userid"": 1, ""exp"": 35 } ] },
            ""after"": { ""CMD_REACH_CHALLENGE"": [ { ""NOTIFY_REACH_CHALLENGE"": { ""event_type"": 0, ""step"": 0 } } ] } }");
        Singleton<PlayerManager>.getInstance().PlayerInfoList = new ValueMap { ["score"] = new Value(0), ["exp"] = new Value(0) };
        HUDLayer hud = PvpRace();
        CountDown(hud);
        Scene.Frames(1);
        // The connection is made only after the countdown, once the race's layer exists.
        NetworkTests.Connect(server.Port);
        GameLayer layer = Global.g_GameLayer();
        // connected, the frames leave the server's replies (the heartbeat's among them) the time to come
        void Race(Func<bool> done) { NetworkTests.Until(() => { Scene.Frames(1); return done(); }); }
        PlayerController local = layer.GetLocalPlayer(), ai = layer.GetAIPlayerList()[0];

        Race(() => layer.PlayerInfo[local.UserID]["circleNum"].AsInt() == 2);
        float startPortal = GameObject.FindGameObjectWithTag("StartPortal").transform.position.x;
        // After the finish portal the racer is set back near the start portal: between 1.5 before
        // it and 0.5 after it.
        Assert.InRange(local.transform.position.x, startPortal - 1.5f, startPortal + 0.5f);
        Assert.Equal(2, hud.transform.Find("Circle").GetComponent<Animator>().GetInteger("circle"));
        Assert.True(Shown("StartPortal") && Shown("FinishPortal") && !Shown("StartLine"));
        // The arrow marks a line the server received from the client.
        NetworkTests.Until(() => server.Lines.Contains("<- CMD_PASS_PORTAL"));

        Race(() => layer.PlayerInfo[local.UserID]["circleNum"].AsInt() == 3);
        Assert.True(Shown("FinishLine") && !Shown("FinishPortal"));
        // HeldDown is always true, so this waits only for the AI's finish. Each frame the local
        // racer runs, it gets another trap.
        Race(() => HeldDown(local, ai) && ai.getRealCharacter().RunOver);
        Race(() => local.getRealCharacter().RunOver);
        PVPAccountsLayer result = Object.FindObjectOfType<PVPAccountsLayer>();
        Race(() => result._objItemSelfPlayer.activeSelf);
        Assert.Equal("第2名", result._objTextRank.GetComponent<Text>().text);
        // With two racers and the local one second, exactly one other slot, the 1st, is shown.
        Assert.Single(new[] { result._objItem1st, result._objItem3rd, result._objItem4th }, item => item.activeSelf);
        Assert.Equal(new[] { "1/35" }, result.ResultInfoList.Where(p => p.AsValueMap()["userid"].AsInt() == ai.UserID)
            .Select(p => p.AsValueMap()["rank"].AsInt() + "/" + p.AsValueMap()["exp"].AsInt()));
        // second, the local racer is no champion; the challenge that the server tells reached is kept for the role's red point
        Assert.Equal(0, local.PlayerChallengeNumber[(int)ChallengeNumber.GET_CHAMPION]);
        // Exactly one challenge notice is kept for the role.
        Race(() => Singleton<PlayerManager>.getInstance().GetChallengeNotifyByRoleId(local.RoleID).Count == 1);
        Assert.Equal("", _exceptions);
    }

    // the finish line is passed on the way to each lap's finish portal: before the last lap it ends nothing
    [Fact]
    public void FinishLineBeforeTheLastLapEndsNothing()
    {
        CountDown(PvpRace());
        Scene.Frames(1);
        GameLayer layer = Global.g_GameLayer();
        PlayerController local = layer.GetLocalPlayer();
        float finishLine = GameObject.FindGameObjectWithTag("FinishLine").transform.position.x;
        // Passing 1 past the finish line within 900 frames is enough to show that lap 1 goes on.
        RunUntil(() => local.transform.position.x > finishLine + 1f, 900);
        Assert.Equal(1, layer.PlayerInfo[local.UserID]["circleNum"].AsInt());
        Assert.False(local.getCurrentCharacter().RunOver);
        Assert.NotEqual(CharacterState.IDLE, local.getCurrentCharacter().CharacterState);
        Assert.Null(Object.FindObjectOfType<PVPAccountsLayer>());
        Assert.Equal("", _exceptions);
    }

    // ---- the race as the player starts it ----

    // the single version's race: role 11 (WuWa) chosen on the start's role buttons against the AI's WuWa, up to the countdown
    HUDLayer PvpRace()
    {
        Host.Start("init");
        Host.Command("click Role11");
        Host.Command("click Start");
        Scene.Frames(3);
        return Global.g_HUDLayer();
    }

    // a PVE stage chosen from the menu, local WuWa against an AI rival (a WuWa unless told), up to the stage's start;
    // with `track`, the stage's scene as the host builds it, its extra items on the track
    HUDLayer PveStage(int stageID, int rival = 11, bool track = false)
    {
        // Only the scene built from the stage's map needs the host started; GameSceneLoad builds
        // the race on the current scene.
        if (track) Host.Start("init");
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
        // A frame passes so the PVEManager starts before its stage is set.
        Scene.Frames(1);
        MonoSingleton<PVEManager>.getInstance().setCurrentStageID(stageID);
        if (track) Application.LoadLevel(MonoSingleton<PVEManager>.getInstance().getCurrentStageMapName());
        else Scene.Add<GameSceneLoad>();
        Scene.Frames(1);
        return Global.g_HUDLayer();
    }

    // the frames of the HUD's countdown animation, whose end event starts the race
    static void CountDown(HUDLayer hud)
    {
        // The countdown animation must end within 100 frames.
        RunUntil(() => !hud._gameStartCountDown.activeSelf, 100);
    }

    // frames until `done`, at most `frames` of them
    static void RunUntil(Func<bool> done, int frames)
    {
        // The condition is checked once more for the assertion after the loop, so a condition with
        // side effects (a click, a laid trap, a tracked maximum) runs them one extra time.
        for (int i = 0; i < frames && !done(); i++) Scene.Frames(1);
        Assert.True(done(), "not within " + frames + " frames");
    }

    static TrapItem LayTrap(PlayerController user, PlayerController at)
    {
        // Each call loads a new trap from Resources rather than taking one from GameLayer's pool.
        TrapItem trap = ((GameObject)Object.Instantiate(Resources.Load("Prefabs/GameObject/GameItem/TrapItem"))).GetComponent<TrapItem>();
        // The user's ID follows the prefix, which is how a trap spares the racer who laid it.
        trap.ItemUID = "2_" + user.UserID;
        trap.LifeCircle = 5;
        trap.transform.position = at.transform.position;
        trap.Active();
        return trap;
    }

    // a trap of `by`'s under `racer` whenever it runs, so that it stays behind; true, for a wait's condition
    static bool HeldDown(PlayerController racer, PlayerController by)
    {
        // A trap is laid only while the racer runs, so a racer already down gets no extra traps.
        // The result is always true, so this can sit inside a wait's condition without ending it.
        if (racer.getCurrentCharacter().CharacterState == CharacterState.RUN) LayTrap(by, racer);
        return true;
    }

    static bool Shown(string mark)
    {
        // A missing tag gives a null object and throws here. "Shown" means the sprite is drawn,
        // not that the object is active.
        return GameObject.FindGameObjectWithTag(mark).GetComponent<SpriteRenderer>().enabled;
    }
}
