/*
 * Runs the single-version start through the host: role 3 is chosen and Start is pressed. The test
 * then checks that the playground scene loaded with that role stored on the first player and a
 * GameSceneLoad present.
 */
using ObviVia;
using UnityEngine;
using Xunit;

// Job 2: the single-version start, as the host runs it.
public class StartTests
{
    [Fact]
    public void SingleVersionStartReachesTheGameSceneWithTheChosenRole()
    {
        Scene.Start();
        Host.Start("init");
        Scene.Frames(1);
        // The role picked here is read back below as PlayerList[0]'s "role".
        Assert.Equal("", Host.Command("click Role3"));
        Assert.Equal("", Host.Command("click Start"));
        // Five frames are allowed for the playground scene to load.
        Scene.Frames(5);
        Assert.Equal("playground", Application.loadedLevelName);
        Assert.Equal(3, Singleton<PlayerManager>.getInstance().PlayerList[0].AsValueMap()["role"].AsInt());
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<GameSceneLoad>());
    }
}
