/*
 * Routes Java SDK results into C# delegates. Java calls onSuccess, onCancel or onFail on an
 * adapter that implements the Java interface named in its constructor. The adapter pulls the
 * relevant string out of the result Bundle and calls the matching method on a NutsSDKCallbackBase,
 * which invokes whichever delegate is set. The general adapter reads the user ticket, while the
 * pay adapter reads a transaction id.
 */
using UnityEngine;
using System;


public abstract class NutsSDKCallbackBase
{
	/// <summary>
	/// Each delegate is optional; an unset one turns the matching call into a no-op.
	/// </summary>
	public Action<string> _OnSuccess = null; 
	public Action _OnCancel  = null;
	public Action<string> _OnFail = null;

	public virtual void OnSuccess(string ticket)
	{
		if (_OnSuccess != null) {
			
			_OnSuccess(ticket);
		}
	}
	public virtual void OnFail(string err)
	{
		if (_OnFail != null) {
			_OnFail(err);
		}
	}
	public virtual void OnCancel()
	{
		if (_OnCancel != null) {
			_OnCancel();
		}
	}
}

/// <summary>
/// Nuts SDK callback impl.
/// </summary>
public class NutsSDKCallbackImpl:NutsSDKCallbackBase
{
	public override void OnSuccess(string ticket)
	{
		base.OnSuccess(ticket);
		Debug.Log ("callback success called" );
	}

	public override void OnCancel()
	{
		base.OnCancel();
		Debug.Log ("callback cancel called");
	}

	public override void OnFail(string err)
	{
		base.OnFail(err);
		Debug.Log ("callback failed called" );
	}
}


/// <summary>
/// Nuts SDK callback adapter.
/// </summary>
public class NutsSDKCallbackAdapterBase : AndroidJavaProxy {
	protected NutsSDKCallbackBase _proxy = null;
	public NutsSDKCallbackAdapterBase(NutsSDKCallbackBase proxy, string baseName):base(baseName)
	{
		_proxy = proxy;
	}

	/// <summary>
	/// Nutss the SDK pay success.
	/// </summary>
	public virtual void onSuccess(AndroidJavaObject bundle)
	{
		// The Bundle key is itself read from a Java constant; an empty ticket means OnSuccess is
		// not called at all, and no other callback runs in its place.
		string ticket = AndroidNutsSDKUtils.GetStringFromAndroidBundle("NUTS_USER_TICKET", bundle, "getString");
		if (!string.IsNullOrEmpty (ticket)) {
			
			_proxy.OnSuccess(ticket);
		}
	}

	/// <summary>
	/// Nutss the SDK pay cancel.
	/// </summary>
	public virtual void onCancel()
	{
		_proxy.OnCancel();
	}

	/// <summary>
	/// Nutss the SDK pay fail.
	/// </summary>
	public virtual void onFail(string msg)
	{
		_proxy.OnFail(msg);
	}
};

public class NutsSDKCallbackAdapter: NutsSDKCallbackAdapterBase
{
	public NutsSDKCallbackAdapter(NutsSDKCallbackBase proxy):base(proxy, "com.nuts.play.callback.NutsSDKCallback")
	{
	}
}

public class NutsSDKPayCallbackAdapter : NutsSDKCallbackAdapterBase
{
	public NutsSDKPayCallbackAdapter(NutsSDKCallbackBase proxy):base(proxy, "com.nuts.play.callback.NutsPayCallback")
	{
	}
	public override void onSuccess (AndroidJavaObject bundle)
	{
		// The transaction id is passed on even when it is null or empty, unlike the ticket in the
		// base adapter.
		string transactionid = AndroidNutsSDKUtils.GetStringFromAndroidBundle ("PAY_TRANSACTIONID", bundle, "getString");
		_proxy.OnSuccess (transactionid);
	}

}
