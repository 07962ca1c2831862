/*
 * Reads static constants from a Java constants class and uses one of them as a key to pull a
 * string out of an Android Bundle. A null or empty constant yields null without touching the
 * bundle.
 */
using UnityEngine;

public static class AndroidNutsSDKUtils
{
	public static T GetNutsConstant<T>(string field)
	{
		using(AndroidJavaClass constants = new AndroidJavaClass("com.nuts.play.support.NutsConstant"))
		{
			return constants.GetStatic<T>(field);
		}
	}
	public static string GetStringFromAndroidBundle(string constantKey, AndroidJavaObject bundle, string getter)
	{
		string key = GetNutsConstant<string> (constantKey);
		if (!string.IsNullOrEmpty (key)) {
			return bundle.Call<string>(getter, key);
		}
		return null;
	}
}
