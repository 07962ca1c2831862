/*
 * Bridges the game to an Android Java SDK class through Unity's JNI wrappers. Init fetches the
 * running Unity activity and the SDK class and keeps both in fields. Each later call first checks
 * that both are set, then invokes a static Java method with the activity and, where a result comes
 * back, a proxy adapter that forwards the Java callback to the supplied C# object. ClearRuntime
 * disposes and clears the two fields, and after that each call only logs until Init runs again.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class AndroidNutsSDKHelper : NutsSDKHelper
{
	private static string sdkClassName = "com.nuts.play.support.NutsGameSDK";

	/// <summary>
	/// Set by Init and cleared by ClearRuntime; passed as the first argument to most Java calls.
	/// </summary>
	private AndroidJavaObject activity;
	private AndroidJavaClass sdk;

	#region NutsSDKHelper implementation

	//获得当前上下文
	private AndroidJavaObject GetCurrentAndroidContext()
	{
		// Unity's Android player class exposes the running activity as a static field named
		// currentActivity.
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

		if (up != null) {
			return up.GetStatic<AndroidJavaObject> ("currentActivity");
		} else {
			Debug.LogError ("Get unity player failed");
		}
		return null;
	}
	//获得SDK上下文
	private AndroidJavaClass GetSDKContext()
	{
		AndroidJavaClass jc = new AndroidJavaClass (sdkClassName);
		if (jc == null ) {
			Debug.LogError("get sdk context failed");
		}
		else Debug.Log ("get context success");
		return jc;
	}

	/// <summary>
	/// Gate for every SDK call: false until Init has filled both fields, and false again after
	/// ClearRuntime.
	/// </summary>
	private bool CheckAndroidRuntime()
	{
		if (activity != null && sdk != null) {
			return true;
		}
		Debug.Log ("there is something wrong in android runtime");
		return false;
	}

	//初始化Activity和SDK上下文
	public void Init (string appID, string appKey, string language)
	{
		activity = GetCurrentAndroidContext ();

		sdk = GetSDKContext ();

		// If either lookup came back null, the SDK is not initialized and the problem is only
		// logged.
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic ("SDKInitialize", activity, appID, appKey, language);
		}
	}
	//初始化SDK 回调
	public void SetInitCallback (InitCallbackImpl proxy)
	{
		if (CheckAndroidRuntime ()) {
			// The adapter forwards the Java init-complete callback to proxy.OnInited.
			sdk.CallStatic ("setNutsInitCallback", new InitCallbackAdapter (proxy));
		}
	}

	//创建SDKcallback 适配器
	private NutsSDKCallbackAdapter CreateNutsSDKCallBackAdapter(NutsSDKCallbackBase proxy)
	{
		return new NutsSDKCallbackAdapter (proxy);
	}
	//登陆SDK
	public void Login(NutsSDKCallbackBase proxy)
	{
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic ("startNutsLogin", activity, CreateNutsSDKCallBackAdapter(proxy));
		}
	}
	//ShowUserCenter
	public void ShowUserCenter(NutsSDKCallbackBase proxy)
	{
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic ("showUserCenter", activity, CreateNutsSDKCallBackAdapter(proxy));
		}
	}
	//SwitchAccount
	public void SwitchAccount(NutsSDKCallbackBase proxy)
	{
		// Switching accounts goes through the user center screen with the same callback object.
		ShowUserCenter (proxy);
	}

	//create SDk logout callback adapter
	private LogoutCallbackAdapter CreateLogoutCallbackAdapter(LogoutCallbackBase proxy)
	{
		return new LogoutCallbackAdapter (proxy);
	}

	public void Logout(LogoutCallbackBase proxy)
	{
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic("NutsLogOUt", activity, CreateLogoutCallbackAdapter(proxy));
		}
	}
	//Tracking
	public void CreateRoleTracking(string serverID, string roleID, string roleName)
	{
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic ("CreateRoleTracking", activity, serverID, roleID, roleName);
		}
	}

	public void EventTracking(string eventType, Dictionary<string, object> eventValue)
	{
		if (CheckAndroidRuntime ()) {
			sdk.CallStatic ("EventTracking", eventValue);
		}
	}

	//create SDK pay callback adapter
	public NutsSDKPayCallbackAdapter CreatePayCallbackAdapter(NutsSDKCallbackBase proxy)
	{
		return new NutsSDKPayCallbackAdapter (proxy);
	}

	public void StartNutsPay(string serverID, string referenceID, string payType, string ext, NutsSDKCallbackBase proxy)
	{
		if (CheckAndroidRuntime ()) {
			// Payment uses the pay adapter, whose success handler reads a transaction id instead
			// of a user ticket.
			sdk.CallStatic ("startNutsPay", activity, serverID, referenceID, payType, ext, CreatePayCallbackAdapter (proxy));
		} 
	}

	private AndroidJavaObject GetFacebookSupport(NutsSDKCallbackAdapter adapter)
	{
		if (CheckAndroidRuntime ()) {
			// Returns a Java object bound to the adapter, or null when the runtime is not ready.
			return sdk.CallStatic<AndroidJavaObject> ("getFacebookSupport", activity, adapter);
		}
		return null;
	}
	// Share
	public void Share (NutsSDKCallbackBase proxy)
	{
		//get adapter object
		using(AndroidJavaObject adapterObj = GetFacebookSupport(CreateNutsSDKCallBackAdapter(proxy)))
		{
			// A using block on a null object skips Dispose, so a failed lookup reaches this check
			// and only logs.
			if (adapterObj != null) {
				//Only this is different
				adapterObj.Call("FacebookShare");
			}
			else Debug.LogError ("get facebook support failed");
		}
	}

	// Invite
	public void Invite(NutsSDKCallbackBase proxy)
	{
		//get adapter object
		using(AndroidJavaObject adapterObj = GetFacebookSupport(CreateNutsSDKCallBackAdapter(proxy)))
		{
			if (adapterObj != null) {
			//Only this is different
				adapterObj.Call("FacebookInvite");
			}
			else Debug.LogError ("get facebook support failed");	
		}
	}
	/// <summary>
	/// Clears the runtime.
	/// </summary>
	public void ClearRuntime()
	{
		// Disposing releases the Java references, and nulling the fields makes CheckAndroidRuntime
		// fail afterwards.
		if (sdk != null) {
			sdk.Dispose ();
			sdk = null;
		}

		if (activity != null) {
			activity.Dispose ();
			activity = null;
		}
	}
	#endregion
}
