/*
 * Turns on the scene copy-texture blur of the main camera's XPPostTextureCreate while this
 * component is enabled, and turns it off when disabled.
 */
using UnityEngine;

public class ShowUISceneGlass : MonoBehaviour
{
	void OnEnable()
	{		
		XPPostTextureCreate xpCameraPost = MainGame.Singleton.CameraControl.MainCameraObj.GetComponent<XPPostTextureCreate>();
		if(null != xpCameraPost)
		{
		    xpCameraPost.EnableSceneCopyTextureBlur(true);
		}
	}

    void OnDisable()
	{
		XPPostTextureCreate xpCameraPost = MainGame.Singleton.CameraControl.MainCameraObj.GetComponent<XPPostTextureCreate>();
		if(null != xpCameraPost)
		{
		    xpCameraPost.EnableSceneCopyTextureBlur(false);
		}
	}
	
	void OnDestroy()
	{		
	}
}
