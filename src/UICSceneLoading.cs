/*
 * Shows a loading screen with a progress bar and a random tip while GameMap loads a scene
 * asynchronously. InstanceWithLoad loads the window once, StartLoad starts the map load, and each
 * callback stores the clamped progress and redraws. When the load reports done, Cleanup is
 * scheduled 0.8 seconds later to fire the boot notice and destroy the window.
 */
using UnityEngine;

/// <summary>
/// 载入进度条.
/// </summary>
public class UICSceneLoading : UIWindow
{
	
	public bool IsDone;
	private float m_progress;
	private UILabel m_tip;
	private UISlider progress;
	private UILabel proLab;

	public UICSceneLoading()
	{
		WindowLayer = UIManager.LayerID.npcDialogue;
	}
	
	public static UICSceneLoading Instance 
	{
		get;
		protected set;
	}
	
	public static UICSceneLoading InstanceWithLoad 
	{
		get 
		{
			if ( Instance == null ) 
			{
				Instance = UIManager.Singleton.LoadUI<UICSceneLoading>( "Prefabs/UI/UISceneLoading.prefab", false, false );
			}
			return Instance;
		}
	}
	
	public static void Cleanup()
	{
		if ( Instance != null ) 
		{
			UI_NoticeBoot.TriggerNotice(null);
			
			Instance.Destroy( true,true );
			Instance = null;
		}
	}
	
	public override void OnInit()
	{
		base.OnInit();

		proLab = FindChildComponent<UILabel>("proLab");

		m_tip = FindChildComponent<UILabel>("Tips");
		
		progress = this.FindChildComponent<UISlider>("Progress_Loaded");
		if ( progress != null ) 
		{
			progress.value = 0.0f;
		}

		m_tip.text = MainGame.Singleton.RandomLoadingTips;
	}
	
	public override void AttachEvent()
	{
		base.AttachEvent();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		if ( Instance == this ) 
		{
			Instance = null;
		}
	}
	
	public void StartLoad(int sceneId)
	{	
		UpdateUI();
		
		GameMap.Instance.LoadMapAsync(sceneId,AsyncLoadSceneCallback);
	}
	
	public void AsyncLoadSceneCallback( bool isDone, float progress ,string error )
	{
		IsDone = isDone;
		// Progress above 1 is clamped, so the bar and the percent never go past full.
		this.m_progress = progress > 1.0f ?  1.0f : progress;
		UpdateUI();
		
		if ( IsDone ) 
		{
			Invoke( Cleanup, 0.8f );
		}
	}

	public override void OnShowWindow ()
	{
		base.OnShowWindow ();
		UpdateUI();
	}
	
	private void UpdateUI()
	{
		// Does nothing while WindowRoot is null; OnShowWindow calls this again later.
		if ( WindowRoot == null ) 
		{
			return ;
		}
		if ( progress != null ) 
		{
			progress.value = m_progress;
			// The percent is truncated, not rounded: 0.456 shows 45%.
			proLab.text = ((int)(m_progress*100))+"%";
		}
	}
}
