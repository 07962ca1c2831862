using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every window. A window is a plain object made by UIManager.LoadUI: the constructor sets
/// WindowLayer, UIManager parents it to that layer's root, then LoadSync instantiates the prefab
/// and calls OnInit and AttachEvent before LoadUI returns, so a window is ready right after its
/// LoadSelf. A loaded window is visible; ShowWindow and HideWindow keep UIManager's layer counts.
/// Destroy undoes everything the window registered.
/// </summary>
public class UIWindow
{
    public UIWindow()
    {
    }

    public UIManager.LayerID WindowLayer { get; set; }

    /// <summary>
    /// The instantiated prefab; null before the load and after Destroy.
    /// </summary>
    public GameObject WindowRoot { get; set; }

    /// <summary>
    /// Destroy frees the textures of the window's ShowNetImages unless this is cleared.
    /// </summary>
    protected bool m_autoDestroyTexture = true;
    /// <summary>
    /// UIManager ticks a real-time window every frame instead of every 0.3 s.
    /// </summary>
    protected bool m_realtimeTick = false;

    /// <summary>
    /// Parent given before the load, used when the prefab is instantiated.
    /// </summary>
    Transform m_parent;
    /// <summary>
    /// Whether this window is counted as shown on its layer (SwitchLayerByShow called).
    /// </summary>
    bool m_isShow = false;

    List<KeyValuePair<int, PropertyNotifyManager.OnPropertyChanged>> m_propChangedNotifys = new List<KeyValuePair<int, PropertyNotifyManager.OnPropertyChanged>>();
    List<Coroutine> m_invokes = new List<Coroutine>();

    class DownCountLab
    {
        public UILabel m_label;
        public ulong m_endTime;
        public string m_endText;
    }
    List<DownCountLab> m_downCountLabs = new List<DownCountLab>();

    #region Lifecycle
    public virtual void OnInit()
    {
    }

    public virtual void AttachEvent()
    {
    }

    public virtual void OnDestroy()
    {
    }

    /// <summary>
    /// Ticked by UIManager while the window is visible; refreshes the countdown labels.
    /// </summary>
    public virtual void OnUpdate()
    {
        for (int i = m_downCountLabs.Count - 1; i >= 0; i--)
        {
            if (!RefreshDownCountLab(m_downCountLabs[i]))
            {
                m_downCountLabs.RemoveAt(i);
            }
        }
    }

    public virtual void OnShowWindow()
    {
    }

    public virtual void OnHideWindow()
    {
    }

    public virtual bool OnLeave()
    {
        return false;
    }

    public virtual bool IsRealTimeTick()
    {
        return m_realtimeTick;
    }
    #endregion

    #region Load
    /// <summary>
    /// Returns false when the prefab is not found, so that UIManager tries LoadAsync.
    /// </summary>
    public bool LoadSync(string path)
    {
        UnityEngine.Object res = ResourceManager.Instance.LoadResourceSync(path, false);
        if (res == null)
        {
            return false;
        }
        OnLoaded(res);
        return true;
    }

