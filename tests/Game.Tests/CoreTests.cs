using ObviVia;
using UnityEngine;
using Xunit;

// The core: the account level from the shipped level table, the local data across a start, a config getter.
public class CoreTests
{
    /// <summary>
    /// The pairs sit on either side of each step of the level table, so a shifted threshold fails
    /// here.
    /// </summary>
    [Fact]
    public void AccountLevelAndNextLevelExpFollowTheShippedLevelTable()
    {
        Scene.Start();
        PlayerManager player = Global.g_PlayerManager();
        // With no info list at all the level falls back to 1.
        player.PlayerInfoList = null;   // before the player's info arrives
        Assert.Equal(1, player.GetAccountLevelByExp());

        player.PlayerInfoList = new ValueMap();
        // 99 is level 1 and 100 is level 2, so level 2 starts at exactly 100 exp. 299 and 300 mark
        // the step to 3, 4499 and 4500 the step to 10, and 99999 shows that 10 is the top.
        foreach (var (exp, level) in new[] { (99, 1), (100, 2), (101, 2), (299, 2), (300, 3), (4499, 9), (4500, 10), (99999, 10) })
        {
            player.PlayerInfoList["exp"] = new Value(exp);
            Assert.Equal(level, player.GetAccountLevelByExp());
        }
        // the navigation bar's experience bar: the next level's exp, and the top level's at the top
        Assert.Equal(300, player.GetNextLevelExpRequiredByCurrentLevel(2));
        Assert.Equal(4500, player.GetNextLevelExpRequiredByCurrentLevel(10));
    }

    [Fact]
    public void SavedLocalDataComesBackWhenTheInitSceneStarts()
    {
        Scene.Start();
        GameData saved = Global.g_LocalDataManager().gameData;
        saved.userID = 1234;
        saved.password = "secret";
        saved.bgmPlay = false;
        // The array is shorter than HELP_INFO_MAX. Loading must pad it to HELP_INFO_MAX and keep
        // the entries read (checked below).
        saved._infoHelpSkillRead = new[] { true, false };   // saved by a version with fewer help entries
        Global.g_LocalDataManager().Save();
        // A new GameData replaces the saved one, so what is asserted after the init scene can only
        // come from the saved file.
        Global.g_LocalDataManager().gameData = new GameData();

        // the init scene, as the host builds it: its Awake loads the configs and the local data
        Host.Start("init");

        GameData loaded = Global.g_LocalDataManager().gameData;
        Assert.True(Global.g_LocalDataManager().hasLocalData());
        Assert.Equal("secret", loaded.password);
        Assert.False(loaded.bgmPlay);
        Assert.Equal(GameData.HELP_INFO_MAX, loaded._infoHelpSkillRead.Length);
        Assert.True(loaded._infoHelpSkillRead[0]);
        // The saved userID becomes the first PlayerList entry's "userid".
        Assert.Equal(1234, Global.g_PlayerManager().PlayerList[0].AsValueMap()["userid"].AsInt());
    }

    [Fact]
    public void ARoleHasTheSkillsOfTheHighestTierItsLevelReachedAndEachSkillIsConfigured()
    {
        Scene.Start();
        DataManager data = Global.g_DataManager();
        // Tiers replace each other rather than add up: level 4 gives [1], level 5 [2, 3], and 99
        // the highest tier [2, 3, 4]. Level 0 reaches no tier and gives an empty list.
        Assert.Equal(new[] { 1 }, Ids(data.getCharacterAttrIdList(1, 4)));
        Assert.Equal(new[] { 2, 3 }, Ids(data.getCharacterAttrIdList(1, 5)));
        Assert.Equal(new[] { 2, 3, 4 }, Ids(data.getCharacterAttrIdList(1, 99)));
        Assert.Empty(data.getCharacterAttrIdList(1, 0));

        // PlayerController.SetupSkillByLevel takes each skill's attribute and characters
        foreach (int roleId in data.GetRolePrefabList().Values.Select(v => v.AsInt()))
            foreach (int id in Ids(data.getCharacterAttrIdList(roleId, 99)))
                Assert.NotEmpty(data.getAttributeInfo(id)["Character"].AsValueVector());
    }

    static int[] Ids(ValueVector list) { return list.Select(v => v.AsInt()).ToArray(); }
}
