using ObviVia;
using UnityEngine;
using Xunit;

// The engine stand-in, the game's singletons and the local data are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a test needs of the engine: a new start with the shipped configs and its own data folder, frames to run,
// the scene objects a scene file would hold, with their fields set before Awake, and the prefabs the test fills.
static class Scene
{
    public static void Start()
    {
        EngineLoop.Reset();
        EngineLoop.SceneLoader = null;
        Resources.RootPath = Resources.RootPath;    // blank prefab placeholders: what a test puts in them stays in that test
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

    // the prefab at `path` as Resources.Load gives it to the scripts (a blank asset carrying the script of its name), for
    // the test to fill with what the prefab holds
    public static GameObject Prefab(string path)
    {
        return (GameObject)Resources.Load(path);
    }

    // the prefab's script T (added if the placeholder lacks it)
    public static T Prefab<T>(string path) where T : Component
    {
        GameObject prefab = Prefab(path);
        return prefab.GetComponent<T>() ?? prefab.AddComponent<T>();
    }

    static int s_parts;

    // a child of a prefab (or of a part of one) with its components: a blank asset like the prefab, in the scene only in
    // the prefab's clones
    public static GameObject Part(GameObject prefab, string name, params Type[] components)
    {
        var part = (GameObject)Resources.Load("Scene.Part/" + ++s_parts + "/" + name);
        part.transform.SetParent(prefab.transform, false);
        foreach (Type component in components)
            if (part.GetComponent(component) == null) part.AddComponent(component);
        return part;
    }

    public static T Part<T>(GameObject prefab, string name) where T : Component
    {
        return Part(prefab, name, typeof(T)).GetComponent<T>();
    }
}
