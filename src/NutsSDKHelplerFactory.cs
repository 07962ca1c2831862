using UnityEngine;

public class NutsSDKHelplerFactory {

	#region NutsSDKHelperFactory implementation
	public static NutsSDKHelper CreateNutsSDKHelper()
	{
		NutsSDKHelper helper =  null;
		helper = new AndroidNutsSDKHelper ();
		return helper;
	}
	#endregion
}
