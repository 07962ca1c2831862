/*
 * Lists the personal-ranking activities, one row each, with a live countdown. OnInit takes all
 * activities of type 5 and sends a rank-info request for each. Replies are counted in CurNum, and
 * successful ones are stored as RankItemObj. When the count reaches the number of activities, the
 * window is shown and RefreshUI builds rows from the stored replies. OnUpdate rewrites each row's
 * countdown every frame through the labels list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;

public class UI_PersionList : UIWindow
{
	private static UI_PersionList _instance;

	private UILabel titleLabel;

	private List<ActivityConfig> activityList;

	/// <summary>
	/// Replies received so far, failed ones included; compared with activityList.Count to detect
	/// the last one.
	/// </summary>
	private int CurNum=0;

	public List<RankItemObj> rankItemList = new List<RankItemObj>();

	public UI_PersionList (){
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup (){
		if (_instance != null) {
			_instance.Destroy (true, true);
			_instance = null;
		}
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}

	public static UI_PersionList GetInstance (){
		return _instance;
	}

	public static UI_PersionList LoadSelf (){
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_PersionList>("Prefabs/UI/Activity/UI_PersionList.prefab",true);
		}
		return _instance;
	}

	public override void OnInit (){
		base.OnInit ();

		titleLabel = this.FindChildComponent<UILabel> ("TitleLabel");
		// With no type-5 activities, no request is sent and no reply arrives, so the window is
		// never shown.
		activityList = TableManager.ActivityTable.GetAcitityByType (5);

		CurNum = 0;
		rankItemList.Clear();
		for (int i = 0; i < activityList.Count; i++) {
			AG_TcpManager.Singleton.SendActivityRankGetInfo ((uint)activityList[i].ID);
		}


	}

	public void RefreshUI()
	{
		titleLabel.text = TableManager.LangTable.ColorLang (918, LangTable.TitleLiang);
		// Emptied so OnUpdate only ticks labels of the rows built in this pass.
		labels.Clear ();
		GameObject tmp = this.FindChild("BattleTmp");
		tmp.SetActive (false);
		UIGrid grid = this.FindChildComponent<UIGrid> ("BattleGrid");
		UIScrollView scrollView = this.FindChildComponent<UIScrollView> ("BattleScroll");

		for (int i = 0; i < rankItemList.Count; i++) {
			RankItemObj itemObj = rankItemList [i];
			// Both config lookups throw if the activity or its ExcelId is missing from the tables.
			ActivityConfig config = TableManager.ActivityTable.dic [(int)itemObj.ActivityID];
			ActivityListConfig listConfig = TableManager.ActivityList.GetConfig (config.ExcelId);
			GameObject gameObj = (GameObject)GameObject.Instantiate (tmp);

			gameObj.SetActive (true);
			gameObj.transform.SetParent (grid.gameObject.transform);
			gameObj.transform.localScale = Vector3.one;
			gameObj.transform.localPosition = Vector3.zero;
			
			UISprite picture = this.FindChildComponent<UISprite> ("AcitityPic", gameObj);
			ShowNetImage background = this.FindChildComponent<ShowNetImage> ("bg", gameObj);
			UILabel time = this.FindChildComponent<UILabel> ("Time", gameObj);
			UILabel progress = this.FindChildComponent<UILabel> ("Progress", gameObj);
			UILabel getInLab = this.FindChildComponent<UILabel> ("GetInLab", gameObj);

			picture.spriteName = listConfig.Title;
			background.StartCorTexture (listConfig.ActivityBg);
			string timeStr = PropStatic.GetShortTimeStr (itemObj.OpenTime) + " - " + PropStatic.GetShortTimeStr (itemObj.CloseTime);
			time.text= TableManager.LangTable.ColorLang (920,LangTable.TextBai,timeStr);
			timeStr = PropStatic.GetDiffTimeStr (itemObj.CloseTime);
			progress.text = TableManager.LangTable.ColorLang (921, LangTable.Green, timeStr);

			// Keeps the progress label and times so OnUpdate can refresh the countdown without
			// searching the row again.
			ItemObj labelObj = new ItemObj();
			labelObj.Progress = progress;
			labelObj.OpenTime = itemObj.OpenTime;
			labelObj.CloseTime = itemObj.CloseTime;
			labels.Add (labelObj);
			getInLab.text = TableManager.LangTable.ColorLang (919,LangTable.BtnHei);

			// listConfig and itemObj are declared inside the loop, so each button's closure opens
			// the reward window for its own row.
			UIWindow.AddMouseClickEvent (FindChild ("GetInBtn", gameObj), (object oo, EventArgs e) => {
				UI_PersionReward.LoadSelf ().ShowWindow ();
				UI_PersionReward.LoadSelf().RefreshUI (listConfig, itemObj);
			});
		}
		grid.Reposition ();
		scrollView.ResetPosition ();
		scrollView.RestrictWithinBounds (true);
	}

	/// <summary>
	/// Links one row's progress label to its activity times for the per-frame countdown.
	/// </summary>
	class ItemObj
	{
		public UILabel Progress;
		public ulong OpenTime;
		public ulong CloseTime;
	}

	private List<ItemObj> labels = new List<ItemObj>();

	public override void OnUpdate ()
	{
		for (int i = 0; i < labels.Count; i++) {
			string diffTimeStr = PropStatic.GetDiffTimeStr(labels[i].CloseTime);
			// An empty remaining-time string is treated as ended and shows text 924 in red instead
			// of the countdown.
			if (string.IsNullOrEmpty(diffTimeStr)) {
				labels[i].Progress.text = TableManager.LangTable.ColorLang(924, LangTable.Red);
			} else {
				labels[i].Progress.text = TableManager.LangTable.ColorLang(921, LangTable.Green,diffTimeStr);
			}
		}
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("backBtn", OnCloseBtn);

		AddPropChangedNotify ((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
	}

	void OnPropertyNetChanged (int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType) {
		case NetworkConfig.ActivityRankGetInfoReply:

                // While the rank window is open these replies are left to it, and CurNum is not
                // advanced.
                if (UI_PersionRank.GetInstance() != null)
                    return;

                GameServer_Player_Messages.ActivityRankGetInfoReply reply = (GameServer_Player_Messages.ActivityRankGetInfoReply)eventObj;

			if (reply.RetCode == 0) {
				RankItemObj rank = new RankItemObj ();
				rank.ActivityID = reply.ActivityID;
				rank.Rank = reply.Rank;
				rank.OpenTime = reply.OpenTime;
				rank.CloseTime = reply.CloseTime;

				rankItemList.Add (rank);
                
			} else {
				Debug.Log ("RankGetPlayerListReply Code: " + reply.RetCode);
			}
			// Counted even on failure so one bad reply does not stop the window from opening.
			CurNum++;
			if (CurNum == activityList.Count) {
				ShowWindow ();
				RefreshUI ();
			}
			break;
		} 
	}
	public void OnCloseBtn (System.Object sender, EventArgs e)
	{
		Cleanup ();
	}
}

/// <summary>
/// Holds the fields of one successful rank-info reply for RefreshUI and the reward window.
/// </summary>
public class RankItemObj
{
	public uint ActivityID;
	public uint Rank;
	public ulong OpenTime;
	public ulong CloseTime;
}
