/*
 * Forwards the Java SDK's init-complete callback into a C# delegate. The adapter implements the
 * named Java interface and calls OnInited, which invokes _OnInited when it has been set.
 */
using UnityEngine;

public class InitCallbackImpl
{
	public System.Action<bool> _OnInited = null;
	public void OnInited(bool param)
	{
		if (_OnInited != null) {
			_OnInited (param);
		}
	}
}

public class InitCallbackAdapter : AndroidJavaProxy
{
	private InitCallbackImpl _proxy;
	public InitCallbackAdapter(InitCallbackImpl proxy):base("com.nuts.play.callback.NutsInitCallbak")
	{
		
		_proxy = proxy;
	}
	//Init is called
	public void initComplete(bool isSuccess)
	{
		//Call the delegate in generic.
		if (_proxy != null) {
			_proxy.OnInited(isSuccess);
		}
	}
}
