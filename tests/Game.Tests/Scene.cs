using System.Reflection;
using ObviVia;
using UnityEngine;
using Xunit;

// The engine stand-in, the game's singletons and the local data are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a test needs of the engine: a new start with the shipped configs and its own data folder, frames to run, and
// the scene objects a scene file would hold, with their fields set before Awake.
static class Scene
{
    public static void Start()
    {
        EngineLoop.Reset();
        // a new player: what an earlier test left in the player's state (a tutorial just ended, a team, the mode) goes
        typeof(Singleton<PlayerManager>).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        EngineLoop.SceneLoader = null;
        Resources.RootPath = Resources.RootPath;    // the prefabs loaded anew: what a test does to one stays in that test
        // Each start gets a new temporary folder, so the local data loaded below never holds what
        // an earlier test saved.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("obvivia").FullName;
        Global.g_DataManager().loadDefaultConfigFiles();
        Global.g_LocalDataManager().InitLocalDataManagerAndLoad();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) EngineLoop.RunFrame();
    }

    // a scene object carrying T, its fields set by `set` before Awake runs
    public static T Add<T>(Action<T> set = null, Transform parent = null) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        // The object is inactive when the component is added, so Awake waits for SetActive(true)
        // and sees the fields `set` wrote.
        go.SetActive(false);
        // With worldPositionStays false the local transform is kept as it is.
        if (parent != null) go.transform.SetParent(parent, false);
        T component = go.AddComponent<T>();
        set?.Invoke(component);
        go.SetActive(true);
        return component;
    }
}
