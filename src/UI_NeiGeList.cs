/*
 * Lists the cabinet events from the stage data, one cell per entry of
 * cabinetInfoData.CabinetEvents. LoadSelf creates or reuses the single static instance.
 * RequestData asks the server for cabinet info and shows the window. RefreshUI rebuilds the cells
 * according to Status. OnUpdate refreshes every cell each frame, so the time, participant and sent
 * labels track the latest data. A cell's button requests that event's details only while Status is
 * 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_NeiGeList : UIWindow
{
	private static UI_NeiGeList _instance; 
	
	private UILabel naviLab;
	private UILabel ruleLab;
	private ShowNetImage renwu;
	private UILabel talkLabel;
	private GameObject taskCell;
	private UIScrollView ScrollView;
	private UIGrid mGrid;
	
	/// <summary>
	/// One item per event, in the same order as CabinetEvents. Each item keeps the index it reads
	/// from.
	/// </summary>
	private List<TaskCellItem> taskItems = new List<TaskCellItem>();
	
	public UI_NeiGeList():base()
	{
		WindowLayer = UIManager.LayerID.main; 
	}
	
	public static void Cleanup()
	{
		if(_instance != null)
		{
			_instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public static UI_NeiGeList GetInstance()
	{
		return _instance ; 
	}
	
	public  override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null ;
		
	}
	
	public static UI_NeiGeList LoadSelf()
	{
		if (_instance == null) 
		{
			_instance = UIManager.Singleton.LoadUI<UI_NeiGeList>("Prefabs/UI/NeiGeHanLin/UI_NeiGeList.prefab",true,false);
		} 
		return _instance; 
	}
	
	public override void OnInit()
	{
		naviLab = FindChildComponent<UILabel> ("naviLab");
		ruleLab = FindChildComponent<UILabel> ("ruleLab");
		renwu = FindChildComponent<ShowNetImage>("renwu");
		talkLabel = FindChildComponent<UILabel> ("talkLabel");
		taskCell = FindChild ("taskCell");
		taskCell.SetActive (false);
		ScrollView = FindChildComponent<UIScrollView> ("ScrollView");
		mGrid = FindChildComponent<UIGrid> ("mGrid");
		ruleLab.text = TableManager.LangTable.ColorLang (LangKey.UIHongYan_JiaoBiaoLabel,LangTable.TitleAn);
	}

	public void RequestData()
	{
		AG_TcpManager.Singleton.SendCabinetGetInfo();
		ShowWindow();
	}

	/// <summary>
	/// Runs every frame, so the countdown in each cell keeps ticking without a server message.
	/// </summary>
	public override void OnUpdate ()
	{
		base.OnUpdate ();
		UpDateTaskTableView ();
	}

	public void RefreshUI()
	{
		naviLab.text = TableManager.LangTable.GetLang (660); 
		talkLabel.text = TableManager.LangTable.GetLang (15206); 
		// Status 1 means tasks can be opened. With any other status the old cells stay in place
		// unless fewer tasks came back than there are cells, and a notice is shown.
		if (PropStatic.propStage.cabinetInfoData.Status == 1) {
			CreatTableView ();
		} else {
			// Each cell reads CabinetEvents by its stored index every frame. A cell past the end
			// of a shorter list would throw, so the view is rebuilt to match the new count.
			if (taskItems.Count > PropStatic.propStage.cabinetInfoData.CabinetEvents.Count) {
				CreatTableView ();
			}
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (661), 1.5f, true);
		}
	}
	
	public override void AttachEvent() 
	{
		AddChildMouseClickEvent ("backBtn", OnBackBtn); 
		AddChildMouseClickEvent ("ruleBtn", OnRuleBtn); 
	}
	
	public void OnBackBtn(object sender, System.EventArgs e)
	{
		Cleanup ();
	}

	public void OnRuleBtn(object sender, System.EventArgs e)
	{
		UI_Rule.LoadSelf (3).ShowWindow ();
	}

	public void CreatTableView()
	{
		// Old cells and items are dropped together, so taskItems and the grid children stay in
		// step.
		NGUITools.DestroyChildren (mGrid.gameObject.transform);
		taskItems.Clear ();
		for (int i = 0; i < PropStatic.propStage.cabinetInfoData.CabinetEvents.Count; i++) {
			AddCell(i);
		}
		mGrid.Reposition ();
		ScrollView.ResetPosition ();
	}
	
	public void AddCell(int index)
	{
		// The template was hidden in OnInit, so each clone is activated in InitTaskCellItem.
		GameObject cellObj = (GameObject)Instantiate (taskCell);
		cellObj.transform.SetParent(mGrid.gameObject.transform);
		TaskCellItem  item = new TaskCellItem ();
		item.InitTaskCellItem (cellObj,index);
		taskItems.Add (item);
	}
	
	public void UpDateTaskTableView()
	{
		foreach (TaskCellItem item in taskItems) {
			item.UpdateCellUI();
		}
	}
	
	/// <summary>
	/// One row for one cabinet event. It shows the name with the level, the required attribute, the
	/// time left, the participant count and the sent state, and has a button that opens the event.
	/// </summary>
	public class TaskCellItem
	{
		ShowNetImage kuang;
		UISprite btn;
		UILabel btnLabel;
		UILabel DispatchLab;
		UILabel numLab;
		UILabel nameLab;
		UILabel timeLab;
		UILabel attributesLab;
		UILabel toDispatch;
		int indexPath;
		
		public void InitTaskCellItem(GameObject cellObj,int index)
		{
			cellObj.SetActive (true);
			cellObj.transform.localPosition = Vector3.zero;
			cellObj.transform.localScale = Vector3.one;
			kuang = UnityUtil.FindChild (cellObj.transform, "kuang").GetComponent<ShowNetImage> ();
			btn = UnityUtil.FindChild (cellObj.transform, "btn").GetComponent<UISprite> ();
			btnLabel = UnityUtil.FindChild (cellObj.transform, "btnLabel").GetComponent<UILabel> ();
			DispatchLab = UnityUtil.FindChild (cellObj.transform, "DispatchLab").GetComponent<UILabel> ();
			numLab = UnityUtil.FindChild (cellObj.transform, "numLab").GetComponent<UILabel> ();
			nameLab = UnityUtil.FindChild (cellObj.transform, "nameLab").GetComponent<UILabel> ();
			timeLab = UnityUtil.FindChild (cellObj.transform, "timeLab").GetComponent<UILabel> ();
			attributesLab = UnityUtil.FindChild (cellObj.transform, "attributesLab").GetComponent<UILabel> ();
			toDispatch = UnityUtil.FindChild (cellObj.transform, "toDispatch").GetComponent<UILabel> ();
			indexPath = index;
			// The event is captured here, so the click handler sends the event id that the cell
			// was built with.
			CabinetEventData cabinetEvent = PropStatic.propStage.cabinetInfoData.CabinetEvents[index];
			CabinetConfig confData = TableManager.CabinetTable.cabinetDic[(int)cabinetEvent.EventID];
			string lvStr = TableManager.LangTable.GetLang(confData.CabinetLvDes); 
			string name = TableManager.LangTable.GetLang(confData.CabinetName); 
			// The level text follows the name in an NGUI color tag.
			nameLab.text = string.Format("{0}[8ac52f]({1})", name,lvStr);
			btnLabel.text = TableManager.LangTable.GetLang(662); 
			DispatchLab.text = TableManager.LangTable.GetLang(663); 
			attributesLab.text = TableManager.LangTable.GetLang(664) + TableManager.LangTable.GetLang(confData.CabinetTypeDes);
			UpdateCellUI ();
			// The frame texture follows the cabinet type. Any other type leaves the frame unset.
			if(confData.CabinetType == 1)
			{
				kuang.StartCorTexture("NeiGeBan/liliang.png");
			}else if(confData.CabinetType == 2)
			{
				kuang.StartCorTexture("NeiGeBan/zhili.png");
			}else if(confData.CabinetType == 3)
			{
				kuang.StartCorTexture("NeiGeBan/zhengzhi.png");
			}else if(confData.CabinetType == 4)
			{
				kuang.StartCorTexture("NeiGeBan/meili.png");
			}else if(confData.CabinetType == 5)
			{
				kuang.StartCorTexture("NeiGeBan/quan.png");
			}
			UIWindow.AddMouseClickEvent( btn.gameObject,(sender,e)=>
			{
				// Status is read at click time, so a change after the cells were built still takes
				// effect.
				if (PropStatic.propStage.cabinetInfoData.Status == 1) {
					AG_TcpManager.Singleton.SendCabinetGetEventInfo(cabinetEvent.EventID);
					UICWaiting.ShowWaiting();
				}else{
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(665), 1.5f, true); 
				}

			});
		}
		
		public void UpdateCellUI()
		{
			CabinetEventData cabinetEvent = PropStatic.propStage.cabinetInfoData.CabinetEvents[indexPath];
			// An empty time string adds no remaining time. When Status is 0, text 667 is added in
			// another color.
			var dataStr = PropStatic.GetDiffTimeStr(PropStatic.propStage.cabinetInfoData.AvailableTime) ;
			if (string.IsNullOrEmpty (dataStr)) {					
				timeLab.text = TableManager.LangTable.GetLang(666)+"[8ac52f]";
				if (PropStatic.propStage.cabinetInfoData.Status == 0) {
					timeLab.text = TableManager.LangTable.GetLang(666)+"[ce473a]" + TableManager.LangTable.GetLang(667);
				}
			} else { 
				timeLab.text = TableManager.LangTable.GetLang(666)+"[8ac52f]"+ dataStr;
			}
			// The participant count is shown against a fixed 30, for example "12/30".
			numLab.text = string.Format("{0}/30", cabinetEvent.Participant);
			// Sended equal to 1 shows text 668. Any other value shows 669.
			if (cabinetEvent.Sended == 1) {
				toDispatch.text = TableManager.LangTable.GetLang(668);
			} else {
				toDispatch.text = TableManager.LangTable.GetLang(669);
			}
			
		}
	}
}
