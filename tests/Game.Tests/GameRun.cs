using System;
using System.IO;
using UnityEngine;
using Xunit;

// Every test drives the one engine loop, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the program as stubs/Player starts it, against the server stand-in started in-process on a free
/// loopback port; the client is pointed at it through AppConfig's /GlobalServerUrl and /GlobalPort.
/// </summary>
public sealed class GameRun : IDisposable
{
    public readonly GameServer.Server Server;
    readonly string m_data;

    /// <param name="server">a server to use (a test may set its state first); null starts a new one</param>
    public GameRun(GameServer.Server server = null)
    {
        LeaveProgram();
        m_data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_data);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", m_data);
        Server = server ?? new GameServer.Server();
        Server.Log = s => { };
        PointClientAt(Server.Start(0));
    }

    /// <summary>A server stand-in started as the README starts it with start options ("LEVEL=7",
    /// "ITEMS=231:1"): they are set in the environment while its new account is made.</summary>
    public static GameServer.Server ServerStartedWith(params string[] options)
    {
        foreach (string o in options) Environment.SetEnvironmentVariable(o.Split('=')[0], o.Split('=')[1]);
        try { return new GameServer.Server(); }
        finally { foreach (string o in options) Environment.SetEnvironmentVariable(o.Split('=')[0], null); }
    }

    /// <summary>Leaves the state as the game does (its windows, receivers and connection go) and clears the
    /// scene, so that the next run (or another test's scene) finds the program as a fresh start does.</summary>
    static void LeaveProgram()
    {
        if (MainGame.Singleton != null && MainGame.Singleton.CurrentState != null)
            MainGame.Singleton.CurrentState.OnExit();
        AG_TcpManager.Singleton.DisClient();
        UICWaiting.Cleanup();
        UIMessageNotice.Cleanup();
        // Made once per program by MainGame.Awake: the next scene's MainGame makes it anew on its layers.
        typeof(UIManager).GetProperty("Singleton").GetSetMethod(true).Invoke(null, new object[] { null });
        PlayerLoop.Reset();
    }

    /// <summary>A new first scene for a test that runs no server; the scene that another test left goes as the
    /// game leaves it.</summary>
    public static void NewScene(bool editor = false)
    {
        LeaveProgram();
        Program.CreateScene(editor);
    }

    /// <summary>Writes AppConfig beside the program so that the client connects to this port.</summary>
    public static void PointClientAt(int port)
    {
        string path = Path.Combine(AppContext.BaseDirectory, "Resources", "AppConfig", "AppConfig.txt");
        string text = System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(path), @"(?m)^GlobalPort=\d+", "GlobalPort=" + port);
        File.WriteAllText(path, text);
    }

    /// <summary>Builds the first scene as stubs/Player does; MainGame starts the login.</summary>
    public GameRun Start()
    {
        Program.CreateScene();
        return this;
    }

    /// <summary>From the start to UIMain: the privacy notice accepted, the server entered, a new player created.</summary>
    public GameRun ToMainCity()
    {
        Start();
        if (WaitFor("UIMessageNotice(Clone)", "UILogin(Clone)") == "UIMessageNotice(Clone)") Click("ButtonLeft");
        Assert.True(WaitFor("UILogin(Clone)") != null, "no login screen\n" + Screen());
        Click("EnterGame");
        if (WaitFor("UILoginCreate(Clone)", "UIMain(Clone)") == "UILoginCreate(Clone)") Click("CreateBtn");
        Assert.True(WaitFor("UIMain(Clone)") != null, "no main city\n" + Screen());
        if (WaitFor("SkipBtn") != null) Click("SkipBtn");   // a new account's opening tutorial
        Wait(2);
        return this;
    }

    /// <summary>Runs frames (paced to the wall clock) until one of the objects is shown; its name, or null.</summary>
    public string WaitFor(params string[] names) { return WaitFor(10, names); }

    public string WaitFor(float seconds, params string[] names)
    {
        string found = null;
        PlayerLoop.RunUntil(() => (found = Array.Find(names, n => Program.FindTarget(n) != null)) != null, seconds, true);
        return found;
    }

    public void Wait(float seconds) { PlayerLoop.RunFor(seconds, true); }

    /// <summary>Sends OnClick as NGUI's camera does, to a shown object (name, Window/child path or absolute path).</summary>
    public void Click(string name)
    {
        GameObject go = Program.FindTarget(name);
        Assert.True(go != null, "nothing to click: " + name + "\n" + Screen());
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        PlayerLoop.Frame();
    }

    public void Type(string name, string text)
    {
        GameObject go = Program.FindTarget(name);
        UIInput input = null;
        Assert.True(go != null && go.TryGetComponent(out input), "no input: " + name);
        input.value = text;
        PlayerLoop.Frame();
    }

    /// <summary>What the text screen of stubs/Player shows.</summary>
    public string Screen() { return Program.Screen(); }

    public void Dispose()
    {
        LeaveProgram();
        Server.Stop();
        try { Directory.Delete(m_data, true); } catch (IOException) { }
    }
}
