using ObviVia;
using UnityEngine;
using Xunit;

// The engine stand-in, the game's singletons and the local data are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a test needs of the engine: a new start with the shipped configs and its own data folder, frames to run,
// and the scene objects a scene file would hold, with their fields set before Awake.
static class Scene
{
    public static void Start()
    {
        EngineLoop.Reset();
        EngineLoop.SceneLoader = null;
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
        go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent, false);
        T component = go.AddComponent<T>();
        set?.Invoke(component);
        go.SetActive(true);
        return component;
    }

    // a child control of `parent`, as a prefab would hold it
    public static T Child<T>(Transform parent, string name = null) where T : Component
    {
        var go = new GameObject(name ?? typeof(T).Name);
        go.transform.SetParent(parent, false);
        return go.GetComponent<T>() ?? go.AddComponent<T>();
    }
}
