using ObviVia;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules of the game that rest on the engine stand-in's frame clock, through the game's own scripts.
public class EngineRulesTests
{
    [Fact]
    public void AnEffectFindsItsParticleSystemInStartAndGoesInTheFrameItsParticlesEnd()
    {
        Scene.Start();
        // a character's effect, as CharacterEffect adds the auto-destroy to it
        var effect = new GameObject("effect");
        // `effect == null` below is Unity's overloaded equality. It is true once the object is
        // destroyed, though the reference is still held.
        ParticleSystem particles = effect.AddComponent<ParticleSystem>();
        effect.AddComponent<ParticleSystemAutoDestroy>();
        // While the particles play the object outlives several frames.
        Scene.Frames(3);
        Assert.True(effect != null);
        particles.Stop();
        Scene.Frames(1);
        Assert.True(effect == null);

        // Update only sees the system that Start took: an effect whose particles have already ended goes in its first frame
        var ended = new GameObject("ended");
        // Stopped before the auto-destroy is added, so its Start already takes a system whose
        // particles have ended.
        ended.AddComponent<ParticleSystem>().Stop();
        ended.AddComponent<ParticleSystemAutoDestroy>();
        Scene.Frames(1);
        Assert.True(ended == null);
    }

    [Fact]
    public void ASingleLineTipShowsTheTextSetAfterItOpensAndClosesItsLayerAfterItsShowTime()
    {
        Scene.Start();
        // as PVPAccountItem, FriendApplicationLayer and the invite layers open it
        GameObject layer = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/AlertDialog/SingleLineTipsDialogLayer")) as GameObject;
        SingleLineTipsDialog tips = layer.GetComponentInChildren<SingleLineTipsDialog>();
        // The text is set after Instantiate and before any frame, so the dialog must show text set
        // late.
        tips.TextTips = "邀请已过期";
        Scene.Frames(1);
        Assert.Equal("邀请已过期", tips._objTextTips.GetComponent<Text>().text);

        // _showTime / Time.Step is the show time in frames, e.g. 2 s at 0.02 s is 100. The test
        // runs 95, checks that the layer is still there, then runs 10 more, to 105.
        Scene.Frames((int)(tips._showTime / Time.Step) - 5);
        Assert.True(layer != null);
        Scene.Frames(10);
        Assert.True(layer == null);
    }
}
