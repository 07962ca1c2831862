/*
 * Shows a hero-exchange activity where players trade an item for each listed hero. LoadSelf stores
 * the activity config and asks the server for info. The window appears only on a reply with
 * RetCode 0, which saves the open and close times and calls RefreshUI. RefreshUI runs in two
 * passes: the first looks up the activity's hero config and starts LoadAtlas, and LoadAtlas sets
 * atlasReady and calls back. The second pass applies the atlas and builds one ExchangeCell per
 * hero ID. Cells read the atlas, times and config through the static instance and refresh their
 * date text every frame once isShow is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_HeroExchange : UIWindow
{
	private static UI_HeroExchange _instance;

	/// <summary>
	/// Placeholder values; LoadSelf and LoadAtlas replace them before RefreshUI uses them.
	/// </summary>
	private ActivityConfig ActivityCfg = new ActivityConfig ();

	private UISprite navi;
	private UISprite naviTitle;
	private UISprite naviBack;
	private UIScrollView ScrollView;
	private UIGrid mGrid;
	private UIAtlas atlas = new UIAtlas();
	/// <summary>
	/// Handshake with LoadAtlas: true means the atlas has arrived and the next RefreshUI call
	/// should build the UI.
	/// </summary>
	private bool atlasReady;
	private GameObject ExchangeObj;
	private ActivityHeroConfig activityHeroConfig;

	/// <summary>
	/// Set after the first successful info reply; until then OnUpdate leaves the cells alone.
	/// </summary>
	public bool isShow;
	public ulong OpenTime;
	/// <summary>
	/// Compared with PropStatic.serverTime; a CloseTime of 0 means the activity has no end.
	/// </summary>
	public ulong CloseTime;

	public List<ExchangeCell> exchangeCells = new List<ExchangeCell>();


	public UI_HeroExchange (){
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


	public static UI_HeroExchange GetInstance (){
		return _instance;
	}

	public static UI_HeroExchange LoadSelf (ActivityConfig cfg){
		if (_instance == null) {
			// Loaded without being shown; ShowWindow waits for a successful info reply.
			_instance = UIManager.Singleton.LoadUI<UI_HeroExchange>("Prefabs/UI/Activity/UI_HeroExchange.prefab",true);
		}
		// The config is replaced and the request resent even when the window already exists, so
		// calling LoadSelf again refreshes it for the given activity.
		_instance.ActivityCfg = cfg;

		AG_TcpManager.Singleton.SendActivityHeroExchangeGetInfo ((uint)cfg.ID);

		return _instance;
	}

	public override void OnInit (){

		navi = this.FindChildComponent<UISprite> ("navi");
		naviTitle = this.FindChildComponent<UISprite> ("naviTitle");
		naviBack = this.FindChildComponent<UISprite> ("naviBack");
		ScrollView = this.FindChildComponent<UIScrollView> ("ScrollView");
		mGrid = this.FindChildComponent<UIGrid> ("mGrid");
		ExchangeObj = this.FindChild ("ExchangeObj");
		ExchangeObj.SetActive (false);

	}

	public override void OnUpdate ()
	{
		if (isShow) {
			UpdateExchangeCellUI ();
		}
	}

	public void RefreshUI ()
	{
		// Looked up before the atlas check because LoadAtlas needs AtlasUrl; the indexer throws if
		// ExcelId is missing.
		activityHeroConfig = TableManager.ActivityHeroTable.ahDic [ActivityCfg.ExcelId];
		// The atlas loads asynchronously, so the sprites below and the cells are set up once
		// LoadAtlas has finished and calls back here.
		if (!atlasReady) {
			MainGame.Singleton.StartCoroutine(LoadAtlas());
			return;
		}
		// Reset so the next RefreshUI call loads the atlas again instead of reusing this pass.
		atlasReady = false;

		navi.atlas = atlas;
		naviTitle.atlas = atlas;
		naviBack.atlas = atlas;

		// A TaskId of "3|7" yields hero entries 3 and 7; each part must parse as an int and exist
		// in upDic.
		string[] heroIDs = activityHeroConfig.TaskId.Split ('|');

		NGUITools.DestroyChildren (mGrid.transform);
		exchangeCells.Clear ();

		for (int i = 0; i < heroIDs.Length; i++) {

			int heroId = Int32.Parse (heroIDs [i]);

			ActivityHeroListConfig conf = TableManager.ActivityHeroListTable.upDic [heroId];

			// ExchangeObj is a hidden template; InitExchangeCell activates and sets up each clone.
			GameObject exObj = (GameObject)GameObject.Instantiate (ExchangeObj);
		
			exObj.transform.SetParent (mGrid.gameObject.transform);
			ExchangeCell exchangeCell = new ExchangeCell ();
			exchangeCell.InitExchangeCell (exObj, i,activityHeroConfig,conf);

			exchangeCells.Add (exchangeCell);
		}

		mGrid.Reposition ();
	
		// Reposition runs before ResetPosition so the scroll view measures the final layout.
		ScrollView.ResetPosition ();
	}

	private IEnumerator LoadAtlas()
	{
		ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create ();
		rd.Reset ();
		
		IEnumerator loader = ResourceManager.Instance.LoadResourceAsync ("Prefabs/Atlas/"+activityHeroConfig.AtlasUrl, rd);
		// Steps the inner loader by hand and yields each value so Unity waits between frames.
		while (loader.MoveNext ()) {
			yield return loader.Current;
		}

		// If the load returns nothing, the previous atlas value is kept.
		if (rd.m_obj != null) {
			GameObject atlasObj = (GameObject)(rd.m_obj as GameObject);
			atlas = atlasObj.GetComponent<UIAtlas> ();
		}

		// If the window was closed or replaced during the load, the stale coroutine does not
		// rebuild it.
		if (_instance == this) {
			atlasReady = true;
			RefreshUI ();
		}
	}

	public override void AttachEvent ()
	{
		AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent ("naviBack", OnBackBtn);
	}

	private void OnPropertyNetChanged (int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType)
		{
		case NetworkConfig.ActivityHeroExchangeGetInfoReply:
			{

				GameServer_Player_Messages.ActivityHeroExchangeGetInfoReply reply = (GameServer_Player_Messages.ActivityHeroExchangeGetInfoReply)eventObj;
				if (reply.RetCode == 0) {
					// The window is shown first, and isShow is set only after RefreshUI, so
					// OnUpdate never touches cells before they are built.
					ShowWindow ();
					OpenTime = reply.OpenTime;
					CloseTime = reply.CloseTime;
					RefreshUI ();
					isShow = true;
				} else if(reply.RetCode== 805)
				{
					Debug.LogError ("活动没开启。。。。。。");
				}else {
					Debug.LogError ("ActivityHeroExchangeGetInfoReply Error: " + reply.RetCode);
				}
				break;
			}
		}
	}

	public void OnBackBtn (System.Object sender, EventArgs e)
	{
		Cleanup ();
	}

	public void UpdateExchangeCellUI()
	{
		foreach (var item in exchangeCells) {
			item.UpdataCellUI ();
		}
	}

	/// <summary>
	/// Holds the widgets of one cloned cell and fills them from the activity and hero list configs.
	/// </summary>
	public class ExchangeCell
	{
		private ShowNetImage bgPic;
		private UISprite heroName;
		private ShowNetImage heroPic;
		private UILabel dateLabel;
		private UILabel timeLabel;

		private UISprite basicQua;
		private UILabel basicQuaLab;
		private UIGrid QGrid;
		private GameObject QuaItem;

		private UISprite itemBg;
		private UISprite itemIcon;
		private UILabel itemNumLab;

		private UISprite complete;

		public ExchangeCell ()
		{
		
		}

		public void InitExchangeCell (GameObject exObj, int index,ActivityHeroConfig activityHeroConfig,ActivityHeroListConfig conf)
		{
			exObj.SetActive (true);
			exObj.transform.localPosition = Vector3.zero;
			exObj.transform.localScale = Vector3.one;
			bgPic = exObj.GetComponent<ShowNetImage>();
			heroName = UnityUtil.FindChild (exObj.transform, "heroName").GetComponent<UISprite> ();
			heroPic = UnityUtil.FindChild (exObj.transform, "heroPic").GetComponent<ShowNetImage> ();
			dateLabel = UnityUtil.FindChild (exObj.transform, "dateLabel").GetComponent<UILabel> ();
			timeLabel = UnityUtil.FindChild (exObj.transform, "timeLabel").GetComponent<UILabel> ();
			itemNumLab = UnityUtil.FindChild (exObj.transform, "itemNumLab").GetComponent<UILabel> ();

			basicQua = UnityUtil.FindChild (exObj.transform, "basicQua").GetComponent<UISprite> ();
			basicQuaLab = UnityUtil.FindChild (exObj.transform, "basicQuaLab").GetComponent<UILabel> ();
			QGrid = UnityUtil.FindChild (exObj.transform, "QGrid").GetComponent<UIGrid> ();
			QuaItem = UnityUtil.FindChild (exObj.transform, "QuaItem").gameObject;
			QuaItem.SetActive (false);

			itemBg = UnityUtil.FindChild (exObj.transform, "itemBg").GetComponent<UISprite> ();
			itemIcon = UnityUtil.FindChild (exObj.transform, "itemIcon").GetComponent<UISprite> ();

			complete = UnityUtil.FindChild (exObj.transform, "complete").GetComponent<UISprite> ();

			// The count is read once here; the confirm callback below checks this snapshot, not
			// the count at click time.
			int itemCount = PropStatic.propItem.MyItemCountForId (conf.ItemId);
			HeroConfig heroCfg = TableManager.HeroTable.heroDic [conf.HeroId];

			// With 3 items held and Number 5 the label reads "(3/5)" in the first color tag; 5 or
			// more uses the second tag.
			if(itemCount < conf.Number)
			{
				itemNumLab.text = string.Format("[ce473a]({0}/{1})",itemCount,conf.Number);
			}
			else{
				itemNumLab.text = string.Format("[8ac52f]({0}/{1})",itemCount,conf.Number);
			}

			bgPic.StartCorTexture (activityHeroConfig.Bg);
			heroPic.StartCorTexture (heroCfg.Icon2);
			// Needs the window's instance and its loaded atlas, so cells must only be built from
			// RefreshUI's second pass.
			heroName.atlas = UI_HeroExchange._instance.atlas;
			basicQua.atlas = UI_HeroExchange._instance.atlas;
			itemBg.atlas = UI_HeroExchange._instance.atlas;
			itemIcon.atlas = UI_HeroExchange._instance.atlas;

			heroName.spriteName = conf.Name;
			basicQuaLab.text = TableManager.LangTable.GetLang (53)+" "+HeroTable.HeroAllBasicQualification(conf.HeroId);

			UpdataCellUI ();


			HeroData heroData;
			// An owned hero shows the complete mark and hides the exchange button; otherwise the
			// button gets a click handler.
			if (PropStatic.propHero.heroDic.TryGetValue (heroCfg.ID, out heroData)) {
				complete.enabled = true;
				itemBg.gameObject.SetActive(false);
			} else {
				complete.enabled = false;
				itemBg.gameObject.SetActive(true);
				UIWindow.AddMouseClickEvent (itemBg.gameObject, (object sender, EventArgs e) => {

					// Clicks after the close time do nothing; a CloseTime of 0 never blocks them.
					if(UI_HeroExchange._instance.CloseTime > 0 && UI_HeroExchange._instance.CloseTime < PropStatic.serverTime)
					{
						return;
					}

					ItemConfig itemCfg = TableManager.ItemTable.ItemDic[conf.ItemId];
					string itemName = TableManager.LangTable.GetLang(itemCfg.Name);
					string str = TableManager.LangTable.GetLang(856,itemName,conf.Number);
					string confirm = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
					string cancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

					// On confirm, too few items shows a notice and enough items sends the exchange
					// request with the activity and hero IDs; both callbacks return true.
					UIMessage.ShowTwo (conf.ItemId, str, confirm, cancel, sss =>{
						if(itemCount < conf.Number)
						{
							UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (857), 1.5f, true);
						}
						else{
							AG_TcpManager.Singleton.SendActivityHeroExchange ((uint)UI_HeroExchange._instance.ActivityCfg.ID,(uint)conf.HeroId);
						}

						return true;
					}, sss => {
						return true;
					});
				});
			}
			// One quality row is cloned from the hidden QuaItem for each ID in the list.
			List<int> QList =	HeroTable.CreatQuaList (heroCfg.ID);
			
			NGUITools.DestroyChildren (QGrid.transform);
			for (int i = 0; i < QList.Count; i++) {
				GameObject qObj = (GameObject)GameObject.Instantiate (QuaItem);
				qObj.transform.SetParent (QGrid.gameObject.transform);
				qObj.SetActive (true);
				qObj.transform.localPosition = Vector3.zero;
				qObj.transform.localScale = Vector3.one;
				UILabel QName = UnityUtil.FindChild (qObj.transform, "QuaNameLab").GetComponent<UILabel> ();
				UISprite QStar = UnityUtil.FindChild (qObj.transform, "Star").GetComponent<UISprite> ();
				QStar.atlas = UI_HeroExchange._instance.atlas;
				UILabel QStarlab = UnityUtil.FindChild (qObj.transform, "QuaStarLab").GetComponent<UILabel> ();

				QualificationsConfig quaCfg = TableManager.QualificationsTabel.quaDic [QList [i]];

				QStarlab.text = string.Format ("x{0}", quaCfg.Star);
				QName.text = TableManager.LangTable.GetLang (quaCfg.Name);
			}

		
		}

		public void UpdataCellUI ()
		{
			string openTime = PropStatic.GetTimeDayStr2 (UI_HeroExchange._instance.OpenTime);
			string closeTime = PropStatic.GetTimeDayStr2 (UI_HeroExchange._instance.CloseTime);
			// A CloseTime of 0 shows open-ended text, a future close shows the date range and time
			// left, and anything else shows the ended text.
			if (UI_HeroExchange._instance.CloseTime == 0) {
				string openStr = TableManager.LangTable.GetLang (858);

				dateLabel.text = TableManager.LangTable.GetLang (578, openStr);
				timeLabel.text = string.Empty;
			} else if (UI_HeroExchange._instance.CloseTime > PropStatic.serverTime) {
				string showTime = string.Format("{0}-{1}",openTime,closeTime);

				dateLabel.text = TableManager.LangTable.GetLang(578,showTime);
				timeLabel.text = "[c7c7c6]"+ TableManager.LangTable.GetLang(832,PropStatic.GetDiffTimeStrNew(UI_HeroExchange._instance.CloseTime));
			}else
			{
				dateLabel.text = TableManager.LangTable.GetLang (924);
				timeLabel.text = string.Empty;
			}
		}

	}

}
