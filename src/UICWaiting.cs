/*
 * Keeps one shared waiting overlay, loaded under the UI root on first use and hidden right after
 * init. ShowWaiting shows it, and HideWaiting hides it through a counter.
 */
using UnityEngine;

/// <summary>
/// 等待界面.
/// </summary>
public class UICWaiting : UIWindow
{
	static UICWaiting ms_instance;

	UITexture Texture;
	private int m_showCount = 0;

	static UICWaiting Instance
	{
		get 
		{
			if ( ms_instance != null ) 
			{
				return ms_instance;
			}
			ms_instance = UIManager.Singleton.LoadUI2UIRoot<UICWaiting>("Prefabs/UI/UIWaiting.prefab",true);
			return ms_instance;
		}
	}
		
	public UICWaiting()
	{
		WindowLayer = UIManager.LayerID.npccomm;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		if ( ms_instance == this ) 
		{
			ms_instance = null;
		}
	}

	public override void OnInit ()
	{
		Texture = this.FindChildComponent<UITexture>("Texture");

		HideWindow();
	}

	public static void ShowWaiting()
	{
		UICWaiting _instance = Instance;

		_instance.ShowWindow();
	}

	public static void HideWaiting()
	{
		UICWaiting _instance = Instance;

        // Once the counter reaches zero or below, the window hides and the counter is set back to
        // 0, so extra hide calls leave it at 0 rather than negative.
        _instance.m_showCount--;
        if (_instance.m_showCount <= 0)
        {
            _instance.HideWindow();
            _instance.m_showCount = 0;
        }
	}

	public static void Cleanup()
	{
		if ( ms_instance != null )
		{
			ms_instance.Destroy( true, true );
			ms_instance = null;
		}
	}
}
