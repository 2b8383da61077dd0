// The start: plays Unity's part and the player's, and nothing more. It builds each scene's root object when the scripts
// ask for the scene (the first one at the start), runs frames until the scripts quit or the frame count is reached,
// and passes on the player's input, read one command a line between frames:
//   click PATH [N]    the active button at PATH (its name, or the path of names down to it): its onClick, or its pointer
//                     down and up; a toggle switches. With N, the N-th (from 1) of the buttons at PATH, as screen lists them
//   type PATH TEXT    the input field's text, then its end of editing
//   tap [X Y]         the screen pressed for one frame (at the screen point X Y, else its middle)
//   frames N          N frames
//   screen            each active object that shows a text (its path and text), each active button ([path]) and
//                     input field ([path] (input): its text)
// At the end of its input it runs the remaining frames. It calls no game method itself.
//   dotnet run --project host -- init [frames]    single version: InitScene, where the player chooses a role and starts
//   dotnet run --project host -- login [frames]   login start, against the server named by OBVIVIA_SERVER
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ObviVia;
using Item = ObviVia.ExtraItemLoad.ExtraItemTag;

public static class Host
{
    static int s_framesLeft;
    // the program's frames run at the frame clock's pace, as the player sees them, so that the server's replies come
    // between them as they would
    static System.Diagnostics.Stopwatch s_clock;

    public static void Run(string[] args, TextReader input)
    {
        s_framesLeft = args.Length > 1 ? int.Parse(args[1]) : 300;
        s_clock = System.Diagnostics.Stopwatch.StartNew();
        Start(args.Length > 0 ? args[0] : "init");
        for (string line; !EngineLoop.QuitRequested && (line = input.ReadLine()) != null;)
        {
            string said = Command(line);
            if (said.Length > 0) Console.WriteLine(said);
        }
        Frames(s_framesLeft);
    }

    // the first scene: InitScene for the single version, LoginScene for the login start
    public static void Start(string start)
    {
        EngineLoop.SceneLoader = LoadScene;
        EngineLoop.LoadScene(start == "init" ? "InitScene" : "LoginScene");
    }

