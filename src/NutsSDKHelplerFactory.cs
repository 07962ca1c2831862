using UnityEngine;

public class NutsSDKHelplerFactory {

	#region NutsSDKHelperFactory implementation
	/// <summary>
	/// Returns a new helper on each call, and each one holds its own runtime state.
	/// </summary>
	public static NutsSDKHelper CreateNutsSDKHelper()
	{
		NutsSDKHelper helper =  null;
		// Off a device there is no SDK to answer, so the project's own helper stands in.
		if (Application.platform == RuntimePlatform.Android)
			helper = new AndroidNutsSDKHelper ();
		else
			helper = new NullNutsSDKHelper ();
		return helper;
	}
	#endregion
}
