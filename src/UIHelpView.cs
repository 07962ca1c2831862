/*
 * Pages through five help images, Help/help_1.jpg to help_5.jpg, loaded by ShowNetImage. Page 1
 * shows only the next button. From page 2 on, closeBtn advances and back returns. On page 5
 * closeBtn switches to a close sprite and destroys the window on its next press. imageIndex holds
 * the current page and decides which buttons appear.
 */
using System;
using UnityEngine;

/// <summary>
/// 帮助界面
/// </summary>
public class UIHelpView : UIWindow
{
	private static UIHelpView _instance = null;
   private ShowNetImage guideImage;
	private UISprite nextBtn;
	private UISprite closeBtn;
	private UISprite backBtn;
	private int imageIndex = 1;
	/// <summary>
	/// Path prefix; the page number and .jpg are appended to it.
	/// </summary>
	private string imageUrl = "Help/help_";

	public UIHelpView()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup()
	{
		if ( _instance != null )
		{
			_instance.Destroy( true, true );
			_instance = null;
		}
	}

	public static UIHelpView GetInstance()
	{
		return _instance;
	}

	public override void OnDestroy()
	{
		base.OnDestroy ();
		_instance = null;
	}

	/// <summary>
	/// 加载界面
	/// </summary>
	public static UIHelpView LoadSelf()
	{
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UIHelpView>( "Prefabs/UI/UIHelpView.prefab", true, false );
		}
		return _instance;
	}

	public override void OnInit()
	{
		guideImage = FindChildComponent<ShowNetImage>("guideImage");
		nextBtn = FindChildComponent<UISprite>("nextBtn");
		closeBtn = FindChildComponent<UISprite>("closeBtn");
		backBtn = FindChildComponent<UISprite>("backBtn");
	   nextBtn.gameObject.SetActive(false);
		closeBtn.gameObject.SetActive(false);
		backBtn.gameObject.SetActive(false);
		InitUI();
	}

	/// <summary>
	/// 初始化东东
	/// </summary>
	public void InitUI()
	{
		imageIndex = 1;
		nextBtn.gameObject.SetActive(true);
		guideImage.StartCorTexture(string.Format("Help/help_1.jpg"));
	}

	public override void AttachEvent()
	{
		AddChildMouseClickEvent ("nextBtn", OnNextBtn);
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
		AddChildMouseClickEvent ("backBtn", OnBackBtn);
	}

	public void OnNextBtn(object sender, EventArgs e)
	{
		// Moves from page 1 to page 2 and swaps the lone next button for the back and close pair.
		imageIndex = 2;
		nextBtn.gameObject.SetActive(false);
		guideImage.StartCorTexture(string.Format("Help/help_2.jpg"));
		closeBtn.gameObject.SetActive(true);
		backBtn.gameObject.SetActive(true);
		closeBtn.spriteName = "next";
	}

	public void OnCloseBtn(object sender, EventArgs e)
	{
		// Example: on page 4 a press loads help_5 and sets the close sprite; pressing again on
		// page 5 destroys the window.
		if (imageIndex >= 5) {
			Cleanup();
		}else{
			imageIndex += 1;
			guideImage.StartCorTexture(string.Format("{0}{1}.jpg",imageUrl,imageIndex));
			if(imageIndex == 5){
				closeBtn.spriteName = "close";
			}else{
				closeBtn.spriteName = "next";
			}
		}
	}

	public void OnBackBtn(object sender, EventArgs e)
	{
		imageIndex -= 1;
		// Going back to page 1 restores the layout with only the next button.
		if (imageIndex <= 1) {
			nextBtn.gameObject.SetActive(true);
			closeBtn.gameObject.SetActive(false);
			backBtn.gameObject.SetActive(false);
		}else{
			nextBtn.gameObject.SetActive(false);
			closeBtn.gameObject.SetActive(true);
			backBtn.gameObject.SetActive(true);
		}
		guideImage.StartCorTexture(string.Format("{0}{1}.jpg",imageUrl,imageIndex));
	}
}
