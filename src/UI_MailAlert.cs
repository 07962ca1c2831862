/*
 * Shows the player's mail as one cell per entry of PropStatic.propCollection.mailDataList.
 * LoadSelf creates the single window instance. RefreshUI rebuilds every cell from a hidden
 * template and updates the count label, and RefreshCell restyles the existing cells in place. Each
 * MailItem keeps only its list index and reads the mail from the shared list again whenever it
 * restyles, and clicking a cell opens UI_MailReadAlert for that mail.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Linq;
using System;

public class UI_MailAlert : UIWindow
{
	static UI_MailAlert _instance;
	private UILabel titleLabel;

	private UILabel MailTitle;
	private GameObject cellObj;
	private UIScrollView ScrollView;
	private UIGrid mGrid;

	public List<MailItem> mailItems = new List<MailItem>();

	public UI_MailAlert()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	/// <summary>
	/// Destroys the window and clears the static reference, so the next LoadSelf builds a new one;
	/// with no instance it does nothing.
	/// </summary>
	public static void Cleanup()
	{

		if (_instance != null)
		{
			_instance.Destroy( true ,true);
			_instance = null;
		}

	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Clearing the reference here too keeps GetInstance from returning a destroyed window when
		// the window is torn down by some route other than Cleanup.
		_instance = null;
	}

	public static UI_MailAlert GetInstance()
	{
		return _instance;
	}

	public static UI_MailAlert LoadSelf( )
	{
		if (_instance ==null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_MailAlert>("Prefabs/UI/MailChat/UI_MailAlert.prefab",true,false);
		}
		return _instance;
	}

	public override void OnInit()
	{
		titleLabel = this.FindChildComponent<UILabel>("titleLabel");
		MailTitle = this.FindChildComponent<UILabel>("MailTitle");
		cellObj = FindChild("cellObj");
		cellObj.SetActive(false);
		ScrollView = this.FindChildComponent<UIScrollView>("ScrollView");
		mGrid = this.FindChildComponent<UIGrid>("mGrid");
		
	}

	public void RefreshUI()
	{
		ShowWindow();
		titleLabel.text = TableManager.LangTable.GetLang(623);

		// Old cells are destroyed and mailItems is emptied before the rebuild, so repeated calls
		// never duplicate rows.
		NGUITools.DestroyChildren(mGrid.gameObject.transform);

		int readCount = 0;
		mailItems.Clear();
		for(int i = 0; i < PropStatic.propCollection.mailDataList.Count;i++)
		{
			SysMailData data = PropStatic.propCollection.mailDataList[i];
			if(data.Processed == 0)
			{
				readCount++;
			}
			AddCell(i);
		}
		
		// The first number counts mails with Processed == 0, so 3 such mails among 10 shows
		// "3/10".
		MailTitle.text = string.Format("{0}/{1}",readCount,PropStatic.propCollection.mailDataList.Count);

		mGrid.Reposition();
		ScrollView.ResetPosition();
	}

	public override void AttachEvent()
	{ 
		AddChildMouseClickEvent("closeBtn",new EventHandler<EventArgs>(OnBackBtn));
	}

	public void OnBackBtn(object sender, EventArgs e )
	{
		Cleanup();
	}

	public void AddCell(int index)
	{
		GameObject itemObj = GameObject.Instantiate(cellObj) as GameObject;
		itemObj.transform.SetParent(mGrid.gameObject.transform);

		MailItem mailItem = new MailItem();
		mailItem.InitMailItem(itemObj,index);
		mailItems.Add(mailItem);
	}
	/// <summary>
	/// Restyles cells without rebuilding them; each cell reads mailDataList by its stored index, so
	/// the list must keep the order and length it had at the last RefreshUI.
	/// </summary>
	public void RefreshCell()
	{
		foreach( MailItem item in mailItems)
		{
			item.UpdateMailCellUI();
		}
	}
	public class MailItem
	{
		private UISprite mailBg;
		private UISprite mailIcon;
		private UILabel timeLab;
		private UILabel titleLab;
		private int indexPath ;
		public MailItem(){}
		public void InitMailItem(GameObject itemObj,int index)
		{
			itemObj.SetActive(true);
			itemObj.transform.localPosition = Vector3.zero;
			itemObj.transform.localScale = Vector3.one;
			mailBg = UnityUtil.FindChild(itemObj.transform,"mailBg").GetComponent<UISprite>();
			mailIcon = UnityUtil.FindChild(itemObj.transform,"mailIcon").GetComponent<UISprite>();
			timeLab = UnityUtil.FindChild(itemObj.transform,"timeLab").GetComponent<UILabel>();
			titleLab = UnityUtil.FindChild(itemObj.transform,"titleLab").GetComponent<UILabel>();
			indexPath = index;
			
            SysMailData mailData = PropStatic.propCollection.mailDataList[index];
			titleLab.text = mailData.Subject;
			timeLab.text = PropStatic.GetShortTimeStr(mailData.Time);
            // The handler captures the mail object read when the cell was created.
            AddMouseClickEvent(itemObj.gameObject,
	            (object sender, EventArgs e) =>
	            {
					UI_MailReadAlert.LoadSelf(mailData).ShowWindow();
	            }
	            );
			// This replaces the short time text set above with the GetTimeStr form, prefixed by an
			// NGUI color tag.
			UpdateMailCellUI();
		}
		public void UpdateMailCellUI()
		{
            SysMailData mailData = PropStatic.propCollection.mailDataList[indexPath];
			// Only Processed == 1 gets the first style; any other value, including 0, gets the
			// second.
			if(mailData.Processed == 1)
			{
				mailBg.spriteName = "yikaiqi";
				mailIcon.spriteName = "xinfeng_2";
				titleLab.text = "[C7C7C6FF]"+mailData.Subject;
                timeLab.text = "[C7C7C6FF]"+PropStatic.GetTimeStr(mailData.Time);
			}
			else
			{
				mailBg.spriteName = "weikaiqi";
				mailIcon.spriteName = "xinfeng_1";
				titleLab.text = "[F8DA4CFF]"+mailData.Subject;
                timeLab.text = "[F7ECD4FF]"+PropStatic.GetTimeStr(mailData.Time);
			}
		}
	}
}
