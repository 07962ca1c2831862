/*
 * Lets hot-fix script classes inherit from UIWindow. For each script instance, the domain asks
 * UIWindowInheritanceAdapter for a CLR object and gets a UIWindowAdapter. Its lifecycle overrides
 * forward each call to the script method of the same name through a VirtualMethodHooker. They fall
 * back to the UIWindow base method when the script type lacks that method or the call is
 * re-entering itself.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

public class UIWindowInheritanceAdapter : CrossBindingAdaptor
{
    public override System.Type BaseCLRType
    {
        get
        {
            return typeof(UIWindow);
        }
    }

    public override System.Type AdaptorType
    {
        get
        {
            return typeof(UIWindowAdapter);
        }
    }

    public override object CreateCLRInstance(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILRuntime.Runtime.Intepreter.ILTypeInstance instance)
    {
        return new UIWindowAdapter(appdomain, instance);
    }
}

public class UIWindowAdapter : UIWindow, CrossBindingAdaptorType
{
    ILTypeInstance instance;
    AppDomain appdomain;

    object[] param1 = new object[1]{ null };

    /// <summary>
    /// There is one hooker per overridden method, and each caches its own method lookup for this
    /// adapter instance.
    /// </summary>
    VirtualMethodHooker OnInitAdapter = new VirtualMethodHooker("OnInit");
    VirtualMethodHooker AttachEventAdapter = new VirtualMethodHooker("AttachEvent");
    VirtualMethodHooker OnShowWindowAdapter = new VirtualMethodHooker("OnShowWindow");
    VirtualMethodHooker OnHideWindowAdapter = new VirtualMethodHooker("OnHideWindow");
    VirtualMethodHooker OnLeaveAdapter = new VirtualMethodHooker("OnLeave");
    VirtualMethodHooker OnDestroyAdapter = new VirtualMethodHooker("OnDestroy");

    public UIWindowAdapter()
    {
    }

    /// <summary>
    /// Called through CreateCLRInstance with the domain and the script object that this adapter
    /// stands in for.
    /// </summary>
    public UIWindowAdapter(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
    {
        this.appdomain = appdomain;
        this.instance = instance;
    }

    public ILTypeInstance ILInstance { get { return instance; } }

    public override void OnInit()
    {
        object ret;
        if(!OnInitAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            base.OnInit();
        }
    }

    public override void AttachEvent()
    {
        object ret;
        if (!AttachEventAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            base.AttachEvent();
        }
    }

    public override void OnShowWindow()
    {
        object ret;
        if (!OnShowWindowAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            base.OnShowWindow();
        }
    }

    public override void OnHideWindow()
    {
        object ret;
        if (!OnHideWindowAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            base.OnHideWindow();
        }
    }

    public override bool OnLeave()
    {
        object ret;
        if (!OnLeaveAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            return base.OnLeave();
        }
        else
        {
            // The hooked OnLeave result is treated as a bool; a null result counts as false.
            return ret != null ? (bool)ret : false;
        }
    }

    public override void OnDestroy()
    {
        object ret;
        if (!OnDestroyAdapter.TryInvokeWithoutArgs(appdomain, instance, out ret))
        {
            base.OnDestroy();
        }
    }    

    public override string ToString()
    {
        // Looks for the script type's override of object.ToString. If there is none, or it is a
        // script method, ILTypeInstance.ToString is used; otherwise the type's full name is
        // returned.
        IMethod m = appdomain.ObjectType.GetMethod("ToString", 0, false);
        m = instance.Type.GetVirtualMethod(m);
        if (m == null || m is ILMethod)
        {
            return instance.ToString();
        }
        else
        {
            return instance.Type.FullName;
        }
    }   
}

class VirtualMethodHooker
{
    public string methodName;   //this is the indentity of the method
    public IMethod handler;     //this is the delegation (refers to the identity) of the object in ILruntime
    public bool isHandlerGot;   //is the delegation obtained from ILRuntime?
    public bool isHandlerInvoking;  //is the delegation reentried?

    public VirtualMethodHooker(string methodName)
    {
        this.methodName = methodName;
    }

    public bool TryInvokeWithoutArgs(AppDomain domain, ILTypeInstance instance, out object ret)
    {
        // The lambda defers the domain call until TryCallHandle_Internal has resolved handler,
        // because handler is only read when the lambda runs.
        var res = new System.Func<object>(() =>
        {
            return domain.Invoke(handler, instance, null);
        });

        return TryCallHandle_Internal(domain, instance, res, out ret);
    }

    public bool TryInvokeWithArgs(AppDomain domain, ILTypeInstance instance, out object ret, params object[] args)
    {
        var res = new System.Func<object>(() =>
        {
            return domain.Invoke(handler, instance, args);
        });

        return TryCallHandle_Internal(domain, instance, res, out ret);
    }

    private bool TryCallHandle_Internal(AppDomain domain, ILTypeInstance instance, System.Func<object> func, out object ret)
    {
        // The lookup by name on the script type happens once; a null result is cached too, so
        // later calls go straight to the fallback.
        if(!isHandlerGot)
        {
            handler = instance.Type.GetMethod(methodName);
            isHandlerGot = true;
        }

        // While the script method is running, a nested call on the same hooker returns false. A
        // script override that calls base therefore reaches the UIWindow method instead of
        // invoking itself again.
        if(handler != null && !isHandlerInvoking)
        {
            isHandlerInvoking = true;
            ret = func();
            isHandlerInvoking = false;
            return true;
        }

        ret = null;
        return false;
    }
}
