/*
 * Declares an empty class with two bodiless private methods.
 */
using UnityEngine;

public class NutsSDKUtils {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
