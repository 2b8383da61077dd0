// The start: plays Unity's part and nothing more. It builds the first scene's objects with the components the scene
// would hold, hands Application.LoadLevel* the root scripts of the scenes the scripts ask for, and runs frames until
// the scripts quit or the frame count is reached. A field that a scene sets to a prefab gets the engine stand-in's
// placeholder for that prefab.
//   dotnet run --project host -- init N [frames]   single version: role N chosen, then the game scene
//   dotnet run --project host -- login [frames]    login start, against the server named by OBVIVIA_SERVER
using System;
using UnityEngine;
using ObviVia;

public static class Host
{
    public static void Run(string[] args)
    {
        string start = args.Length > 0 ? args[0] : "init";
        int frames = start == "init" ? (args.Length > 2 ? int.Parse(args[2]) : 300) : (args.Length > 1 ? int.Parse(args[1]) : 300);
        EngineLoop.SceneLoader = LoadScene;
        if (start == "init")
        {
            EngineLoop.LoadScene("InitScene");
            EngineLoop.RunFrame();
            // the scene's role buttons, then its start button
            InitUIManager.Instance.RoleSelected(args.Length > 1 ? int.Parse(args[1]) : 1);
            InitUIManager.Instance.BeginGame();
        }
        else EngineLoop.LoadScene("LoginScene");
        for (int i = 0; i < frames && !EngineLoop.QuitRequested; i++) EngineLoop.RunFrame();
    }

    // each scene's root object, with its fields set before Awake as the scene file would
    static void LoadScene(string scene)
    {
        var root = new GameObject(scene);
        root.SetActive(false);
        switch (scene)
        {
            case "InitScene":
                root.AddComponent<InitScene>()._initUI = Resources.Load<GameObject>("Prefabs/InitUIManager");
                break;
            case "LoginScene":
                root.AddComponent<LoginScene>().LoginLayer = Resources.Load<GameObject>("Prefabs/UI/LoginLayer/LogingLayer");
                break;
            case "UIScene": root.AddComponent<UIScene>(); break;
            case "empty_loading": root.AddComponent<EmptyScene>(); break;
            case "tutorial": root.AddComponent<GameLayerTutorial>(); break;
            default: root.AddComponent<GameSceneLoad>(); break;
        }
        root.SetActive(true);
    }
}

static class Program
{
    static void Main(string[] args) { Host.Run(args); }
}
