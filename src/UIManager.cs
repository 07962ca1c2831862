/*
 * Keeps one UIManager instance that creates UIWindow objects, parents each under a named layer
 * root found in the scene, and drives their updates. The constructor stores the first instance in
 * Singleton and fills m_layerInfo by looking up each layer's GameObject by name, so the layer
 * roots must exist before construction. Windows report showing and hiding through
 * SwitchLayerByShow and SwitchLayerByHide. These keep a count of shown windows per layer, and when
 * a layer changes between empty and shown they rerun UpdateLayerShow to choose which layer roots
 * stay active. Separate lists track level2 popups and windows closed by the function-open flow. A
 * list of class names lets CloseWindowRecord and RemoveRecordWindow call static CloseWindow and
 * OpenWindow methods through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;



/// <summary>
/// 说明：
/// 1、界面层级，
/// </summary>
public class UIManager
{
    #region 静态成员
    /// <summary>
    /// Set only by the first constructor call; any later construction logs a warning and Singleton
    /// keeps pointing at the first instance.
    /// </summary>
    public static UIManager Singleton
    {
        get;
        private set;
    }

    //所有窗口现在都要求挂在NGUI的UIRoot上
    private UIRoot m_NGUI_Root_Object;
    /// <summary>
    /// The first access searches for the GameObject named "UI Root" and caches its UIRoot. If
    /// nothing is found, the cache stays null, so the next access searches again.
    /// </summary>
    public UIRoot NGUI_Root_Object
    {
        get
        {
            if (m_NGUI_Root_Object != null)
            {
                return m_NGUI_Root_Object;
            }


            GameObject objNGUIRoot = GameObject.Find("UI Root");
            if (objNGUIRoot != null)
            {
                m_NGUI_Root_Object = objNGUIRoot.GetComponent<UIRoot>();
            }

            return m_NGUI_Root_Object;
        }
    }

    /// <summary>
    /// UIRoot上获取设计宽高
    /// </summary>
    public Vector2 m_windowSize = Vector2.zero;
    /// <summary>
    /// Vector2.zero serves as "not read yet", so each access searches the scene again until a
    /// UIRoot is found. Once read, the manualWidth/manualHeight design size is kept for good.
    /// </summary>
    public Vector2 WindowSize
    {
        get
        {
            if (m_windowSize == Vector2.zero)
            {
                GameObject objUIRoot = GameObject.Find("UI Root");

                if (objUIRoot)
                {
                    UIRoot root = objUIRoot.GetComponent<UIRoot>();
                    m_windowSize = new Vector2(root.manualWidth, root.manualHeight);
                    return m_windowSize;
                }
            }

            return m_windowSize;

        }
    }
    private float _ScreenScaleX;
    /// <summary>
    /// The ratio of real screen width to design width, worked out lazily whenever the cached value
    /// is zero or negative. For example, a 1920-pixel screen and a 1280 design width give 1.5. The
    /// value stays 0 while no design width is known, and assigning 0 or less makes the next read
    /// recompute it.
    /// </summary>
    public float ScreenScaleX {
        get {
            if (_ScreenScaleX <= 0f)
            {
                float designWidth = Singleton.WindowSize.x;
                if (designWidth > 0f)
                {
                    _ScreenScaleX = Screen.width / designWidth;
                }
            }

            return _ScreenScaleX;
        }
        set {
            _ScreenScaleX = value;
        }
    }
    private float _ScreenScaleY;
    /// <summary>
    /// Same scheme as ScreenScaleX, using the screen height and the design height. For example,
    /// 1080 / 720 gives 1.5.
    /// </summary>
    public float ScreenScaleY {
        get {
            if (_ScreenScaleY <= 0f)
            {
                float designHeight = Singleton.WindowSize.y;
                if (designHeight > 0f)
                {
                    _ScreenScaleY = Screen.height / designHeight;
                }
            }

            return _ScreenScaleY;
        }
        set {
            _ScreenScaleY = value;
        }
    }
    private Camera m_uiCamera;
    /// <summary>
    /// Uses an absolute hierarchy path, so the camera must sit exactly at MainGame/UI Root/2D
    /// Camera. The result is cached only once it has been found.
    /// </summary>
    public Camera uiCamera
    {
        get
        {
            if (m_uiCamera != null)
            {
                return m_uiCamera;
            }

            GameObject objCamera = GameObject.Find("/MainGame/UI Root/2D Camera");
            if (objCamera != null)
            {
                m_uiCamera = objCamera.GetComponent<Camera>();
            }
            return m_uiCamera;
        }
    }
    #endregion
    /// <summary>
    /// LoadUI&lt;T&gt;() joins these pieces around the type's full name. A type named ShopWindow,
    /// for example, becomes "Prefabs/UI/ShopWindow.prefab".
    /// </summary>
    string m_prefabPath = "Prefabs/UI/";
    string m_prefabExt = ".prefab";
    #region 构造函数
    /// <summary>
    /// SearchLayerRoot runs only for the instance that becomes Singleton, so a second instance has
    /// an empty m_layerInfo.
    /// </summary>
    public UIManager()
    {
        if (Singleton == null)
        {
            Singleton = this;
            SearchLayerRoot();
        }
        else
        {
            Debug.LogWarning("UIManager Recreated");
        }
    }
    #endregion
    #region update窗口
    /// <summary>
    /// The time when throttled windows may next update, in TimeWrap.time units; m_tickInterval sets
    /// the gap between their updates.
    /// </summary>
    float m_nextTickTime = 0;
    float m_tickInterval = 0.3f;
    /// <summary>
    /// Windows driven by OnUpdate and searched by GetUI; LoadUI_T adds every non-item window here.
    /// </summary>
    private List<UIWindow> m_UIList = new List<UIWindow>();
    /// <summary>
    /// Visible windows that tick in real time update on every call. Other visible windows update
    /// only once curTime passes m_nextTickTime, and if any of them ran, the next tick is set
    /// m_tickInterval later. For example, with an interval of 0.3 and a throttled window run at
    /// time 1.0, throttled windows next run on the first call after 1.3. If no throttled window
    /// ran, the deadline is not moved, so a newly visible one updates at once.
    /// </summary>
    public void OnUpdate()
    {
        float curTime = TimeWrap.time;

        int i = 0;
        bool tickFlag = true;
        // The index is not advanced after RemoveAt, because the next entry shifts into slot i and
        // would otherwise be skipped.
        while (i < m_UIList.Count) {

            UIWindow win = m_UIList[i];
            if (win == null) {
                m_UIList.RemoveAt(i);
                continue;
            }
            else {
                i++;
                if (win.IsVisiable()) {
                    if (!win.IsRealTimeTick()) {
                        if (curTime > m_nextTickTime) {
                            tickFlag = false;
                            win.OnUpdate();
                        }
                    }
                    else {
                        win.OnUpdate();
                    }
                }
            }
        }

        // tickFlag is false only when at least one throttled window ran during this call.
        if (!tickFlag)
        {
            m_nextTickTime = curTime + m_tickInterval;
        }
    }
    #endregion

    #region 加载UI

    /// <summary>
    /// The prefab path comes from typeof(T).ToString(), which includes the namespace, so the prefab
    /// file must be named after the full type name.
    /// </summary>
    public T LoadUI<T>(bool needManage = false) where T:UIWindow,new()
    {
        return LoadUI_T<T>(m_prefabPath + typeof(T).ToString() + m_prefabExt, needManage);
    }

    /// <summary>
    /// Builds the same path as LoadUI&lt;T&gt;() and passes the same arguments to LoadUI_T.
    /// </summary>
    public T LoadUI2UIRoot<T>(bool needManage = false) where T : UIWindow, new()
    {
        return LoadUI_T<T>(m_prefabPath + typeof(T).ToString() + m_prefabExt, needManage);
    }

    public T LoadUI<T>(string prefabName, bool needManage = false, bool isItem = false) where T : UIWindow, new()
    {
        return LoadUI_T<T>(prefabName, needManage, isItem);
    }

    public T LoadUI2UIRoot<T>(string prefabName, bool needManage = false) where T : UIWindow, new()
    {
        return LoadUI_T<T>(prefabName, needManage);
    }

    /// <summary>
    /// When classname is given, the window comes from the hotfix context and is cast to T;
    /// otherwise it is created with new T(). The window is then parented under its layer root and
    /// its prefab is loaded, trying a synchronous load first and an async one when LoadSync returns
    /// false. Items (isItem true) are not added to m_UIList, so OnUpdate and GetUI never see them.
    /// </summary>
    public T LoadUI_T<T>(string prefabName, bool needManage = false, bool isItem = false, string classname = null) where T : UIWindow, new()
    {
        T win = null;
        if(!string.IsNullOrEmpty(classname))
        {
            win = (T)HotfixContext.GetSharedContext().InstantiateWindow(classname);
        }
        else
        {
            win =new T();
        }

        // ChildNone lies past count and has no slot in m_layerInfo, so such windows are not
        // parented here.
        if (win.WindowLayer != LayerID.ChildNone)
        {
            if (win.WindowLayer == LayerID.none)
            {
                win.WindowLayer = LayerID.main;
            }

            // A copy of the struct, read only for its root; the root is null if SearchLayerRoot
            // found no object for this layer.
            LayerInfo layerInfo = m_layerInfo[(int)win.WindowLayer];

            win.SetParent(layerInfo.m_root);
        }

        // The parent is set before loading, so the loaded prefab can be placed under the layer
        // root.
        if (!win.LoadSync(prefabName))
        {
            win.LoadAsync(prefabName);
        }

        if (!isItem)
        {
            m_UIList.Add(win);
        }

        return win;
    }

    /// <summary>
    /// Does the same layer and load steps as LoadUI_T for a window the caller already created, but
    /// adds it to m_UIList only when needManage is true.
    /// </summary>
    public void LoadUI(UIWindow ui, string prefabName, bool needManage = false)
    {
        if (ui.WindowLayer != LayerID.ChildNone)
        {
            if (ui.WindowLayer == LayerID.none)
            {
                ui.WindowLayer = LayerID.main;
            }

            LayerInfo layerInfo = m_layerInfo[(int)ui.WindowLayer];

            ui.SetParent(layerInfo.m_root);
        }

        if (!ui.LoadSync(prefabName))
        {
            ui.LoadAsync(prefabName);
        }

        if (needManage)
        {
            m_UIList.Add(ui);
        }
    }

    /// <summary>
    /// Returns the raw loaded asset from ResourceManager without creating an instance or a window.
    /// </summary>
    public UnityEngine.Object LoadSync(string prefabName)
    {
      return  ResourceManager.Instance.LoadResourceSync(prefabName, false);
    }

    /// <summary>
    /// Returns null when the parent is null, when UIWindow.FindChild finds no child with that name,
    /// or when the child lacks a T component.
    /// </summary>
    public T FindComponent<T>(string objName,Transform parent) where T:Component
    {
        if (parent == null)
            return null;
        Transform trans = UIWindow.FindChild(parent, objName);
        if (trans == null)
            return null;
        return trans.GetComponent<T>();
    }

    #endregion
    #region 窗口层级
    #region 层级管理

    //窗口层级
    public enum LayerID
    {
        /// <summary>
        /// The values before count index m_layerInfo. The none slot holds the "UI Root" object
        /// itself, and a window loaded with none is moved to main.
        /// </summary>
        none, //不知道放在哪里先自动为主界面层级
        main,//主界面
        cg,
        level2,//弹出窗口
        npcDialogue,//npc对话界面
        npccomm,//npc通用界面
        FuncOpen,//功能开启界面
        Highest,//最高可见层级
        LayerNoviceBoot,//新手引导显示的特效
        LayerReconection,//重连菊花
        /// <summary>
        /// Sets the size of m_layerInfo; any value at or past it has no layer slot.
        /// </summary>
        count,
        /// <summary>
        /// Placed after count so that layer checks treat it as having no slot, which means no
        /// parenting and no show counting.
        /// </summary>
        ChildNone,//子层级
    }

    /// <summary>
    /// LayerInfo is a struct, so a local read from m_layerInfo is a copy, and changes count only
    /// once they are written back into the array. Setting a property directly on an array element,
    /// as UpdateLayerShow does, changes the stored element.
    /// </summary>
    public struct LayerInfo
    {
        static int Layer_UI = 0;
        static int Layer_UI_Hide = 0;
        static Vector3 Layer_UI_Hide_Position = new Vector3(200000f, 0, 0);


        GameObject _root;
        /// <summary>
        /// The setter also caches the transform in m_trans.
        /// </summary>
        public GameObject m_root
        {
            get
            {
                return _root;
            }

            set
            {
                _root = value;
                m_trans = _root.transform;
            }
        }
        public Transform m_trans;
        /// <summary>
        /// The number of windows on this layer that are currently shown; IsShow is true when it is
        /// above zero.
        /// </summary>
        public int m_showingCount;
        

        public bool IsShow
        {
            get
            {
                return m_showingCount > 0;
            }
        }

        /// <summary>
        /// Reads false when the root is missing. Setting it calls SetActive only when the root
        /// exists and its state differs.
        /// </summary>
        public bool ShowLayer
        {
            get
            {
                return m_root != null && m_root.activeSelf;
            }
            set
            {
                if (m_root != null && m_root.activeSelf != value)
                {
                    m_root.SetActive(value);
                }
            }
        }
    }

    /// <summary>
    /// One slot for each LayerID below count; SearchLayerRoot fills the roots.
    /// </summary>
    public LayerInfo[] m_layerInfo = new LayerInfo[(int)LayerID.count];

    /// <summary>
    /// Layer visibility is recomputed only when the count goes from 0 to 1. A second window on
    /// level2 moves the count from 1 to 2 and triggers nothing.
    /// </summary>
    public void SwitchLayerByShow(UIWindow win)
    {
        LayerID layerid = win.WindowLayer;
        // ChildNone and count have no slot, so such windows are not counted.
        if (layerid >= LayerID.count)
        {
            return;
        }

        //初始化并激活
        LayerInfo layerInfo = m_layerInfo[(int)layerid];
        bool lastIsShow = layerInfo.IsShow;

        // The changed copy must be written back, or the count change would be lost.
        layerInfo.m_showingCount++;
        m_layerInfo[(int)layerid] = layerInfo;
        if (layerInfo.IsShow != lastIsShow)
        {
            UpdateLayerShow();
        }
    }

    /// <summary>
    /// The count is clamped at 0, so an extra hide does nothing. UpdateLayerShow runs only when the
    /// count drops from 1 to 0.
    /// </summary>
    public void SwitchLayerByHide(UIWindow win)
    {
        LayerID layerid = win.WindowLayer;
        if (layerid >= LayerID.count)
        {
            return;
        }

        LayerInfo layerInfo = m_layerInfo[(int)layerid];
        bool lastIsShow = layerInfo.IsShow;
        layerInfo.m_showingCount--;
        if(layerInfo.m_showingCount < 0)
        {
            layerInfo.m_showingCount = 0;
        }
        m_layerInfo[(int)layerid] = layerInfo;
        if (layerInfo.IsShow != lastIsShow)
        {
            UpdateLayerShow();
        }
    }
    /// <summary>
    /// 主界面Layer_Uis
    /// </summary>
    public Transform MainLayerRoot
    {
        get
        {
            // Reads the main slot's root, filled by SearchLayerRoot.
            LayerInfo ly = m_layerInfo[(int)LayerID.main];
            return ly.m_root.transform;
        }
    }

    /// <summary>
    /// UIRoot显示区域，一些公用飘字等窗口
    /// </summary>
    public Transform UIRoot
    {
        // The none slot holds the "UI Root" object itself, so this is the top of the UI tree, not
        // a separate layer.
        get
        {
            LayerInfo ly = m_layerInfo[(int)LayerID.none];
            return ly.m_root.transform;

        }
    }

    /// <summary>
    /// The branches are checked in priority order: cg, then LayerReconection, then FuncOpen, then
    /// the normal layers. A layer not named in the chosen branch keeps its current active state.
    /// The roots of LayerReconection and none are never toggled here. For example, when cg has a
    /// shown window, cg is the only one of the listed layers left active.
    /// </summary>
    private void UpdateLayerShow()
    {
        if (m_layerInfo[(int)LayerID.cg].IsShow)
        {
            m_layerInfo[(int)LayerID.cg].ShowLayer = true;
            m_layerInfo[(int)LayerID.level2].ShowLayer = false;
            m_layerInfo[(int)LayerID.main].ShowLayer = false;
            m_layerInfo[(int)LayerID.npccomm].ShowLayer = false;
            m_layerInfo[(int)LayerID.npcDialogue].ShowLayer = false;
            m_layerInfo[(int)LayerID.FuncOpen].ShowLayer = false;
            m_layerInfo[(int)LayerID.Highest].ShowLayer = false;
            m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer = false;
        }
        else if (m_layerInfo[(int)LayerID.LayerReconection].IsShow)
        {
            m_layerInfo[(int)LayerID.main].ShowLayer = false;
            m_layerInfo[(int)LayerID.cg].ShowLayer = false;
            m_layerInfo[(int)LayerID.level2].ShowLayer = false;
            m_layerInfo[(int)LayerID.npccomm].ShowLayer = false;
            m_layerInfo[(int)LayerID.npcDialogue].ShowLayer = false;
            m_layerInfo[(int)LayerID.FuncOpen].ShowLayer = false;
            m_layerInfo[(int)LayerID.Highest].ShowLayer = false;
            m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer = false;
        }
        else if (m_layerInfo[(int)LayerID.FuncOpen].IsShow)
        {
            //功能开启
            m_layerInfo[(int)LayerID.FuncOpen].ShowLayer = true;
            m_layerInfo[(int)LayerID.main].ShowLayer = false;
            m_layerInfo[(int)LayerID.cg].ShowLayer = false;
            m_layerInfo[(int)LayerID.level2].ShowLayer = false;
            m_layerInfo[(int)LayerID.npccomm].ShowLayer = false;
            m_layerInfo[(int)LayerID.npcDialogue].ShowLayer = false;
            m_layerInfo[(int)LayerID.Highest].ShowLayer = false;
            m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer = false;
        }
        else
        {
            // In the normal case, the novice-guide layer is active exactly when it has a shown
            // window.
            if (m_layerInfo[(int)LayerID.LayerNoviceBoot].IsShow)
            {
                m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer = true;
            }
            else
            {
                m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer = false;
            }

            // An NPC dialogue takes over only while no novice guide is active. It hides main,
            // level2 and npccomm and keeps Highest visible.
            if (m_layerInfo[(int)LayerID.npcDialogue].IsShow && !m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer)
            {
                m_layerInfo[(int)LayerID.main].ShowLayer = false;
                m_layerInfo[(int)LayerID.level2].ShowLayer = false;
                m_layerInfo[(int)LayerID.npccomm].ShowLayer = false;
                m_layerInfo[(int)LayerID.npcDialogue].ShowLayer = true;
                m_layerInfo[(int)LayerID.Highest].ShowLayer = true;
            }
            else
            {
                m_layerInfo[(int)LayerID.cg].ShowLayer = false;
                // A shown level2 popup activates level2, npccomm and Highest and leaves main's
                // state unchanged. With no popup, main is activated instead.
                if (m_layerInfo[(int)LayerID.level2].IsShow)
                {
                    m_layerInfo[(int)LayerID.level2].ShowLayer = true;
                    m_layerInfo[(int)LayerID.npccomm].ShowLayer = true;
                    m_layerInfo[(int)LayerID.Highest].ShowLayer = true;
                }
                else
                {
                    m_layerInfo[(int)LayerID.main].ShowLayer = true;
                    m_layerInfo[(int)LayerID.npccomm].ShowLayer = true;
                    m_layerInfo[(int)LayerID.Highest].ShowLayer = true;
                }
            }

            // The novice guide wins over the NPC dialogue: if both have shown windows, the
            // dialogue layer is hidden.
            if (m_layerInfo[(int)LayerID.LayerNoviceBoot].ShowLayer)
            {
                m_layerInfo[(int)LayerID.npcDialogue].ShowLayer = false;
            }
        }
    }


    /// <summary>
    /// Returns null for ChildNone or count, or when the layer's object was not found.
    /// </summary>
    public Transform GetLayerRoot(LayerID layerid)
    {
        if((int)layerid < (int)LayerID.count)
        {
            LayerInfo ly = m_layerInfo[(int)layerid];
            if(ly.m_root != null)
            {
                return ly.m_root.transform;
            }
        }

        return null;
    }

    /// <summary>
    /// Each slot is filled by a scene object name. GameObject.Find returns only active objects, so
    /// every layer object must be active when the constructor runs, or its slot stays empty.
    /// </summary>
    private void SearchLayerRoot()
    {
        //特别注意LayerInfo是结构类型，只对拷贝写有用，所以不能直接改数组元素
        //必须拷贝出来后改好再赋值回去

        LayerInfo ly = m_layerInfo[(int)LayerID.none];
        ly.m_root = GameObject.Find("UI Root");
        m_layerInfo[(int)LayerID.none] = ly;

        LayerInfo ly2 = m_layerInfo[(int)LayerID.cg];
        ly2.m_root = GameObject.Find("LayerCG");
        m_layerInfo[(int)LayerID.cg] = ly2;



        LayerInfo ly3 = m_layerInfo[(int)LayerID.level2];
        ly3.m_root = GameObject.Find("LayerLevel2");
        m_layerInfo[(int)LayerID.level2] = ly3;

        LayerInfo ly4 = m_layerInfo[(int)LayerID.main];
        ly4.m_root = GameObject.Find("LayerMain");
        m_layerInfo[(int)LayerID.main] = ly4;

        LayerInfo ly5 = m_layerInfo[(int)LayerID.npccomm];
        ly5.m_root = GameObject.Find("LayerNPCComm");
        m_layerInfo[(int)LayerID.npccomm] = ly5;

        LayerInfo ly51 = m_layerInfo[(int)LayerID.npcDialogue];
        ly51.m_root = GameObject.Find("LayerNPCDialogue");
        m_layerInfo[(int)LayerID.npcDialogue] = ly51;

        LayerInfo ly6 = m_layerInfo[(int)LayerID.FuncOpen];
        ly6.m_root = GameObject.Find("LayerFuncOpen");
        m_layerInfo[(int)LayerID.FuncOpen] = ly6;

        LayerInfo ly7 = m_layerInfo[(int)LayerID.Highest];
        ly7.m_root = GameObject.Find("LayerHighest");
        m_layerInfo[(int)LayerID.Highest] = ly7;

        LayerInfo ly8 = m_layerInfo[(int)LayerID.LayerNoviceBoot];
        ly8.m_root = GameObject.Find("LayerNoviceBoot");
        m_layerInfo[(int)LayerID.LayerNoviceBoot] = ly8;

        LayerInfo ly9 = m_layerInfo[(int)LayerID.LayerReconection];
        ly9.m_root = GameObject.Find("LayerReconection");
        m_layerInfo[(int)LayerID.LayerReconection] = ly9;
    }

    #endregion
    #region 界面管理
    #region windowlevel1窗口销毁管理

    public Stack<UIWindow> m_recordLastlevel2Window = new Stack<UIWindow>();

    /// <summary>
    /// Walks backwards, so if a window's Destroy removes it from m_UIList, the entries not yet
    /// visited keep their indices.
    /// </summary>
    public void DestroyManagerUI()
    {
        for(int i = m_UIList.Count - 1; i >=0;i--)
        {
            m_UIList[i].Destroy(true, true);
        }
    }

    /// <summary>
    /// Removes the window from all three tracking lists; a window absent from a list is ignored
    /// there.
    /// </summary>
    public void RemoveUIFromList(UIWindow win)
    {
        if(m_UIList.Contains(win))
        {
            m_UIList.Remove(win);

        }

        if(m_managerLevel2Window.Contains(win))
        {
            m_managerLevel2Window.Remove(win);
        }

        if (m_funcOpenNeedDestroyWindow.Contains(win))
        {
            m_funcOpenNeedDestroyWindow.Remove(win);
        }
    }

    #endregion

    #region 窗口单例

    //这个方法查找已经存在的窗口,找不到则加载
    public T GetUI<T>() where T : UIWindow, new()
    {
        // On the first call the window is loaded from the default prefab path and added to
        // m_UIList, so later calls return that same instance.
        T win = GetUIWithoutLoad<T>();
        if (win == null)
        {
            return LoadUI<T>();
        }
        return win;
    }


    /// <summary>
    /// Returns the first match in load order. Because the test uses `as`, a window of a subclass of
    /// T also matches.
    /// </summary>
    public T GetUIWithoutLoad<T>() where T : UIWindow, new()
    {
        //遍历list找到该UI
        for (int i = 0; i < m_UIList.Count; i++)
        {
            T t = m_UIList[i] as T;
            if (t != null)
            {
                return t;
            }
        }

        return null;
    }

    #endregion

    #region 隐藏其他非此窗口

    //窗口层级资源管理器
    //只做销毁操作。Level2弹窗里如果有子窗口将不会销毁，需要该窗口在close时关闭子窗口
    //保存到ActiveWindowList或者ManagerMethodList等是为了在某些时候重新删除、注册，不需更改关闭父窗口的方法
    public List<UIWindow> m_managerLevel2Window = new List<UIWindow>();
    /// <summary>
    /// Windows on level2 or npccomm recorded by RecordFuncOpenNeedDestroyWindow;
    /// FuncOpenDestroyWindow and CloseWindowRecord destroy them.
    /// </summary>
    public List<UIWindow> m_funcOpenNeedDestroyWindow = new List<UIWindow>();
    /// <summary>
    /// Applies only to level2 windows. Every other registered level2 window whose root is active is
    /// destroyed with Destroy(false, true), and then curWin is registered once.
    /// </summary>
    public void HideOtherLevel2Window(UIWindow curWin)
    {
        if (curWin.WindowLayer != LayerID.level2)
        {
            return;
        }

        //遍历窗口层级管理器，关闭窗口
        int len = m_managerLevel2Window.Count;
        for (int i = 0; i < len; ++i)
        {
            // If the list shrank during a Destroy, the scan restarts from index 0 with the new
            // length. For example, with [A, B, C], removing A during its Destroy makes i = 1 see
            // len 3 > 2, so the scan goes back and checks B at index 0.
            if (len > m_managerLevel2Window.Count)
            {
                len = m_managerLevel2Window.Count;
                if (len <= 0)
                {
                   return;
                }
                i = 0;
            }
            UIWindow otherWin = m_managerLevel2Window[i];
            if (otherWin != curWin && otherWin.WindowRoot != null && otherWin.WindowRoot.activeSelf)
            {
                otherWin.Destroy(false, true);
            }
        }

        if(!m_managerLevel2Window.Contains(curWin))
        {
            m_managerLevel2Window.Add(curWin);
        }
    }

    /// <summary>
    /// Only level2 and npccomm windows are recorded, each at most once.
    /// </summary>
    public void RecordFuncOpenNeedDestroyWindow(UIWindow curWin)
    {
        if (curWin.WindowLayer != LayerID.level2 && curWin.WindowLayer != LayerID.npccomm)
        {
            return;
        }
        if (!m_funcOpenNeedDestroyWindow.Contains(curWin))
        {
            m_funcOpenNeedDestroyWindow.Add(curWin);
        }
    }

    /// <summary>
    /// Destroys every recorded window whose root is active, using the same restart-on-shrink scan
    /// as HideOtherLevel2Window; the list itself is not cleared here.
    /// </summary>
    public void FuncOpenDestroyWindow()
    {
        //遍历窗口层级管理器，关闭窗口
        int len = m_funcOpenNeedDestroyWindow.Count;
        for (int i = 0; i < len; ++i)
        {
            if (len > m_funcOpenNeedDestroyWindow.Count)
            {
                len = m_funcOpenNeedDestroyWindow.Count;
                if (len <= 0)
                {
                    return;
                }
                i = 0;
            }
            UIWindow otherWin = m_funcOpenNeedDestroyWindow[i];
            if (otherWin.WindowRoot != null && otherWin.WindowRoot.activeSelf)
            {
                otherWin.Destroy(true, true);
            }
        }
    }
    #endregion

    #region //飘字管理

    /// <summary>
    /// Static, so the settings are shared by all instances. It maps a tip type to whether that tip
    /// is shown.
    /// </summary>
    static Dictionary<UIMessage.ENNoNeedShowTipType, bool> m_noNeedShowDict = new Dictionary<UIMessage.ENNoNeedShowTipType, bool>();


    /// <summary>
    /// Overwrites the setting when the type is already present.
    /// </summary>
    public void AddTipType(UIMessage.ENNoNeedShowTipType type, bool isShow)
    {
        if (m_noNeedShowDict.ContainsKey(type))
        {
            m_noNeedShowDict[type] = isShow;
        }
        else
        {

            m_noNeedShowDict.Add(type, isShow);
        }
    }

    /// <summary>
    /// A type with no setting counts as shown.
    /// </summary>
    public bool JudgeIsShowUIMessage(UIMessage.ENNoNeedShowTipType type)
    {
        if (m_noNeedShowDict.ContainsKey(type))
        {
            return m_noNeedShowDict[type];
        }
        return true;
    }

    public void ClearTipDict()
    {
        m_noNeedShowDict.Clear();
    }
    #endregion

    #region //关闭窗口记录//

    /// <summary>
    /// One record for the close/reopen chain. The class name is resolved with Type.GetType, and
    /// when m_isHaveParam is true, m_openWindowParam holds the arguments passed to OpenWindow.
    /// </summary>
    private struct WindowData
    {
        public string m_className;
        public bool m_isHaveParam;
        public object[] m_openWindowParam;
    }

    /// <summary>
    /// Methods looked up by these names are invoked with a null target, so they must be public
    /// static; Type.GetType must also be able to resolve the recorded class names.
    /// </summary>
    public string m_closeWindowMethod = "CloseWindow";
    public string m_openWindowMethod = "OpenWindow";

    public bool JudgeIsHaveWindowRecord(string className)
    {
        for(int i = 0;i < m_windowDataList.Count;i++)
        {
            if(className.CompareTo(m_windowDataList[i].m_className) == 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Replaces the parameters of an existing record. If the class was never recorded with
    /// RecordWindow, the call does nothing.
    /// </summary>
    public void RegistOpenWindowNeedParam(string className,params object[] param)
    {
        for (int i = 0; i < m_windowDataList.Count; i++)
        {
            if (className.CompareTo(m_windowDataList[i].m_className) == 0)
            {
                 WindowData curWd = new WindowData();
                curWd.m_className = className;
                curWd.m_isHaveParam = true;
                curWd.m_openWindowParam = param;
                m_windowDataList[i] = curWd;
                return;
            }
        }
    }

    /// <summary>
    /// When exactly one record exists, its CloseWindow is called and the record is removed,
    /// whatever className was passed. Otherwise records matching className are removed, and the
    /// record now last is reopened through OpenWindow with its stored arguments. For example, [A,
    /// B, C] with C removed leaves [A, B] and calls B.OpenWindow.
    /// </summary>
    public void RemoveRecordWindow(string className)
    {
        if(m_windowDataList.Count == 1)
        {
            int index = m_windowDataList.Count - 1;
            Type type = Type.GetType(m_windowDataList[index].m_className);
            MethodInfo closeMethod = type.GetMethod(m_closeWindowMethod);

            if (closeMethod != null)
            {
                Debug.LogFormat(m_windowDataList[index].m_className + "关闭次数");
                closeMethod.Invoke(null, null);
            }
            m_windowDataList.RemoveAt(index);
            return;
        }
        //删除记录
        for(int i = 0;i < m_windowDataList.Count; i++)
        {
            if(className.CompareTo(m_windowDataList[i].m_className) == 0)
            {
                m_windowDataList.RemoveAt(i);
            }
        }

        //得到当前需要打开的窗口  调用打开函数
        int shouldIndex = m_windowDataList.Count - 1;
        if (shouldIndex >= 0)
        {
            Type type = Type.GetType(m_windowDataList[shouldIndex].m_className);
            MethodInfo openMethod = type.GetMethod(m_openWindowMethod);

            if (openMethod != null)
            {
                if(m_windowDataList[shouldIndex].m_isHaveParam)
                {
                    openMethod.Invoke(null, m_windowDataList[shouldIndex].m_openWindowParam);
                }
                else
                {
                    openMethod.Invoke(null, null);
                }
            }
        }
    }

    //记录窗口的关闭 循环调用
    private List<WindowData> m_windowDataList = new List<WindowData>();
    /// <summary>
    /// Records only types that have an OpenWindow method. If the class is already recorded, the one
    /// entry right after it is removed and nothing is added, so [A, B, C] followed by
    /// RecordWindow(A) gives [A, C]. A new class is appended at the end.
    /// </summary>
    public void RecordWindow(string className)
    {
        WindowData curWindowData = new WindowData();
        curWindowData.m_className = className;
        Type type = Type.GetType(curWindowData.m_className);
        MethodInfo closeMethod = type.GetMethod(m_openWindowMethod);
        if (closeMethod == null)
        {
            return;
        }

        //查询是否存在 存在则移除下一个
        for(int i = 0;i < m_windowDataList.Count;i++)
        {
            if(className.CompareTo(m_windowDataList[i].m_className) == 0)
            {
                if (i + 1 < m_windowDataList.Count)
                {
                    m_windowDataList.RemoveAt(i + 1);
                }
                return;
            }
        }

        m_windowDataList.Add(curWindowData);
    }

    /// <summary>
    /// First destroys recorded function-open windows that sit on npccomm and have a root, then
    /// calls CloseWindow on the type of the last record. The record itself is not removed here. It
    /// returns false only when there are no records, and true even when the type lacks CloseWindow.
    /// </summary>
    public bool CloseWindowRecord()
    {
        int length = m_funcOpenNeedDestroyWindow.Count;
        Debug.LogFormat(" length "+ length);
        if (length> 0)
        {
            for(int i = 0;i < length;)
            {
                UIWindow closeWin = m_funcOpenNeedDestroyWindow[i];
                Debug.LogFormat("功能函数" + closeWin);
                if (closeWin.WindowRoot != null && closeWin.WindowLayer == UIManager.LayerID.npccomm)
                {
                    closeWin.Destroy(true, true);
                    Debug.LogFormat("长度"+m_funcOpenNeedDestroyWindow.Count + "　　　下标" + i);
                    // Guards RemoveAt in case Destroy already shrank the list below i.
                    if (m_funcOpenNeedDestroyWindow.Count > 0 && i < m_funcOpenNeedDestroyWindow.Count)
                    {
                        m_funcOpenNeedDestroyWindow.RemoveAt(i);
                    }

                    // After a removal the next window has moved into slot i, so i-- followed by
                    // i++ keeps the index in place. length is read again because Destroy can
                    // change the list.
                    i--;
                }

                i++;
                length = m_funcOpenNeedDestroyWindow.Count;
                if(length <= 0)
                {
                    break;
                }
            }
        }

        int index = m_windowDataList.Count-1;

        if (index < 0)
        {
            return false;
        }

        string curClassName = m_windowDataList[index].m_className;
        Type type = Type.GetType(curClassName);
        MethodInfo closeMethod = type.GetMethod(m_closeWindowMethod);
        if (closeMethod !=null)
        {
            Debug.LogFormat(curClassName + "关闭次数" );
            closeMethod.Invoke(null, null);
            for(int i =0;i < m_windowDataList.Count;i++)
            {
                Debug.LogFormat("剩余界面" + m_windowDataList[i].m_className);
            }
        }

        return true;
    }
    #endregion

    #endregion
    #endregion
}
