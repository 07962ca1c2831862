// Stand-in for the Unity player: it builds the first scene's objects under the names the code looks up,
// then runs frames (1/30 s of game time each, paced to the wall clock). MainGame does the rest.
// Typed commands on standard input stand in for the touch screen, a text dump for the renderer:
//   click <object path or name>   sends OnClick as NGUI's camera does; else presses the OnGUI button with that text;
//                                 "name#2" is the second shown object of that name (as screen numbers them)
//   type <path or name> <text>    sets a UIInput's value; the text may hold spaces
//   wait <seconds>                runs frames for that much game time
//   screen                        prints each visible window, its visible labels, sprites and clickable objects,
//                                 then what the last OnGUI pass drew (texts, [buttons])
//   quit
// Arguments: --editor starts the scene designer tool (MainGame.m_startInEditor) instead of the login.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class Program
{
    static readonly string[] Layers = { "LayerCG", "LayerLevel2", "LayerMain", "LayerNPCComm", "LayerNPCDialogue",
        "LayerFuncOpen", "LayerHighest", "LayerNoviceBoot", "LayerReconection" };

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        CreateScene(args.Contains("--editor"));

        var commands = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null) commands.Add(line);
        }) { IsBackground = true };
        reader.Start();

        while (!PlayerLoop.QuitRequested)
        {
            string cmd;
            if (commands.TryTake(out cmd))
            {
                if (!Run(cmd.Trim())) break;
            }
            else PlayerLoop.RunFor(PlayerLoop.FrameTime, true);
        }
        return PlayerLoop.ExitCode;
    }

    /// <summary>The first scene: MainGame with its UI Root, camera, layers, HUD nodes and sound sources.</summary>
    public static GameObject CreateScene(bool editor = false)
    {
        var mainGame = new GameObject("MainGame");
        var uiRoot = Child(mainGame, "UI Root");
        uiRoot.AddComponent<UIRoot>();
        var camera = Child(uiRoot, "2D Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        foreach (string layer in Layers) Child(uiRoot, layer);
        foreach (HUDTextManager.HudType type in Enum.GetValues(typeof(HUDTextManager.HudType)))
        {
            if (type == HUDTextManager.HudType.Count) continue;
            Child(Child(uiRoot, "HUDText_" + type), "Node").AddComponent<UIPanel>();
        }
        // Under MainGame, which outlives the scene loads (GameMap.Clear loads "empty" on leaving the game).
        Child(mainGame, "SoundSource").AddComponent<AudioSource>();
        Child(mainGame, "BGSoundSource").AddComponent<AudioSource>();
        var main = mainGame.AddComponent<MainGame>();
        mainGame.AddComponent<Main>();
        main.m_startInEditor = editor;
        return mainGame;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static bool Run(string cmd)
    {
        if (cmd.Length == 0) return true;
        Console.WriteLine("> " + cmd);
        string[] parts = cmd.Split(new[] { ' ' }, 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "quit":
                return false;
            case "wait":
                PlayerLoop.RunFor(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture), true);
                break;
            case "screen":
                Console.Write(Screen());
                break;
            case "click":
                if (!Click(arg)) Console.WriteLine("no such object: " + arg);
                break;
            case "type":
            {
                // The shortest leading part that names a shown input is the path; the rest, spaces and all, the text.
                UIInput input = null;
                int cut = -1;
                do
                {
                    cut = arg.IndexOf(' ', cut + 1);
                    var go = FindTarget(cut < 0 ? arg : arg.Substring(0, cut));
                    if (go != null) go.TryGetComponent(out input);
                } while (input == null && cut >= 0);
                if (input == null) Console.WriteLine("no input: " + arg);
                else input.value = cut < 0 ? "" : arg.Substring(cut + 1);
                PlayerLoop.Frame();
                break;
            }
            default:
                Console.WriteLine("commands: click <path>, type <path> <text>, wait <s>, screen, quit");
                break;
        }
        return true;
    }

    /// <summary>Sends OnClick to a shown object as NGUI's camera does, else presses the OnGUI button with that text; false if neither is shown.</summary>
    public static bool Click(string name)
    {
        var go = FindTarget(name);
        bool found = true;
        if (go != null) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        else if (GUI.Drawn.Contains("[" + name + "]")) GUI.Press(name);
        else found = false;
        PlayerLoop.Frame();
        return found;
    }

    /// <summary>The visible windows, top layer first, newest window first, then the HUD texts (prompts).</summary>
    static IEnumerable<Transform> Windows()
    {
        var uiRoot = GameObject.Find("/MainGame/UI Root");
        if (uiRoot == null) yield break;
        var nodes = Layers.Reverse().Select(layer => uiRoot.transform.Find(layer)).ToList();
        foreach (HUDTextManager.HudType type in Enum.GetValues(typeof(HUDTextManager.HudType)))
        {
            Transform hud = uiRoot.transform.Find("HUDText_" + type);
            if (hud != null) nodes.AddRange(Enumerable.Range(0, hud.childCount).Select(hud.GetChild));
        }
        foreach (Transform t in nodes)
        {
            if (t == null || !t.gameObject.activeInHierarchy) continue;
            for (int i = t.childCount - 1; i >= 0; i--)
                if (t.GetChild(i).gameObject.activeInHierarchy) yield return t.GetChild(i);
        }
    }

    /// <summary>An absolute path, a window-relative path "Window/Child/...", or the name of a visible object;
    /// "name#n" (first part) is the n-th visible object of that name, numbered as Screen shows them.</summary>
    public static GameObject FindTarget(string path)
    {
        if (path.StartsWith("/")) return GameObject.Find(path);
        string[] names = path.Split('/');
        int n = 1, hash = names[0].LastIndexOf('#');
        if (hash > 0 && int.TryParse(names[0].Substring(hash + 1), out n)) names[0] = names[0].Substring(0, hash);
        else n = 1;
        foreach (Transform window in Windows())
            foreach (Transform t in Descendants(window))
                if (t.name == names[0] && t.gameObject.activeInHierarchy && --n <= 0)
                {
                    Transform hit = names.Length == 1 ? t : t.Find(string.Join("/", names.Skip(1)));
                    if (hit != null) return hit.gameObject;
                }
        return GameObject.Find(path);
    }

    static IEnumerable<Transform> Descendants(Transform t)
    {
        yield return t;
        for (int i = 0; i < t.childCount; i++)
            foreach (Transform d in Descendants(t.GetChild(i))) yield return d;
    }

    public static string Screen()
    {
        var sb = new StringBuilder();
        var seen = new Dictionary<string, int>();
        foreach (Transform window in Windows())
        {
            sb.AppendLine("== " + window.name);
            foreach (Transform t in Descendants(window))
            {
                if (!t.gameObject.activeInHierarchy) continue;
                int count;
                seen[t.name] = count = seen.TryGetValue(t.name, out count) ? count + 1 : 1;
                string name = count > 1 ? t.name + "#" + count : t.name;
                UILabel label; UISprite sprite; UIMouseClick click; UIButton button; UIEventListener listener; UIToggle toggle;
                if (t.gameObject.TryGetComponent(out label) && label.enabled && !string.IsNullOrEmpty(label.text))
                    sb.AppendLine("  " + name + ": " + label.text.Replace("\n", " | "));
                if (t.gameObject.TryGetComponent(out sprite) && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
                    sb.AppendLine("  " + name + " [sprite " + sprite.spriteName + "]");
                if (t.gameObject.TryGetComponent(out click) || t.gameObject.TryGetComponent(out button) || t.gameObject.TryGetComponent(out listener)
                    || t.gameObject.TryGetComponent(out toggle))
                    sb.AppendLine("  [" + name + "]");
            }
        }
        if (GUI.Drawn.Count > 0)
        {
            sb.AppendLine("== OnGUI");
            foreach (string shown in GUI.Drawn) sb.AppendLine("  " + shown);
        }
        return sb.ToString();
    }
}
