using System.Collections.Generic;
using ObviVia;
using UnityEngine;
using Xunit;

// Job 7: a racer's character runs its states frame by frame under its PlayerController, the racer built by
// GameLayer from the player list on the shipped track, from the shipped role prefabs.
public class CharacterTests : System.IDisposable
{
    /// <summary>
    /// Matched against the top stack frame. "Animation" has no dot, so any class whose name starts
    /// with it is matched.
    /// </summary>
    static readonly string[] RacerScripts = { "Character.", "PlayerController.", "Animation", "Effect.", "SoundController.", "JumpController.", "SkillController." };

    // exceptions the engine logged out of the racer's own scripts (the frame goes on after them)
    readonly List<string> _racerExceptions = new List<string>();

    public CharacterTests()
    {
        Debug.LogWritten += KeepRacerException;
    }

    public void Dispose()
    {
        Debug.LogWritten -= KeepRacerException;
    }

    void KeepRacerException(string line)
    {
        // Stack frames start with "   at ". A line with no frame gets an empty top, which none of
        // the names match.
        int at = line.IndexOf("   at ");
        string top = at < 0 ? "" : line.Substring(at).Split('\n')[0];
        if (line.StartsWith("Exception: ") && System.Array.Exists(RacerScripts, top.Contains)) _racerExceptions.Add(line);
    }

    // The race scene with one local racer of the role: GameSceneLoad opens the game scene and GameLayer builds the racer
    // from the player list; the racer falls onto the ground and runs once the HUD's countdown has ended.
    static PlayerController Race(int roleID)
    {
        Scene.Start();
        PlayerManager players = Global.g_PlayerManager();
        // Multiplayer, not PvE: the racer comes from PlayerList.
        players.singleVersion = false;
        players.IsPveMode = false;
        var player = new ValueMap();
        // The local user's id, so that GetLocalPlayer finds this racer.
        player["userid"] = new Value(Global.g_LocalDataManager().gameData.userID);
        player["nickname"] = new Value("racer");
        player["role"] = new Value(roleID);
        player["role_level"] = new Value(1);
        players.PlayerList = new ValueVector { new Value(player) };

        Scene.Add<GameSceneLoad>();
        PlayerController racer = Global.g_GameLayer().GetLocalPlayer();
        // At most 300 frames for the fall and the countdown. The racer is returned even if it
        // never ran, and the tests then assert RUN.
        for (int i = 0; i < 300 && racer.getCurrentCharacter().CharacterState != CharacterState.RUN; i++) Scene.Frames(1);
        return racer;
    }

    // the states the character goes through, frame by frame, until it is back in `until` (at most `frames` frames)
    static List<(CharacterState state, int frame)> StatesUntil(BaseCharacter character, CharacterState until, int frames)
    {
        var states = new List<(CharacterState, int)>();
        for (int frame = 1; frame <= frames; frame++)
        {
            Scene.Frames(1);
            // Only changes are recorded, each with the frame it was first seen.
            if (states.Count == 0 || states[states.Count - 1].Item1 != character.CharacterState)
                states.Add((character.CharacterState, frame));
            // If the state is already `until` on the first frame, the list holds just that state.
            if (character.CharacterState == until) break;
        }
        return states;
    }

    [Fact]
    public void HitRacerFallsLiesItsTimeGetsUpAndRunsOnInvincible()
    {
        PlayerController racer = Race(11);
        BaseCharacter character = racer.getCurrentCharacter();
        Assert.Equal(CharacterState.RUN, character.CharacterState);

        character.NotifyCounterItem(ItemType.DART, "1_2");
        var states = StatesUntil(character, CharacterState.RUN, 300);

        Assert.Equal(new[] { CharacterState.HIT_ON_GROUND, CharacterState.LAY_DOWN, CharacterState.GET_UP, CharacterState.RUN },
            states.ConvertAll(s => s.state));
        // lies down for the shipped LayDownTime (1.5 s), then runs on invincible
        Assert.InRange((states[2].frame - states[1].frame) * Time.Step, 1.5f - 0.001f, 1.5f + Time.Step + 0.001f);
        Assert.True(character.InvincibleFlag);
        Assert.Empty(_racerExceptions);
    }

