/*
 * Carries the Java logout result into C#. The proxy adapter implements the named Java callback
 * interface, and its onResult passes the flag to a LogoutCallbackBase, whose OnResult calls the
 * _OnResult delegate if one is set. The Impl subclass also writes a log line after the delegate.
 */
using UnityEngine;

/// <summary>
/// Logout callback base.
/// </summary>
public abstract class LogoutCallbackBase {
	public System.Action<bool> _OnResult = null;
	public virtual void OnResult(bool isSuccess)
	{
		if (_OnResult != null) {
			_OnResult (isSuccess);
		}
	}
}

public class LogoutCallbackAdapter : AndroidJavaProxy {
	private LogoutCallbackBase _proxy;
	public LogoutCallbackAdapter(LogoutCallbackBase proxy):base ("com.nuts.play.callback.LogOutCallback")
	{
		_proxy = proxy;
	}

	/// <summary>
	/// The method name must match the Java interface method, because the proxy dispatches calls by
	/// name.
	/// </summary>
	public void onResult(bool isSuccess)
	{
		if (_proxy != null) {
			_proxy.OnResult (isSuccess);
		}
	}
};

public class LogoutCallbackImpl:LogoutCallbackBase
{
	public override void OnResult(bool isSuccess)
	{
		//logout is success or not
		if (_OnResult != null) {
			_OnResult(isSuccess);
		}
		Debug.Log ("OnResult callback called");
	}
}