    // one command of the player's; what the host says back
    public static string Command(string line)
    {
        string[] parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return "";
        switch (parts[0])
        {
            case "frames": Frames(int.Parse(parts[1])); return "";
            case "tap":
                Input.Press(parts.Length > 2 ? new Vector2(float.Parse(parts[1]), float.Parse(parts[2])) : new Vector2(Screen.width / 2f, Screen.height / 2f));
                Frames(1);
                return "";
            case "screen": return Screenful();
            case "click": return parts.Length > 1 ? Click(line.Trim().Substring(6).Trim()) : "click what?";
            case "type":
                if (parts.Length < 2) return "type where?";
                InputField field = Shown<InputField>(parts[1]).FirstOrDefault(f => f.IsInteractable());
                if (field == null) return "no input field at " + parts[1];
                field.text = parts.Length > 2 ? parts[2] : "";
                field.onEndEdit.Invoke(field, field.text);
                return "";
            default: return "unknown command: " + line;
        }
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !EngineLoop.QuitRequested; i++, s_framesLeft--)
        {
            EngineLoop.RunFrame();
            if (s_clock != null) System.Threading.Thread.Sleep(Math.Max(0, (int)(Time.unscaledTime * 1000f - s_clock.ElapsedMilliseconds)));
        }
    }

    static string Click(string path)
    {
        // `PATH N`: the N-th (from 1) of the buttons at that path, in the order that `screen` lists them; else the
        // topmost: the last opened of them
        int space = path.LastIndexOf(' '), n = 0;
        if (space > 0 && int.TryParse(path.Substring(space + 1), out n)) path = path.Substring(0, space);
        List<GameObject> targets = Shown<Component>(path).Where(IsButton).Select(c => c.gameObject).Distinct().ToList();
        GameObject target = n > 0 ? targets.ElementAtOrDefault(n - 1) : targets.LastOrDefault();
        if (target == null) return "no active button at " + path + (n > 0 ? " " + n : "");
        Selectable selectable = target.GetComponent<Selectable>();
        if (selectable != null && !selectable.IsInteractable()) return path + " can't be clicked";
        if (target.GetComponent<EventTrigger>() is EventTrigger held)
        {
            held.PointerDown.Invoke();
            Frames(1);
            held.PointerUp.Invoke();
        }
        if (target.GetComponent<Toggle>() is Toggle toggle)
        {
            toggle.isOn = !toggle.isOn;
            toggle.onValueChanged.Invoke(toggle, toggle.isOn);
        }
        target.GetComponent<Button>()?.onClick.Invoke();
        return "";
    }

    // what the player presses: a button, a toggle, or a button held down
    static bool IsButton(Component c) { return c is Button || c is Toggle || c is EventTrigger; }

    // the components T of the active objects whose path ends with `path`, in the scene's order
    static IEnumerable<T> Shown<T>(string path) where T : Component
    {
        return UnityEngine.Object.FindObjectsOfType<T>().Where(c => c is not Behaviour b || b.enabled).Where(c => ("/" + PathOf(c.gameObject)).EndsWith("/" + path.Trim('/')));
    }

    static string PathOf(GameObject go)
    {
        string name = go.name.Replace("(Clone)", "");
        return go.transform.parent == null ? name : PathOf(go.transform.parent.gameObject) + "/" + name;
    }

    static string Screenful()
    {
        var said = new StringBuilder();
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            string text = go.GetComponent<Text>() is Text t && t.enabled ? t.text : go.GetComponent<tk2dTextMesh>()?.text;
            if (!string.IsNullOrEmpty(text)) said.AppendLine(PathOf(go) + ": " + text.Replace("\n", " / "));
            if (go.GetComponents<Behaviour>().Any(b => b.enabled && IsButton(b))) said.AppendLine("[" + PathOf(go) + "]");
            if (go.GetComponent<InputField>() is InputField field && field.enabled) said.AppendLine("[" + PathOf(go) + "] (input): " + field.text);
        }
        return said.ToString().TrimEnd();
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
            case "tutorial":
                TutorialTrack(root.transform);
                root.AddComponent<GameLayerTutorial>();
                break;
            default:
                ExtraItems(root.transform, scene);
                root.AddComponent<GameSceneLoad>();
                break;
        }
        root.SetActive(true);
    }

    // the tutorial scene's own objects, which GameLayerTutorial finds by tag: the start places, the portals and lines, the
    // ground (layer 8, the characters' ground) and the camera
    static void TutorialTrack(Transform scene)
    {
        for (int i = 1; i <= 4; i++) Part(scene, "TrackPlayer" + i, "trackplayer" + i, new Vector3(0f, 1f, 0f));
        foreach (var (name, x) in new[] { ("StartPortal", -10f), ("StartLine", 0f), ("FinishLine", 130f), ("FinishPortal", 140f) })
            Across(scene, name, name, x);
        GameObject ground = Part(scene, "Ground", "Untagged", new Vector3(50f, -0.5f, 0f));
        ground.layer = 8;
        ground.AddComponent<BoxCollider2D>().size = new Vector2(200f, 1f);
        GameObject camera = Part(scene, "Main Camera", "MainCamera", new Vector3(0f, 0f, -10f));
        camera.AddComponent<Camera>();
        Part(camera.transform, "AudioListener", "Untagged", Vector3.zero);
        camera.AddComponent<CameraFollow>().offset = new Vector2(4f, 2f);
        // its lessons, where the local racer meets each lesson's panel, and an item box before the item lesson; the skill
        // lesson where the racer's power (10 a second) is full, past where a JinDou cloud from the box comes down
        ExtraItem(scene, "ExtraItem", (Item.PICKUP, 48f)).SetActive(true);
        var lessons = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tutorial/TutorialLessons"));
        lessons.transform.SetParent(scene, false);
        foreach (var (name, x) in new[] { ("JumpLesson", 15f), ("ItemLesson", 60f), ("SkillLesson", 120f) })
            Across(scene, name + "Place", "Untagged", x).AddComponent<TutorialTrigger>().tutorialLayer = lessons.transform.Find(name).gameObject;
    }

    // a trigger box across the track at x: a line, a portal, a lesson's place
    static GameObject Across(Transform scene, string name, string tag, float x)
    {
        BoxCollider2D box = Part(scene, name, tag, new Vector3(x, 0f, 0f)).AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(1f, 200f);
        return box.gameObject;
    }

    // a game scene's extra items, under the names that GameLayer (ExtraItem_PVP_scene) and GameLayerPVE
    // (ExtraItem_PVE_map_mode_n) keep: item boxes and coins along the track, and the diamonds of the treasure stages
    static void ExtraItems(Transform scene, string name)
    {
        var marks = new[] { (Item.COIN, 10f), (Item.PICKUP, 40f), (Item.COIN, 45f), (Item.PICKUP, 65f), (Item.COIN, 70f) };
        ExtraItem(scene, "ExtraItem_PVP_" + name, marks);
        string[] map = name.Split('_');
        foreach (string mode in map.Length < 2 ? new string[0] : new[] { "Racing", "Treasure", "Scoring", "Endurance", "Boss" })
            ExtraItem(scene, "ExtraItem_PVE_" + map[0] + "_" + mode + "_" + map[1],
                mode != "Treasure" ? marks : marks.Concat(new[] { (Item.DIAMONDONE, 15f), (Item.DIAMONDTWO, 50f), (Item.DIAMONDTHREE, 75f) }).ToArray());
    }

    // an extra item object, inactive until it is kept: ExtraItemLoad puts its items on its position marks (pickuppos, ...)
    static GameObject ExtraItem(Transform scene, string name, params (Item item, float x)[] marks)
    {
        GameObject extra = Part(scene, name, "Untagged", Vector3.zero);
        extra.SetActive(false);
        extra.AddComponent<ExtraItemLoad>()._extraItemTag = marks.Select(m => m.item).Distinct().ToArray();
        foreach (var (item, x) in marks) Part(extra.transform, item + "Pos", item.ToString().ToLower() + "pos", new Vector3(x, 0f, 0f));
        return extra;
    }

    static GameObject Part(Transform parent, string name, string tag, Vector3 position)
    {
        var part = new GameObject(name) { tag = tag };
        part.transform.SetParent(parent, false);
        part.transform.localPosition = position;
        return part;
    }
}

static class Program
{
    static void Main(string[] args) { Host.Run(args, Console.In); }
}
