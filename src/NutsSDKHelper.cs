using System.Collections.Generic;

/// <summary>
/// The sign-in, payment and tracking calls of the Nuts SDK, made by SelfSDKInterface.
/// NutsSDKHelplerFactory picks the implementation (AndroidNutsSDKHelper on the device,
/// NullNutsSDKHelper elsewhere); results come back through the callback objects.
/// </summary>
public interface NutsSDKHelper
{
	void Init(string appID, string appKey, string language);
	void SetInitCallback(InitCallbackImpl proxy);
	void Login(NutsSDKCallbackBase proxy);
	void Logout(LogoutCallbackBase proxy);
	void SwitchAccount(NutsSDKCallbackBase proxy);
	void ShowUserCenter(NutsSDKCallbackBase proxy);
	void StartNutsPay(string serverID, string referenceID, string payType, string ext, NutsSDKCallbackBase proxy);
	void CreateRoleTracking(string serverID, string roleID, string roleName);
	void EventTracking(string eventType, Dictionary<string, object> eventValue);
	void Invite(NutsSDKCallbackBase proxy);
	void Share(NutsSDKCallbackBase proxy);
	void ClearRuntime();
}