    public void LoadAsync(string path)
    {
        MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(path, null, delegate(UnityEngine.Object res)
        {
            if (res == null)
            {
                Debug.LogError("UIWindow load failed: " + path);
                return;
            }
            OnLoaded(res);
        }));
    }

    void OnLoaded(UnityEngine.Object res)
    {
        WindowRoot = UnityEngine.Object.Instantiate(res) as GameObject;
        Transform trans = WindowRoot.transform;
        if (m_parent != null)
        {
            trans.SetParent(m_parent, false);
        }
        trans.localPosition = Vector3.zero;
        trans.localScale = Vector3.one;
        trans.localRotation = Quaternion.identity;

        OnInit();
        AttachEvent();
    }

    public void SetParent(GameObject parent)
    {
        SetParent(parent.transform);
    }

    /// <summary>
    /// Before the load the parent is kept for it; after it the root is moved at once, keeping its
    /// local position and scale.
    /// </summary>
    public void SetParent(Transform parent)
    {
        m_parent = parent;
        if (WindowRoot != null)
        {
            WindowRoot.transform.SetParent(parent, false);
        }
    }

    public Vector3 LocalScale
    {
        get { return WindowRoot.transform.localScale; }
        set { WindowRoot.transform.localScale = value; }
    }

    public Vector3 LocalPosition
    {
        get { return WindowRoot.transform.localPosition; }
        set { WindowRoot.transform.localPosition = value; }
    }

    public void SetLocalPosition(Vector3 pos)
    {
        LocalPosition = pos;
    }

    public void SetLocalScale(Vector3 scale)
    {
        LocalScale = scale;
    }
    #endregion

    #region Show & destroy
    /// <summary>
    /// The first show counts the window on its layer and, for a level2 window, destroys the other
    /// shown level2 windows; every show calls OnShowWindow.
    /// </summary>
    public virtual void ShowWindow()
    {
        if (WindowRoot == null)
        {
            return;
        }
        WindowRoot.SetActive(true);
        if (!m_isShow)
        {
            m_isShow = true;
            UIManager.Singleton.SwitchLayerByShow(this);
            UIManager.Singleton.HideOtherLevel2Window(this);
        }
        OnShowWindow();
    }

    public virtual void HideWindow()
    {
        if (WindowRoot == null)
        {
            return;
        }
        WindowRoot.SetActive(false);
        if (m_isShow)
        {
            m_isShow = false;
            UIManager.Singleton.SwitchLayerByHide(this);
        }
        OnHideWindow();
    }

    public bool IsVisiable()
    {
        return WindowRoot != null && WindowRoot.activeSelf;
    }

    /// <summary>
    /// Calls OnDestroy, removes the receivers of AddPropChangedNotify, stops the Invokes and
    /// countdowns, uncounts the window on its layer, destroys the root (at once when immediate,
    /// else at the end of the frame) and drops the window from UIManager.
    /// </summary>
    public void Destroy(bool immediate = false, bool destroyTexture = true)
    {
        OnDestroy();

        for (int i = 0; i < m_propChangedNotifys.Count; i++)
        {
            PropertyNotifyManager.Singleton.RemoveReceiver(m_propChangedNotifys[i].Key, m_propChangedNotifys[i].Value);
        }
        m_propChangedNotifys.Clear();

        for (int i = 0; i < m_invokes.Count; i++)
        {
            if (m_invokes[i] != null)
            {
                MainGame.Singleton.StopCoroutine(m_invokes[i]);
            }
        }
        m_invokes.Clear();

        CountDownClear();

        if (m_isShow)
        {
            m_isShow = false;
            UIManager.Singleton.SwitchLayerByHide(this);
        }

        if (WindowRoot != null)
        {
            if (destroyTexture && m_autoDestroyTexture)
            {
                ShowNetImage[] images = WindowRoot.GetComponentsInChildren<ShowNetImage>(true);
                for (int i = 0; i < images.Length; i++)
                {
                    images[i].DestroyTexture();
                }
            }
            if (immediate)
            {
                UnityEngine.Object.DestroyImmediate(WindowRoot);
            }
            else
            {
                UnityEngine.Object.Destroy(WindowRoot);
            }
            WindowRoot = null;
        }

        UIManager.Singleton.RemoveUIFromList(this);
    }
    #endregion

    #region Find
    /// <summary>
    /// Searches fromParent, or the window root, and all their descendants.
    /// </summary>
    public GameObject FindChild(string name, GameObject fromParent = null)
    {
        GameObject parent = fromParent != null ? fromParent : WindowRoot;
        Transform trans = FindChild(parent.transform, name);
        if (trans == null)
        {
            return null;
        }
        return trans.gameObject;
    }

    public T FindChildComponent<T>(string name, GameObject fromParent = null) where T : Component
    {
        GameObject go = FindChild(name, fromParent);
        if (go == null)
        {
            return null;
        }
        return go.GetComponent<T>();
    }

    /// <summary>
    /// path is relative to the window root, e.g. "AreaList/m_scrollView".
    /// </summary>
    public T FindChildComponentByPath<T>(string path) where T : Component
    {
        Transform trans = WindowRoot.transform.Find(path);
        if (trans == null)
        {
            return null;
        }
        return trans.GetComponent<T>();
    }

    /// <summary>
    /// Searches parent and all its descendants (UnityUtil.FindChild); a name found nowhere is
    /// last asked of parent.Find, which under a blank placeholder prefab makes the child.
    /// </summary>
    public static Transform FindChild(Transform parent, string name)
    {
        Transform trans = UnityUtil.FindChild(parent, name);
        if (trans == null)
        {
            trans = parent.Find(name);
        }
        return trans;
    }
    #endregion

    #region Mouse events
    /// <summary>
    /// Each helper replaces the object's handler, so attaching again on a refresh does not stack.
    /// </summary>
    public void AddChildMouseClickEvent(string name, EventHandler<EventArgs> handler)
    {
        AddMouseClickEvent(FindChild(name), handler);
    }

    public void AddChildMouseClickEvent(string name, Action<GameObject> handler)
    {
        AddChildMouseClickEvent(name, delegate(object sender, EventArgs e)
        {
            handler((GameObject)sender);
        });
    }

    public static void AddMouseClickEvent(GameObject go, EventHandler<EventArgs> handler)
    {
        GetOrAddComponent<UIMouseClick>(go).MouseEvent = handler;
    }

    public void AddChildMouseDragEvent(string name, EventHandlerSelf<EventArgs> handler)
    {
        AddMouseDragEvent(FindChild(name), handler);
    }

    public static void AddMouseDragEvent(GameObject go, EventHandlerSelf<EventArgs> handler)
    {
        UIMouseDrag drag = GetOrAddComponent<UIMouseDrag>(go);
        drag.m_isDrag = true;
        drag.MouseEventSelf = handler;
    }

    public void AddMousePressAndUpEvent(string name, EventHandlerTwoParam<EventArgs> handler)
    {
        GetOrAddComponent<UIMouseClick>(FindChild(name)).MouseEventTwoParam = handler;
    }

    static T GetOrAddComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }
    #endregion

    #region Notifications, Invoke, countdowns
    /// <summary>
    /// Registers with PropertyNotifyManager until Destroy.
    /// </summary>
    public void AddPropChangedNotify(int objectID, PropertyNotifyManager.OnPropertyChanged handler)
    {
        PropertyNotifyManager.Singleton.RegisterReceiver(objectID, handler);
        m_propChangedNotifys.Add(new KeyValuePair<int, PropertyNotifyManager.OnPropertyChanged>(objectID, handler));
    }

    /// <summary>
    /// Runs action after delaySeconds on MainGame; Destroy stops it.
    /// </summary>
    public Coroutine Invoke(Action action, float delaySeconds)
    {
        Coroutine co = MainGame.Singleton.StartCoroutine(InvokeDelay(action, delaySeconds));
        m_invokes.Add(co);
        return co;
    }

    IEnumerator InvokeDelay(Action action, float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }

    /// <summary>
    /// Shows the time left until endTime (server time) on lab, then endText once it has passed.
    /// </summary>
    public void AddDownCountLab(UILabel lab, ulong endTime, string endText)
    {
        DownCountLab d = new DownCountLab();
        d.m_label = lab;
        d.m_endTime = endTime;
        d.m_endText = endText;
        if (RefreshDownCountLab(d))
        {
            m_downCountLabs.Add(d);
        }
    }

    public void CountDownClear()
    {
        m_downCountLabs.Clear();
    }

    bool RefreshDownCountLab(DownCountLab d)
    {
        if (d.m_label == null)
        {
            return false;
        }
        string str = PropStatic.GetDiffTimeStr(d.m_endTime);
        if (string.IsNullOrEmpty(str))
        {
            d.m_label.text = d.m_endText;
            return false;
        }
        d.m_label.text = str;
        return true;
    }

    /// <summary>
    /// Wraps text in an NGUI colour tag, e.g. "[00ff00FF]" + text + "[-]".
    /// </summary>
    public static string NGUI_FormatColorString(string color, string text)
    {
        return color + text + LangTable.E;
    }
    #endregion

    #region Static helpers
    /// <summary>
    /// Clones seed (a hidden template) under parent with scale one and shows the clone;
    /// worldPositionStays as in Transform.SetParent.
    /// </summary>
    public static GameObject InstantiateSeed(GameObject seed, Transform parent, bool worldPositionStays = false)
    {
        GameObject go = UnityEngine.Object.Instantiate(seed) as GameObject;
        go.transform.SetParent(parent, worldPositionStays);
        go.transform.localScale = Vector3.one;
        go.SetActive(true);
        return go;
    }

    public static T Instantiate<T>(T original) where T : UnityEngine.Object
    {
        return UnityEngine.Object.Instantiate(original);
    }

    public static void Destroy(UnityEngine.Object obj)
    {
        UnityEngine.Object.Destroy(obj);
    }
    #endregion
}
