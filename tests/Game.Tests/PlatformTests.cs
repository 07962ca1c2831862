/*
 * Three tests, run one at a time, check platform services inside one shared scene. The first
 * writes a Lua script into Resources and opens a scripted window. The second builds a small
 * hot-fix assembly with Mono.Cecil in StreamingAssets and lets HotfixContext start it over two
 * frames. The third sends store answers to the channel SDK's pay path through SendMessage. Each
 * test calls MakeScene first, so the MainGame objects exist. Files a test writes are deleted in
 * finally blocks, so a failed assertion does not leave them behind. The generated assembly calls
 * back into HotfixStarted, which records the call in static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Cecil;
using Mono.Cecil.Cil;
using UnityEngine;
using XLua;
using Xunit;

// Platform services: a Lua window (UIWindowLua on the xLua stand-in), the hot-fix start-up through
// HotfixContext (ILRuntime stand-in), and the channel SDK's payment path.
// Alone, because they drive frames and write files beside the program (Resources, StreamingAssets).
[CollectionDefinition("Platform", DisableParallelization = true)]
public class PlatformCollection { }

[Collection("Platform")]
public class PlatformTests
{
    /// <summary>The first scene's objects that UIManager and HotfixContext look up.</summary>
    static void MakeScene()
    {
        // GameRun.NewScene is skipped whenever MainGame.Singleton is already set, so later tests
        // reuse the scene an earlier test built.
        if (MainGame.Singleton == null)
            GameRun.NewScene();
    }

    [Fact]
    public void LuaWindowRunsItsScript()
    {
        MakeScene();
        // The file name matches the window name given to LoadLuaUI below, with a .lua.txt ending,
        // under Resources/LuaScript beside the test binaries.
        string script = Path.Combine(AppContext.BaseDirectory, "Resources", "LuaScript", "UI_LuaTest.lua.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(script));
        // Each callback appends to the global log, so the expected "init:hello;show;event:7;"
        // holds only if OnInit, OnShowWindow and OnPropertyChanged run once each, in that order.
        File.WriteAllText(script,
            "log = ''\n" +
            "function OnInit() log = log .. 'init:' .. params[0] .. ';' end\n" +
            "function OnShowWindow() log = log .. 'show;' self:FindChild('closeBtn'):SetActive(false) end\n" +
            "function OnPropertyChanged(eventType, eventObj) log = log .. 'event:' .. eventType .. ';' end\n");
        try
        {
            LuaTable env = UIWindowLua.LoadLuaUI("UI_LuaTest", UIManager.LayerID.main, false, "hello");
            // The window object is read back from the script's own table under "self", the same
            // name the script uses to call FindChild.
            UIWindowLua win = env.Get<UIWindowLua>("self");
            win.ShowWindow();
            // The second argument, 7, is what the script logs as eventType.
            PropertyNotifyManager.Singleton.NotifyChange(1, 7, null, null);

            Assert.Equal("init:hello;show;event:7;", env.Get<string>("log"));
            Assert.False(win.FindChild("closeBtn").activeSelf);
            // log is set in the window's table and not in the shared LuaState globals, so each
            // window's script has its own environment.
            Assert.Null(LuaManager.Instance.LuaState.Global.Get<string>("log"));

            win.Destroy(true);
            // After Destroy(true), looking the window up by name gives null.
            Assert.Null(UIWindowLua.GetLuaUIInstance("UI_LuaTest"));
        }
        finally
        {
            File.Delete(script);
        }
    }

    /// <summary>
    /// Counts calls to HotfixStarted. It is static, so it outlives a test and is reset before each
    /// check.
    /// </summary>
    static int s_HotfixStarts;
    /// <summary>
    /// Records whether GetHotFixAppDomain was already non-null at the moment the startup method
    /// ran.
    /// </summary>
    static bool s_DomainReadyAtStartup;

    /// <summary>Called by the hot-fix assembly's AppMain.HotfixStartup.</summary>
    public static void HotfixStarted()
    {
        s_HotfixStarts++;
        s_DomainReadyAtStartup = HotfixContext.GetSharedContext().GetHotFixAppDomain() != null;
    }

    /// <summary>
    /// A tiny HotFix_Project assembly (and its debug symbols): static AppMain.HotfixStartup() calls
    /// PlatformTests.HotfixStarted().
    /// </summary>
    static void WriteHotFixAssembly(string dllPath, string pdbPath)
    {
        // The assembly is built in memory and gets one static class: Abstract together with Sealed
        // is how IL marks a static class.
        AssemblyDefinition asm = AssemblyDefinition.CreateAssembly(
            new AssemblyNameDefinition("HotFix_Project", new Version(1, 0)), "HotFix_Project", ModuleKind.Dll);
        ModuleDefinition module = asm.MainModule;
        TypeDefinition appMain = new TypeDefinition("HotFix_Project", "AppMain",
            TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed, module.TypeSystem.Object);
        MethodDefinition startup = new MethodDefinition("HotfixStartup",
            MethodAttributes.Public | MethodAttributes.Static, module.TypeSystem.Void);
        ILProcessor il = startup.Body.GetILProcessor();
        // ImportReference lets the new module call the test's public method. The emitted body is
        // only that call and a return.
        il.Emit(OpCodes.Call, module.ImportReference(typeof(PlatformTests).GetMethod("HotfixStarted")));
        il.Emit(OpCodes.Ret);
        appMain.Methods.Add(startup);
        module.Types.Add(appMain);
        using (FileStream dll = File.Create(dllPath))
        using (FileStream pdb = File.Create(pdbPath))
        {
            // The DLL and a portable PDB are written side by side, as the hotfix folder expects.
            asm.Write(dll, new WriterParameters { WriteSymbols = true, SymbolStream = pdb, SymbolWriterProvider = new PortablePdbWriterProvider() });
        }
    }

    [Fact]
    public void HotFixStartupRunsThroughHotfixContext()
    {
        MakeScene();
        string dir = Path.Combine(Application.streamingAssetsPath, "hotfix");
        Directory.CreateDirectory(dir);
        string dll = Path.Combine(dir, "HotFix_Project.dll");
        string pdb = Path.Combine(dir, "HotFix_Project.pdb");
        WriteHotFixAssembly(dll, pdb);
        try
        {
            // Reset here, because the static count may hold calls from an earlier run in the same
            // process.
            s_HotfixStarts = 0;
            HotfixContext context = HotfixContext.GetSharedContext();
            Assert.NotNull(context);
            // The shared context is the HotfixContext component on the MainGame object, not a
            // separate object.
            Assert.Same(context, GameObject.Find("MainGame").GetComponent<HotfixContext>());

            // Two frames are enough for the context to load the DLL and call
            // AppMain.HotfixStartup.
            PlayerLoop.Frames(2);

            Assert.Equal(1, s_HotfixStarts);
            // True only if the domain was set up before startup ran, not after it.
            Assert.True(s_DomainReadyAtStartup);
            Assert.Same(context, HotfixContext.GetSharedContext());
        }
        finally
        {
            File.Delete(dll);
            File.Delete(pdb);
        }
    }

    [Fact]
    public void ChannelSDKLeavesAPaymentUnpaid()
    {
        MakeScene();
        ChannelSDK sdk = new ChannelSDK();
        sdk.InitSDK(delegate { });
        List<object> results = new List<object>();

        // The callback records only the first argument, the pay result.
        sdk.Pay(delegate (object result, object order, object product, object amount) { results.Add(result); },
            "6", "month_card", "7", "1", "1", "1001", "pushinfo", 300, 0);
        PlayerLoop.Frames(3);
        // Three frames with no store answer add nothing, so the payment stays pending and is not
        // reported as failed.
        Assert.Empty(results);

        // The store's answers reach the listener object by name, as a native plug-in sends them.
        GameObject listener = GameObject.Find("ChannelSDKLisenter");
        listener.SendMessage("PayCallback", "{\"code\":1}");
        listener.SendMessage("PayCallback", "unreadable");
        // A JSON answer with code 1 and an unreadable text are both reported as enPayResultFail,
        // in the order they arrived.
        Assert.Equal(new object[] { BaseSDKInterface.ENPayResultType.enPayResultFail, BaseSDKInterface.ENPayResultType.enPayResultFail }, results);
        // Destroyed at once so the listener does not stay in the scene that later tests share.
        UnityEngine.Object.DestroyImmediate(listener);
    }
}