    [Fact]
    public void RacerRunsAtItsShippedSpeedAndFasterOnFlyingShoes()
    {
        PlayerController racer = Race(11);
        BaseCharacter character = racer.getCurrentCharacter();
        SkeletonAnimation skeleton = character.GetComponent<SkeletonAnimation>();
        Scene.Frames(1);
        Assert.Equal(8f, racer.GetComponent<Rigidbody2D>().velocity.x);    // WuWaCharacter's ForwardMovementSpeed
        Assert.Equal(1f, skeleton.timeScale);

        character.CounterPickUp(ItemType.FLYINGSHOE);
        Scene.Frames(15);                           // the item flies to the HUD's item button
        Assert.Equal("", Host.Command("click HUDLayer/BaseCharacterSkillUI/Item"));
        Scene.Frames(1);
        Assert.Equal(8f + 3f, racer.GetComponent<Rigidbody2D>().velocity.x);    // + the shoe's SpeedUp
        // The run animation's speed follows the velocity: 11 / 8.
        Assert.Equal(11f / 8f, skeleton.timeScale, 3);     // the run plays faster

        Scene.Frames(92);   // the shoe's Duration (3 s) runs out; the next frame runs without it
        Assert.False(racer.FlyingShoeFlag);
        Assert.Equal(8f, racer.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(CharacterState.RUN, character.CharacterState);
        Assert.Empty(_racerExceptions);
    }

    [Fact]
    public void RiceCookerHitRunsTheRacerAsARiceCookerForItsDurationThenAsItself()
    {
        PlayerController racer = Race(11);
        BaseCharacter real = racer.getCurrentCharacter();

        real.NotifyCounterItem(ItemType.RICECOOK, "1_2");
        Assert.True(racer.isRiceCooker());
        Scene.Frames(2);
        Assert.Equal(CharacterState.RUN, racer.getCurrentCharacter().CharacterState);
        Assert.Equal(6f, racer.GetComponent<Rigidbody2D>().velocity.x);     // RiceCookerCharacter's ForwardMovementSpeed

        Scene.Frames(150);      // its Duration (5 s)
        Assert.Same(real, racer.getCurrentCharacter());
        Assert.Equal(CharacterState.RUN, real.CharacterState);
        Scene.Frames(1);
        Assert.Equal(8f, racer.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Empty(_racerExceptions);
    }

    [Fact]
    public void BossMrKongSprintsItsFlyTimeThenFocusesAgainstItems()
    {
        PlayerController boss = Race(103);
        BaseCharacter character = boss.getCurrentCharacter();
        var skills = (BossSkillController)character.skillController;

        // the boss AI's turn: sprint flies at FlyForwardSpeed for FlyTime (3 s), then runs again
        skills.BossSkill((int)BossMrKongSkillState.SKILL_STATE_SPRINT);
        Scene.Frames(1);
        // Taken one frame after the call, once the skill has begun.
        float began = Time.time;
        Scene.Frames(1);
        Assert.Equal(CharacterState.SKILL, character.CharacterState);
        Assert.Equal(12f, boss.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(new[] { CharacterState.SKILL, CharacterState.RUN },
            StatesUntil(character, CharacterState.RUN, 120).ConvertAll(s => s.state));
        Assert.InRange(Time.time - began, 3f - 0.001f, 3f + Time.Step + 0.001f);

        // the next turn: focus runs on at once, and darts miss the boss for FocusTime (2 s)
        skills.BossSkill((int)BossMrKongSkillState.SKILL_STATE_FOCUS);
        Assert.Equal(new[] { CharacterState.SKILL, CharacterState.RUN },
            StatesUntil(character, CharacterState.RUN, 5).ConvertAll(s => s.state));
        // The dart is refused while focus lasts; after the 60 frames it is accepted again.
        Assert.False(character.CanCounterItem("dartitem"));
        Scene.Frames(60);
        Assert.True(character.CanCounterItem("dartitem"));
        Assert.Empty(_racerExceptions);
    }

    // Every character a racer can be (each role's, and what it turns into) reads its shipped CharacterProp in Awake:
    // a key missing there stops the racer's character at the race's start.
    [Fact]
    public void EveryRacersCharacterFindsItsShippedConfig()
    {
        Scene.Start();
        var names = new List<string> { "RiceCookerCharacter", "GoldRiceCookerCharacter", "CharacterDogCharacter", "GraphicDogCharacter",
            "QueenFrogCharacter", "BossQueenFrogCharacter" };
        foreach (string role in Global.g_DataManager().GetRolePrefabList().Keys) names.Add(role + "Character");

        var failures = new List<string>();
        foreach (string name in names)
        {
            // the shipped prefab's character, named as its prefab
            BaseCharacter character = Resources.Load<GameObject>("Prefabs/Character/" + name).GetComponent<BaseCharacter>();
            // A prefab without a BaseCharacter gives null here.
            if (character == null) { failures.Add(name + ": no character"); continue; }
            // The name GameLayer would give it, since the config is read by name.
            character._characterName = name;
            // Each failure is caught so that every character is reported in one run.
            try { character.SetupCharacterPropAndAttr(); }
            catch (System.Exception e) { failures.Add(name + ": " + e.Message); }
        }
        Assert.Empty(failures);
    }
}
