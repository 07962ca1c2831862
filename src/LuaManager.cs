/*
 * Holds a single XLua environment behind a static instance, throttles its Tick, and exposes fixed
 * folder and extension strings for Lua scripts and UI prefabs.
 */
using UnityEngine;

using XLua;

/// <summary>
/// Lua管理器
/// </summary>
public class LuaManager
{
    private static LuaManager _instance = new LuaManager();
    float lastGCTime = 0f;
    const float GCInterval = 1;//1 second 

    //XLua
    LuaEnv luaEnv = new LuaEnv();
    public static readonly string LuaPath = "LuaScript/";
    public static readonly string LuaExt = ".lua.txt";
    public static readonly string UIPath = "Prefabs/UI/";
    public static readonly string UIExt = ".prefab";

    public static LuaManager Instance
    {
        get { return LuaManager._instance; }
    }

    public LuaEnv LuaState
    {
        get
        {
            return luaEnv;
        }
    }

    /// <summary>
    /// Update
    /// </summary>
    public void LuaTick()
    {
        // Ticks at most once per GCInterval of game time; the timer starts at 0, so the first tick
        // comes once Time.time exceeds 1 s.
        if (Time.time - lastGCTime > GCInterval)
        {
            luaEnv.Tick();
            lastGCTime = Time.time;
        }
    }

    /// <summary>
    /// Dispose
    /// </summary>
    public void LuaDispose()
    {
    }

    public void InitLuaData()
    {
    }

    public void AttachStateGameLua()
    {
    }
}
