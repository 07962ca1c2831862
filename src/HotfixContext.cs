/*
 * A Unity component that owns the ILRuntime domain. Awake publishes the instance as the shared
 * context. Start creates the domain, loads the hot-fix assembly and registers delegate types and
 * the UIWindow adapter. It then marks the domain ready and runs the script's startup entry point.
 * Other code reaches hot-fix classes through the static and member call helpers, which prefix bare
 * class names with the hot-fix namespace.
 */
using System.Text;
using ILRuntime.Runtime.Enviorment;
using UnityEngine;

public class HotfixContext : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set by Awake, so it refers to whichever HotfixContext woke most recently.
    /// </summary>
    static HotfixContext _context = null;
    const string NamespacePrefix = "HotFix_Project.";
    private AppDomain _hotfixDomain;
    /// <summary>
    /// Stays false until OnHotFixLoaded runs, so GetHotFixAppDomain refuses to hand out the domain
    /// while loading is in progress.
    /// </summary>
    bool _isHotFixReady = false;

    /// <summary>
    /// The first call adds the context to MainGame (its Awake sets the shared instance); the domain is
    /// loaded in its Start.
    /// </summary>
    public static HotfixContext GetSharedContext()
    {
        if (_context == null)
        {
            Debug.LogError("the shared hotfix context is not ready");
            GameObject.Find("MainGame").AddComponent<HotfixContext>();
        }

        return _context;
    }

    private void Awake()
    {
        _context = this;
    }

    private void Start()
    {
        _hotfixDomain = new AppDomain();
        var provider = new SimpleHotFixDLLImporter(this);
        // The assembly must be loaded and the delegates registered before OnHotFixLoaded, because
        // that method runs hot-fix code immediately.
        provider.LoadHotFixAssembly(_hotfixDomain);
        InitializeILRuntime();

        OnHotFixLoaded();
    }

    public AppDomain GetHotFixAppDomain()
    {
        if (_hotfixDomain == null || !_isHotFixReady)
        {
            Debug.LogError("hot fix domain hasn't been initialized");
            return null;
        }

        return _hotfixDomain;
    }

    #region Initialize
    void InitializeILRuntime()
    {
        RegisterFunctionDelegate();
        RegisterCrossBindingAdapter();
    }

    void OnHotFixLoaded(params object[] args)
    {
        // The flag is raised before HotfixStartup runs, so script code called during startup can
        // already get the domain through GetHotFixAppDomain.
        _isHotFixReady = true;
        // Resolves to HotFix_Project.AppMain through GetFullClassName and calls its static
        // HotfixStartup with no arguments.
        CallHotfixStaticFunction<object>("AppMain", "HotfixStartup");
        CreateDBGSession();
    }
    #endregion
    #region Register
    /// <summary>
    /// register function delegates for normal usage.
    /// which shares the same domain with the common usage and the cross adapter's.
    /// </summary>
    void RegisterFunctionDelegate()
    {
        // Script delegates cross into CLR code as Action or Func shapes, and each shape used is
        // registered here. Each convertor below wraps one such shape in the CLR delegate type that
        // engine code expects.
        _hotfixDomain.DelegateManager.RegisterFunctionDelegate<string, bool>();
        _hotfixDomain.DelegateManager.RegisterMethodDelegate<int, int, IPropertyObject, object>();
        _hotfixDomain.DelegateManager.RegisterMethodDelegate<UI_Item>();
        _hotfixDomain.DelegateManager.RegisterDelegateConvertor<EventDelegate.Callback>((act) =>
        {
            return new EventDelegate.Callback(() =>
            {
                ((System.Action)act)();
            });
        });

        // Relies on the Action<UI_Item> shape registered above; the convertor casts the script
        // delegate to that type and forwards the sender.
        _hotfixDomain.DelegateManager.RegisterDelegateConvertor<UI_Item.OnClickCallbacked>((act) =>
        {
            return new UI_Item.OnClickCallbacked((sender) =>
            {
                ((System.Action<UI_Item>)act)(sender);
            });
        });

        _hotfixDomain.DelegateManager.RegisterDelegateConvertor<PropertyNotifyManager.OnPropertyChanged>((act) =>
        {
            return new PropertyNotifyManager.OnPropertyChanged((objectID, eventType, obj, eventObj) =>
            {
                ((System.Action<int, int, IPropertyObject, object>)act)(objectID, eventType, obj, eventObj);
            });
        });

        _hotfixDomain.DelegateManager.RegisterMethodDelegate<object, System.EventArgs>();
        // Needs the Action<object, EventArgs> registration on the line before.
        _hotfixDomain.DelegateManager.RegisterDelegateConvertor<System.EventHandler<System.EventArgs>>((act) =>
        {
            return new System.EventHandler<System.EventArgs>((sender, e) =>
            {
                ((System.Action<object, System.EventArgs>)act)(sender, e);
            });
        });
    }

    void CreateDBGSession()
    {

    }

    void RegisterCrossBindingAdapter()
    {
        // Lets hot-fix classes derive from UIWindow; the domain builds a UIWindowAdapter for each
        // such instance.
        _hotfixDomain.RegisterCrossBindingAdaptor(new UIWindowInheritanceAdapter());
    }
    #endregion

    #region Interact/Access
    bool IsClassNameContainsNamespace(string classname)
    {
        return classname.StartsWith(NamespacePrefix);
    }

    /// <summary>
    /// A name that already starts with the namespace prefix passes through unchanged; otherwise
    /// "LoginWindow" becomes "HotFix_Project.LoginWindow".
    /// </summary>
    string GetFullClassName(string classname)
    {
        if(IsClassNameContainsNamespace(classname))
        {
            return classname;
        }

        return ComplementClassName(classname);
    }

    /// <summary>
    /// complement the class name with the hot fix namespace
    /// </summary>
    /// <param name="classname"></param>
    /// <returns></returns>
    string ComplementClassName(string classname)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(NamespacePrefix);
        builder.Append(classname);

        return builder.ToString();
    }

    T CallHotFixFunction_Internal<T>(string className, string methodName, object entity, params object[] args)
    {
        var fullClassName = GetFullClassName(className);
        // A null entity makes the call static; the result is cast straight to T, so a mismatched
        // return type throws InvalidCastException.
        return (T)_hotfixDomain.Invoke(fullClassName, methodName, entity, args);
    }

    /// <summary>
    /// access the hot fix class.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="className"></param>
    /// <param name="methodName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public T CallHotfixStaticFunction<T>(string className, string methodName, params object[] args)
    {
        return CallHotFixFunction_Internal<T>(className, methodName, null, args);
    }

    /// <summary>
    /// access the instance of the hot fix class
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="className"></param>
    /// <param name="methodName"></param>
    /// <param name="entity"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public T CallHotfixMemberFunction<T>(string className, string methodName, object entity, params object[] args)
    {
        return CallHotFixFunction_Internal<T>(className, methodName, entity, args);
    }

    public UIWindow InstantiateWindow(string classname)
    {
        // Instantiates the named hot-fix class with no constructor arguments and returns it typed
        // as UIWindow.
        return _hotfixDomain.Instantiate<UIWindow>(GetFullClassName(classname), null);
    }

    public UIWindow LoadWindow(string classname)
    {
        return CallHotfixStaticFunction<UIWindow>(classname, "LoadSelf", null);
    }
    #endregion
}
