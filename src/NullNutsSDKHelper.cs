/*
 * Stands in for the Android SDK helper on other platforms. Init reports success at once, login and
 * account switch report success with a fixed ticket, and every other call does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class NullNutsSDKHelper : NutsSDKHelper
{
	#region NutsSDKHelper implementation

	public void Init (string appID, string appKey, string language)
	{

	}
	//初始化SDK 回调
	public void SetInitCallback (InitCallbackImpl proxy)
	{
		// The callback runs synchronously inside this call, before it returns.
		proxy.OnInited (true);
	}

	public void Login (NutsSDKCallbackBase proxy)
	{
		// The same fixed ticket string is returned for every login.
		proxy.OnSuccess("4030034");
	}

	public void Logout(LogoutCallbackBase proxy)
	{
	}

	public void SwitchAccount (NutsSDKCallbackBase proxy)
	{
		proxy.OnSuccess("4030034");
	}
	public void ShowUserCenter(NutsSDKCallbackBase proxy)
	{

	}

	public void StartNutsPay (string serverID, string referenceID, string payType, string ext, NutsSDKCallbackBase proxy)
	{
	}

	public void CreateRoleTracking (string serverID, string roleID, string roleName)
	{
		
	}

	public void EventTracking (string eventType, Dictionary<string, object> eventValue)
	{

	}

	//Invite
	public void Invite (NutsSDKCallbackBase proxy)
	{

	}

	//Share
	public void Share (NutsSDKCallbackBase proxy)
	{

	}
	public void ClearRuntime()
	{

	}
	#endregion
}
