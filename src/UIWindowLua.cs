/*
 * A UIWindow whose behaviour comes from a Lua script run in its own environment table. LoadLuaUI
 * reuses an instance found in the Lua globals under the prefab name, or else builds a new window.
 * LoadUIAndScript loads the script text, and AttachLua runs it, stores its environment under that
 * name and captures its callback functions as delegates. Only then is the UI prefab handed to
 * UIManager. Each lifecycle override runs the C# base first and then the Lua callback, if the
 * script defined one. OnDestroy removes the global entry, so a later LoadLuaUI builds a fresh
 * window.
 */
using UnityEngine;
using XLua;

public class UIWindowLua : UIWindow
{
    //--------------------------------
    // 事件列表
    //--------------------------------
    System.Action _OnInit;
    /// <summary>
    /// Filled from the script's functions of the same name in AttachLua. A delegate stays null when
    /// the script does not define that function, and the null checks in each override rely on that.
    /// </summary>
    System.Action _AttachEvent;
    System.Action _OnUpdate;
    System.Action _OnShowWindow;
    System.Action _OnHideWindow;
    System.Action _OnDestroy;
    System.Action<int, object> _OnPropertyChanged;

    //--------------------------------
    // 脚本环境表
    //--------------------------------
    LuaTable scriptEnv;

    // 脚本名
    private string scriptName;

    //--------------------------------
    // 外部接口
    //--------------------------------
    // 加载一个Lua-UI
    public static LuaTable LoadLuaUI(string prefabName, UIManager.LayerID layer, bool needManage, params object[] arr)
    {
        // An environment table is registered as a global under the prefab name, so a hit here
        // means a window for this prefab is already loaded and no second one is created.
        LuaTable uiInstance = GetLuaUIInstance(prefabName);
        if (uiInstance != null)
        {
            return uiInstance;
        }
        UIWindowLua window = new UIWindowLua();
        window.WindowLayer = layer;
        return window.LoadUIAndScript(prefabName, needManage, arr);
    }

    public LuaTable LoadUIAndScript(string prefabName, bool needManage = false, params object[] arr)
    {
        string luaFileName = LuaManager.LuaPath + prefabName + LuaManager.LuaExt;
        string uiPath = LuaManager.UIPath + prefabName + LuaManager.UIExt;

        TextAsset content = ResourceManager.Instance.LoadResourceSync(luaFileName, false) as TextAsset;
        if (content == null)
        {
            Debug.LogError("lua 脚本不存在：" + prefabName);
            return null;
        }
        // scriptName has to be set before AttachLua, because AttachLua uses it as the global key
        // and OnDestroy later clears that same key.
        this.scriptName = prefabName;
        // The script runs and its callbacks are captured before LoadUI is called.
        LuaTable scriptEnv = AttachLua(content, arr);
        UIManager.Singleton.LoadUI(this, uiPath, needManage);
        return scriptEnv;
    }

    //--------------------------------
    // 脚本内部实现
    //--------------------------------
    private LuaTable AttachLua(TextAsset script, params object[] arr)
    {
        LuaEnv luaState = LuaManager.Instance.LuaState;
        this.scriptEnv = luaState.NewTable();

        scriptEnv.Set<string, UIWindowLua>("self", this);
        //传递参数
        scriptEnv.Set<string, object[]>("params", arr);
        
        // 为每个脚本设置一个独立的环境，可一定程度上防止脚本间全局变量、函数冲突
        luaState.Global.Set<string, LuaTable>(scriptName, scriptEnv);

        // Through the __index metatable, names the script does not define fall through to the real
        // globals. No __newindex is set, so globals the script assigns land in scriptEnv.
        LuaTable meta = luaState.NewTable();
        meta.Set<string, LuaTable>("__index", luaState.Global);
        scriptEnv.SetMetaTable(meta);
        // This releases only the C# handle; the Lua table stays attached to scriptEnv as its
        // metatable.
        meta.Dispose();
        // scriptEnv is passed as the chunk's environment, so the script's top-level functions are
        // defined in scriptEnv, where the Get calls below find them.
        luaState.DoString(script.text, script.name, scriptEnv);

        // 获取事件
        scriptEnv.Get<string, System.Action>("OnInit", out _OnInit);
        scriptEnv.Get<string, System.Action>("AttachEvent", out _AttachEvent);
        scriptEnv.Get<string, System.Action>("OnUpdate", out _OnUpdate);
        scriptEnv.Get<string, System.Action>("OnShowWindow", out _OnShowWindow);
        scriptEnv.Get<string, System.Action>("OnHideWindow", out _OnHideWindow);
        scriptEnv.Get<string, System.Action>("OnDestroy", out _OnDestroy);
        scriptEnv.Get<string, System.Action<int, object>>("OnPropertyChanged", out _OnPropertyChanged);

        return scriptEnv;
    }

    public static LuaTable GetLuaUIInstance(string scriptName)
    {
        LuaEnv luaState = LuaManager.Instance.LuaState;
        // LoadLuaUI treats a null result as meaning no live window for this name.
        return luaState.Global.Get<LuaTable>(scriptName);
    }

    //--------------------------------
    // UIWindow的生命周期
    //--------------------------------
    public override void OnInit()
    {
        //先执行c#的onInit
        base.OnInit();
        //再执行lua脚本的onInit
        if (_OnInit != null)
        {
            _OnInit();
        }
        //插入属性变化通知事件
        AddPropChangedNotify(1, OnPropertyChanged);
    }
    /// <summary>
    /// Only eventType and eventObj reach Lua; objectID and obj are dropped.
    /// </summary>
    void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        if (_OnPropertyChanged != null)
        {
            _OnPropertyChanged(eventType, eventObj);
        }
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        if (_AttachEvent != null)
        {
            _AttachEvent();
        }
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (_OnUpdate != null)
        {
            _OnUpdate();
        }
    }
    public override void OnShowWindow()
    {
        base.OnShowWindow();
        if (_OnShowWindow != null)
        {
            _OnShowWindow();
        }
    }
    public override void OnHideWindow()
    {
        base.OnHideWindow();
        if (_OnHideWindow != null)
        {
            _OnHideWindow();
        }
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        if (_OnDestroy != null)
        {
            _OnDestroy();
        }
        //清空action
        _OnInit = null;
        _AttachEvent = null;
        _OnUpdate = null;
        _OnShowWindow = null;
        _OnHideWindow = null;
        _OnDestroy = null;

        //清空lua环境
        LuaTable temp = null;
        // Assigning null removes the name from the Lua globals, so GetLuaUIInstance no longer
        // finds this window.
        LuaManager.Instance.LuaState.Global.Set<string, LuaTable>(scriptName, temp);
        // Disposed last, after the script's OnDestroy has run inside this environment.
        scriptEnv.Dispose();
    }
}
