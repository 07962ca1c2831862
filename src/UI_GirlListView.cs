/*
 * Drives a three-tab window for the player's girls: one tab lists the girls the player has, one
 * lists configured girls the player lacks, and one groups owned girls by title level. The window
 * is a lazily created singleton. OnInit finds the child widgets, builds the three nested helper
 * classes and asks the server for all girls. Later server replies arrive through
 * OnPropertyNetChanged, which updates the shared PropStatic data before redrawing widgets. The
 * ChuanHuan button sends a request and sets a busy flag that the ApproachesGirlReply clears; a
 * single-result reply scrolls the owned list to the matching girl and plays a copy animation,
 * while a multi-result reply sums experience per girl and opens a result window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_GirlListView : UIWindow {
	/// <summary>
	/// Single live instance; LoadSelf sets it, and Cleanup and OnDestroy clear it.
	/// </summary>
	private static UI_GirlListView _instance;
	public UILabel JiaoBiaoLabel, TitleLabel;
	public GameObject ChuanHuan;
	public UISprite ChuanHuanBg;
	public UILabel ChuanHuanNum,VipUnLock;
	public GameObject VipCheck;
	public UILabel SuiJi, WJiaCheng;
	public UIToggle Toggle1;
	public UIToggle Toggle2;
	public UIToggle Toggle3;
	public UILabel togLab1,togLab2,togLab3;

	public GameObject AlreadyObj;
	public AlreadyClass alreadyClass;
	public GameObject UnfamiliarObj;
	public UnfamiliarClass unfamiliarClass;
	public GameObject IdentityObj;
	public IdentityClass identityClass;
	
	private GameObject ChuanHuanPanel;
	private GameObject ChuanHuanMask;
	private UILabel VipLab;
	/// <summary>
	/// Guards OnUpdate so the operation query is sent once when the countdown runs out, rather than
	/// on every frame.
	/// </summary>
	private bool timeOP = false;
	
	/// <summary>
	/// VIP checkbox state. OnVipCheck toggles it, the ChuanHuan request sends it as 1 or 0, and
	/// RefreshBottom uses it to pick the button text.
	/// </summary>
	private bool mIsVipChecked;
	
	/// <summary>
	/// Owned-list scroll position as found in OnInit; the scroll is put back here before each
	/// spring, so offsets from GetOffSetY start from the same place.
	/// </summary>
	private Vector3 scrollPos;
	private Vector2 panelPos = new Vector2(0f, 0f);
	
	/// <summary>
	/// Copy of a list item shown over ChuanHuanMask during the animation; DesGirlObj destroys it.
	/// </summary>
	private GameObject mGirlObj;
	/// <summary>
	/// Girl and experience from the first result of the last single ChuanHuan reply, kept for
	/// DesGirlObj to pass to the result window.
	/// </summary>
	public int mGirlID;
	public int mSkillExp;
	public int Miracle;
	/// <summary>
	/// Set to -1 by every ApproachesGirlReply, unless the reply carries a child; then it holds that
	/// child's LevelLimit.
	/// </summary>
	public int LevelLimit = -1;
	/// <summary>
	/// True from sending a ChuanHuan request until its ApproachesGirlReply arrives; OnChuanHuan
	/// ignores clicks meanwhile.
	/// </summary>
	private bool chuan_huan;
	
	public UI_GirlListView(){
		WindowLayer = UIManager.LayerID.main;
	}
	
	/// <summary>
	/// Destroys the window if one exists and clears the reference so the next LoadSelf builds a new
	/// one; the event hint request is sent whether or not a window existed.
	/// </summary>
	public static void Cleanup(){
		if (_instance != null) {			
			_instance.Destroy(true, true);
			_instance = null;
		}		
		AG_TcpManager.Singleton.SendGetEventHint ();
	}

	/// <summary>
	/// Clears the static reference however the window is destroyed, so GetInstance does not return
	/// a destroyed window.
	/// </summary>
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}	
	
	public static UI_GirlListView GetInstance(){
		return _instance;
	}
	
	/// <summary>
	/// Loads the prefab only on the first call; later calls return the same window.
	/// </summary>
	public static UI_GirlListView LoadSelf(){
		if (_instance == null) {
			string path = "Prefabs/UI/HongYan/UI_GirlListView.prefab";
			_instance = UIManager.Singleton.LoadUI<UI_GirlListView>(path, true);
		}
		return _instance;
	}
	
	public override void OnInit ()
	{
		base.OnInit ();
		ChuanHuanPanel = FindChild("ChuanHuanPanel");
		ChuanHuanMask = FindChild("ChuanHuanMask");
		// The panel stays hidden until a ChuanHuan request is sent.
		ChuanHuanPanel.SetActive(false);
		
		VipLab = FindChildComponent<UILabel>("VipLab");
		
		JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
		TitleLabel = FindChildComponent<UILabel>("TitleLabel");
		
		ChuanHuan = FindChild("ChuanHuan");
		ChuanHuanBg = FindChildComponent<UISprite>("ChuanHuanBtn");
		ChuanHuanNum = FindChildComponent<UILabel>("ChuanHuanNum");
		
		VipUnLock = FindChildComponent<UILabel>("VipUnLock");
		VipCheck = FindChild("VipCheck");
		SuiJi = FindChildComponent<UILabel>("SuiJi");
		WJiaCheng = FindChildComponent<UILabel>("WJiaCheng");
		
		Toggle1 = FindChildComponent<UIToggle>("Toggle1");
		Toggle2 = FindChildComponent<UIToggle>("Toggle2");
		Toggle3 = FindChildComponent<UIToggle>("Toggle3");
		// All three toggles share OnSelect, which tells them apart through UIToggle.current.
		EventDelegate.Add(Toggle1.onChange, OnSelect);
		EventDelegate.Add(Toggle2.onChange, OnSelect);
		EventDelegate.Add(Toggle3.onChange, OnSelect);
		
		togLab1 = FindChildComponent<UILabel>("togLab1");
		togLab2 = FindChildComponent<UILabel>("togLab2");
		togLab3 = FindChildComponent<UILabel>("togLab3");
		
		//已结交
		AlreadyObj = FindChild("AlreadyObj");
		alreadyClass = new AlreadyClass();
		alreadyClass.InitAlreadyClass(AlreadyObj);
		// Captured once, before any scrolling, as the baseline that ApproachesGirlReply restores.
		scrollPos = alreadyClass.ScrollView.transform.localPosition;
		//未结交
		UnfamiliarObj = FindChild("UnfamiliarObj");
		unfamiliarClass = new UnfamiliarClass();
		unfamiliarClass.InitUnfamiliarClass(UnfamiliarObj);
		//已分
		IdentityObj = FindChild("IdentityObj");
		identityClass = new IdentityClass();
		identityClass.InitIdentityClass(IdentityObj);
		
		InitUI();		
		// Requests the player's girls only after the helper classes are built.
		AG_TcpManager.Singleton.SendGetPlayerAllGirl ();
	}
	
	public override void OnShowWindow ()
	{
		base.OnShowWindow();
	}
	
	public override void OnUpdate ()
	{
		// Runs only while no uses remain. It shows the time left until AvailableTime, and once
		// GetDiffTimeStr returns empty it asks the server once for the current operation counters.
		if (PropStatic.propGirl.TimesAvailable <= 0) {
			string time = PropStatic.GetDiffTimeStr(PropStatic.propGirl.AvailableTime);
			if (string.IsNullOrEmpty(time)) {
				if (!timeOP) {
					AG_TcpManager.Singleton.SendGetGirlOperation();
					timeOP = true;
				}
			} else {
				ChuanHuanNum.text = time;
			}
		}
	}
	
	/// <summary>
	/// Two states. With no uses left it shows the countdown, the anniu_2 sprite and the recover
	/// text. Otherwise it shows an available/limit count with anniu_1 and text chosen by the VIP
	/// checkbox; for example, 3 uses of a limit of 5 shows 3/5.
	/// </summary>
	private void RefreshBottom(){
		FindChild("duigou").SetActive(mIsVipChecked);
		if (PropStatic.propGirl.TimesAvailable <= 0) {
			ChuanHuanNum.text = PropStatic.GetDiffTimeStr(PropStatic.propGirl.AvailableTime);
			ChuanHuanBg.spriteName = "anniu_2";
			SuiJi.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HuiFuJingLi, LangTable.BtnHei);
		}else{	
			ChuanHuanNum.text = LangTable.TextHui + TableManager.LangTable.ColorLang(LangKey.UIHongYan_JingLi, LangTable.TextHui) + PropStatic.propGirl.TimesAvailable + "/" + PropStatic.propGirl.TimesLimited + LangTable.E;
			ChuanHuanBg.spriteName = "anniu_1";
			
			if (mIsVipChecked) {
				SuiJi.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_OnceChuanHuan, LangTable.BtnHei);
			}else{
				SuiJi.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_SuiJiChuanHuan, LangTable.BtnHei);
			}
		}
	}
	
	/// <summary>
	/// Refreshes the owned list and then the bottom bar; the list is built only on the first call
	/// that finds girls, and later calls just refresh the existing items.
	/// </summary>
	public void RefreshAlready(){
		alreadyClass.UpdateAlreadyGirlItem();
		RefreshBottom();
	}
	
	void OnSelect() {
		// onChange fires both for the toggle turned on and for the one turned off, so only the
		// toggle whose value is now true is handled. Each branch shows its panel and hides the
		// other two. ChuanHuan shows only on the first tab and WJiaCheng only on the third. The
		// selected tab label is coloured BtnHei and the others BtnHui.
		if ( UIToggle.current.value )
		{
			if ( UIToggle.current == Toggle1 )
			{
				AlreadyObj.SetActive(true);
				UnfamiliarObj.SetActive(false);
				IdentityObj.SetActive(false);
				ChuanHuan.SetActive(true);
				WJiaCheng.gameObject.SetActive(false);
				
				togLab1.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_YiJieJiao, LangTable.BtnHei);
				togLab2.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiJieJiao, LangTable.BtnHui);
				togLab3.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiFen, LangTable.BtnHui);
			}
			else if ( UIToggle.current == Toggle2 )
			{
				AlreadyObj.SetActive(false);
				UnfamiliarObj.SetActive(true);
				IdentityObj.SetActive(false);
				// Builds the unfamiliar list on first view only; later selections keep the
				// existing items.
				unfamiliarClass.UpdateUnfamiliarGirlItem();
				ChuanHuan.SetActive(false);
				WJiaCheng.gameObject.SetActive(false);
				
				togLab1.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_YiJieJiao, LangTable.BtnHui);
				togLab2.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiJieJiao, LangTable.BtnHei);
				togLab3.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiFen, LangTable.BtnHui);
			}
			else if ( UIToggle.current == Toggle3 )
			{
				AlreadyObj.SetActive(false);
				UnfamiliarObj.SetActive(false);
				IdentityObj.SetActive(true);
				// Order matters: UpIdentityGirl1 computes allVal, which UpIdentityGirl2 then
				// writes into WJiaCheng.
				identityClass.UpIdentityGirl1 ();
				identityClass.UpIdentityGirl2 ();
				ChuanHuan.SetActive(false);
				WJiaCheng.gameObject.SetActive(true);
				
				togLab1.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_YiJieJiao, LangTable.BtnHui);
				togLab2.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiJieJiao, LangTable.BtnHui);
				togLab3.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiFen, LangTable.BtnHei);
			}
		}
	}
	
	private void InitUI(){
		JiaoBiaoLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
		TitleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_TitleLabel, LangTable.TitleHui);
		VipUnLock.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_Vip3UnLockChuanHuan, LangTable.TextHui);
		VipLab.text = TableManager.LangTable.ColorLang(187, LangTable.TextHui);
		
		// VIP 3 or higher shows the checkbox; below that the unlock hint shows instead.
		if (PropStatic.userInfo.VIP >= 3) {
			VipCheck.SetActive(true);
			VipUnLock.gameObject.SetActive(false);
		}else{
			VipCheck.SetActive(false);
			VipUnLock.gameObject.SetActive(true);
		}
	}
	
	public override void AttachEvent ()
	{
		AddPropChangedNotify ((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent ("backBtn", OnBackBtn);
		AddChildMouseClickEvent ("ChuanHuanBtn", OnChuanHuan);
		AddChildMouseClickEvent ("JiaoBiao", OnJiaoBiao);
		AddChildMouseClickEvent ("VipSprite", OnVipCheck);
	}
	
	public void OnVipCheck(System.Object sender, EventArgs e){
		// Only flips the flag and redraws; nothing is sent until the ChuanHuan button is pressed.
		mIsVipChecked = !mIsVipChecked;
		FindChild("duigou").SetActive(mIsVipChecked);
		RefreshBottom();
	}
	
	private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj){
		// Handles three server replies; other event types pass through the switch with no effect.
		switch (eventType) {
		case NetworkConfig.ApproachesGirlReply:
			GameServer_Player_Messages.ApproachesGirlReply reply = (GameServer_Player_Messages.ApproachesGirlReply)eventObj;
			// Reset at the start of every reply, success or not, so the button accepts clicks
			// again and no values from an earlier reply remain.
			LevelLimit = -1;
			chuan_huan = false;
			if (reply.RetCode != 0) {
				Debug.Log("ApproachesGirlReply Code: " + reply.RetCode);
			}
			mGirlID = 0;
			mSkillExp = 0;
			Miracle = 0;
			AG_TcpManager.Singleton.SendGetServerTime();
			// A reply with a child adds the child's four stats to the player. It also stores a
			// ChildrenData whose attributes is their sum (10+20+30+40 gives 100) and reports
			// progress before refreshing the main window.
			if(reply.Child.HasValue){
				GameServer_Player_Messages.BabyChildInfo child = reply.Child.Value;
				LevelLimit = child.LevelLimit;
				// child.Child is read with .Value, so a BabyChildInfo here must carry its
				// ChildInfo.
				GameServer_Player_Messages.ChildInfo childInfo = child.Child.Value;
				
				PropStatic.userInfo.Attack += childInfo.Attack;
				PropStatic.userInfo.Intelligence += childInfo.Intelligence;
				PropStatic.userInfo.Policy += childInfo.Policy;
				PropStatic.userInfo.Charm += childInfo.Charm;
				PropStatic.propGirl.childList.Add(new ChildrenData { ChildID = childInfo.ChildID, GirlID = childInfo.GirlID, Name = childInfo.Name, Sex = childInfo.Sex, Level = child.Level, LevelLimit = child.LevelLimit, Exp = child.Exp,
					Attack = childInfo.Attack, Intelligence = childInfo.Intelligence, Policy = childInfo.Policy, Charm = childInfo.Charm, attributes = childInfo.Attack + childInfo.Intelligence + childInfo.Policy + childInfo.Charm });
				AchievementTable.achievementRedNoti.AchievementChanged(17, 1);
				MainTaskTable.mainTaskRedNoti.MainTaskChangedValue (17,true, 1);
				// ulong.Parse throws unless GetShiLi returns a plain unsigned number.
				ulong shili = ulong.Parse(PropStatic.userInfo.GetShiLi());
				AchievementTable.achievementRedNoti.AchievementChanged(3, shili);
				MainTaskTable.mainTaskRedNoti.MainTaskChangedValue (3,false, shili);
				UIMain.GetInstance().RefreshUI();
			}
			if(reply.OperationInfo.HasValue){
				// Progress is reported as 1 for a Type 0 request. For other types it is the
				// TimesAvailable held before this reply's counters are copied in just below.
				if (reply.Type == 0) {
					PropStatic.propCollection.DailyTaskChanged (15, 1);
					AchievementTable.achievementRedNoti.AchievementChanged (15, 1);
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue (15,true, 1);
				}else{
					PropStatic.propCollection.DailyTaskChanged (15, PropStatic.propGirl.TimesAvailable);
					AchievementTable.achievementRedNoti.AchievementChanged (15, PropStatic.propGirl.TimesAvailable);
					MainTaskTable.mainTaskRedNoti.MainTaskChangedValue (15, true, PropStatic.propGirl.TimesAvailable);
				}
				 GameServer_Player_Messages.OperationColdingInfo info = reply.OperationInfo.Value;
				PropStatic.propGirl.TimesLimited = info.TimesLimited;
				PropStatic.propGirl.TimesAvailable = info.TimesAvailable;
				PropStatic.propGirl.AvailableTime = info.AvailableTime;
			}
			// Type 0 is the single request: the loop ends with break after starting the scroll, so
			// only the first result is used. With no results the panel is simply hidden.
			if (reply.Type == 0) {
				if (reply.ResultLength == 0) {
					ChuanHuanPanel.SetActive(false);
				}
				for (int i = 0; i < reply.ResultLength; i++) {
					GameServer_Player_Messages.ApproachesGirlResult result = reply.Result(i).Value;
					Miracle = result.Miracle;
					// Indexing girlDic requires every result GirlID to be an owned girl; a missing
					// key throws.
					PropStatic.propGirl.girlDic[result.GirlID].SkillExp += result.SkillExp;
					mGirlID = (int)result.GirlID;
					mSkillExp = (int)result.SkillExp;
					int number = 0;
					// number stays 0 when no list item has the result's GirlID.
					GameObject temp = alreadyClass.list[0].girlObj;
					for (int j = 0; j < alreadyClass.list.Count; j++) {
						if (mGirlID == alreadyClass.list[j].gD.GirlID) {
							temp = alreadyClass.list[j].girlObj;
							number = j;
							break;
						}
					}
					// Puts the scroll view and clip back at the captured start before springing,
					// so the target from GetOffSetY is measured from a known place.
					alreadyClass.ScrollView.ResetPosition();
					alreadyClass.ScrollView.transform.localPosition = scrollPos;
					alreadyClass.ScrollView.panel.clipOffset = panelPos;
					
					Debug.Log("Current Pos: " + number);
					
					// Springs at strength 8 to the item's offset; PlayAnimation runs when the
					// spring finishes.
					SpringPanel sp = SpringPanel.Begin(alreadyClass.ScrollView.gameObject, new Vector3(0f, GetOffSetY(number),0f), 8f);
					sp.onFinished = PlayAnimation;
					break;
				}
				// Miracle holds the value from the first result, so this opens UI_ShenJi only when
				// that result had Miracle 1.
				if (Miracle == 1) {
					UI_ShenJi.LoadSelf ().RefreshUI (2206,2226);
				}
			}else if (reply.Type == 1) {
				// Type 1 sums experience per girl, since the same girl can appear in several
				// results; results (5, 10) and (5, 20) give one entry, 5 mapped to 30.
				ChuanHuanPanel.SetActive(false);
				Dictionary<int,int> chuan_huan_dic = new Dictionary<int,int>();
				for (int i = 0; i < reply.ResultLength; i++) {
					GameServer_Player_Messages.ApproachesGirlResult result = reply.Result(i).Value;
					
					PropStatic.propGirl.girlDic[result.GirlID].SkillExp += result.SkillExp;

					//传两次同类型的妾
					if (chuan_huan_dic.ContainsKey((int)result.GirlID)) {
						chuan_huan_dic[(int)result.GirlID] += (int)result.SkillExp;
					} else {
						chuan_huan_dic[(int)result.GirlID] = (int)result.SkillExp;
					}
				}
				UI_GirlChuanHuanResult.LoadSelf().RefreshUI(0, 0, true, chuan_huan_dic);
			}
			RefreshBottom();
			break;
		case NetworkConfig.RecoveryGirlOperationReply:
			// Replaces the use counters and the item count from the reply, then redraws the bottom
			// bar, which leaves the countdown state once TimesAvailable is above zero.
			GameServer_Player_Messages.RecoveryGirlOperationReply r = (GameServer_Player_Messages.RecoveryGirlOperationReply)eventObj;
			
			if(r.OperationInfo.HasValue){
				 GameServer_Player_Messages.OperationColdingInfo info = r.OperationInfo.Value;
				PropStatic.propGirl.TimesLimited = info.TimesLimited;
				PropStatic.propGirl.TimesAvailable = info.TimesAvailable;
				PropStatic.propGirl.AvailableTime = info.AvailableTime;
			}
			if(r.Item.HasValue){
				 GameServer_Player_Messages.ItemInfo p = r.Item.Value;
				PropStatic.propItem.SetItemCount(ref p);
			}
			RefreshBottom();
			break;
			
		case NetworkConfig.ChangeGirlTitleReply:
			GameServer_Player_Messages.ChangeGirlTitleReply c = (GameServer_Player_Messages.ChangeGirlTitleReply)eventObj;
			
			if(c.RetCode == 0){
				// The old title is read before it is overwritten, so the result window gets both
				// the old and the new title.
				int qianhou = (int)PropStatic.propGirl.girlDic[c.GirlID].Title;
				UI_GirlCeFengResult.LoadSelf().RefreshUI((int)c.GirlID, qianhou, (int)c.Title);
				PropStatic.propGirl.girlDic[c.GirlID].Title = c.Title;
				identityClass.UpIdentityGirl1 ();
				identityClass.UpIdentityGirl2 ();
			}
			break;
		}
	}
	
	/// <summary>
	/// Returns the scroll target for the item at index: 295 units per step counted from index 1,
	/// plus 30. Index 1 gives scrollPos.y + 30, index 3 gives scrollPos.y + 620, and index 0 gives
	/// scrollPos.y - 265.
	/// </summary>
	private float GetOffSetY(int index){
		int fist = 1; //初始位置没有滑动
		int desCount = index - fist;
		return scrollPos.y + desCount * 295 + 30f;
	}
	
	/// <summary>
	/// Copies the matched list item into ChuanHuanMask and turns off its BoxCollider2D so the copy
	/// takes no clicks. It then pulses the copy with a ping-pong scale tween and schedules
	/// DesGirlObj after 2.2. Nothing happens if no item has mGirlID.
	/// </summary>
	private void PlayAnimation(){
		ChuanHuanMask.SetActive(true);
		for (int i = 0; i < alreadyClass.list.Count; i++) {
			if (mGirlID == alreadyClass.list[i].gD.GirlID) {
				mGirlObj = GameObject.Instantiate(alreadyClass.list[i].girlObj);
				mGirlObj.transform.SetParent(ChuanHuanMask.transform);
				mGirlObj.SetActive(true);
				mGirlObj.transform.localScale = Vector3.one;
				mGirlObj.transform.localPosition =Vector3.zero;
				BoxCollider2D tp = mGirlObj.GetComponent<BoxCollider2D>();
				if (tp != null) {
					tp.enabled = false;
				}
				
				TweenScale ts = TweenScale.Begin(mGirlObj, 0.9f, new Vector3(1.1f, 1.1f, 1f));
				ts.style = UITweener.Style.PingPong;
				//dengdai动画播发完毕
				Invoke(DesGirlObj, 2.2f);
				break;
			}
		}
	}
	
	/// <summary>
	/// Removes the copy, shows the single result with mGirlID and mSkillExp, and hides the panel.
	/// </summary>
	private void DesGirlObj(){
		if (mGirlObj != null) {
			GameObject.Destroy(mGirlObj);
			mGirlObj = null;
		}
		UI_GirlChuanHuanResult.LoadSelf().HideWindow();
		UI_GirlChuanHuanResult.LoadSelf().RefreshUI(mGirlID, mSkillExp, false, null);
		ChuanHuanPanel.SetActive(false);
	}

	public void OnChuanHuan(System.Object sender, EventArgs e){
		// With no uses left, a dialog asks about spending item 26. Confirming sends the recovery
		// request only if the player holds at least one; otherwise a HUD message appears. Both
		// buttons return true.
		if (chuan_huan) {
			return;
		}
		
		if (PropStatic.propGirl.TimesAvailable <= 0) {
			int id = 26;
			ItemConfig cfg = TableManager.ItemTable.ItemDic[id];
			string itemName = TableManager.LangTable.GetLang(cfg.Name);
			string note = TableManager.LangTable.GetLang(LangKey.UIHongYan_IsHuiFuJingLi, LangTable.Green + itemName + "×1" + LangTable.E);
			string btnConfirm = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
			string btnCancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
			UIMessage.ShowTwo(id, note, btnConfirm, btnCancel, (string btnText) => {
				ItemData data = PropStatic.propItem.GetItemById(26); 
				int itemCount = 0;
				if (data != null) {
					itemCount = data.ItemAmount;
				}
				if (itemCount > 0) {
					AG_TcpManager.Singleton.SendRecoveryGirlOperation();
				} else {
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, TableManager.LangTable.GetLang(cfg.Name)), 1.5f, true);
				}
				return true;
			}, (string btnText) => {
				return true;
			});
			
		}else{
			//请求
			chuan_huan = true;
			ChuanHuanPanel.SetActive(true);
			ChuanHuanMask.SetActive(false);
			UInt16 vip = mIsVipChecked == true ? (UInt16)1 : (UInt16)0;
			
			AG_TcpManager.Singleton.SendApproachesGirl(vip);
		}
	}
	
	public void OnJiaoBiao(System.Object sender, EventArgs e){
		UI_Rule.LoadSelf(6).ShowWindow();
	}

	public void OnBackBtn(System.Object sender, EventArgs e)
	{
		// Closes the window first, then restores the main window's background sound and notices.
		Cleanup();
		UIMain.GetInstance().PlayMainBgSound();
		UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
	}

	/// <summary>
	/// Owned-girl tab with one item per GirlData; ItemObj keeps the widget references so later
	/// refreshes update labels without rebuilding.
	/// </summary>
	public class AlreadyClass
	{
		public UIScrollView ScrollView;
		public UICenterOnChild centerChild;
		public UIGrid m_grid;
		public GameObject alreadyItem;
		public List<ItemObj> list = new List<ItemObj>();
		
		public void InitAlreadyClass(GameObject gameObj){
			ScrollView = UnityUtil.FindChild(gameObj.transform, "ScrollView").GetComponent<UIScrollView>();
			ScrollView.boundsOffset = -100;
			m_grid = UnityUtil.FindChild(gameObj.transform, "m_grid").GetComponent<UIGrid>();
			// The template is hidden; the visible items are clones of it.
			alreadyItem = UnityUtil.FindChild(gameObj.transform, "alreadyItem").gameObject; alreadyItem.SetActive(false);
		}
		
		public void UpdateAlreadyGirlItem ()
		{
			// Once the grid has items, only the existing ones are refreshed, so girls added since
			// the first build get no new item here.
			if (m_grid.gameObject.transform.childCount > 0) {
				for (int i = 0; i < list.Count; i++) {
					list[i].Refresh();
				}
				return;
			}
			
			// Nothing is built while girlDic is empty, so a later call can still build the list.
			if (PropStatic.propGirl.girlDic.Count == 0) {
				return;
			}
			
			NGUITools.DestroyChildren(m_grid.gameObject.transform);			
			List<KeyValuePair<uint, GirlData>> sortList = new List<KeyValuePair<uint, GirlData>>(PropStatic.propGirl.girlDic);
			// Orders by Exiled first, so girls with Exiled 0 come before exiled ones, then by
			// GirlID; (Exiled 0, id 9) comes before (Exiled 1, id 2).
			sortList.Sort(delegate(KeyValuePair<uint, GirlData> s1, KeyValuePair<uint, GirlData> s2) {
				if (s1.Value.Exiled == s2.Value.Exiled) {
					return s1.Value.GirlID.CompareTo(s2.Value.GirlID);
				} else {
					return s1.Value.Exiled.CompareTo(s2.Value.Exiled);
				}
			});
			for (int i = 0; i < sortList.Count; i++) {
				AddAlreadyGirlItem(sortList[i], i);
			}
			m_grid.Reposition();
			ScrollView.ResetPosition();
		}
		
		public void AddAlreadyGirlItem(KeyValuePair<uint, GirlData> pair, int index){
			GirlData gD = pair.Value;
			GameObject temp = GameObject.Instantiate(alreadyItem);
			temp.transform.SetParent(m_grid.gameObject.transform);
			temp.SetActive(true);
			// Names from 1000 upward have the same length for indexes below 9000, so they order by
			// name as they do by index.
			temp.name = (1000 + index).ToString ();
			temp.transform.localScale = Vector3.one;
			temp.transform.localPosition = Vector3.zero;
			
			ShowNetImage girlIcon = UIWindow.FindChild(temp.transform, "girlIcon").GetComponent<ShowNetImage>();
			UILabel intimateLab = UIWindow.FindChild(temp.transform, "intimateLab").GetComponent<UILabel>();
			UILabel charmLab = UIWindow.FindChild(temp.transform, "charmLab").GetComponent<UILabel>();
			UILabel NameLabel = UIWindow.FindChild(temp.transform, "NameLabel").GetComponent<UILabel>();
			GameObject mask = UIWindow.FindChild(temp.transform, "mask").gameObject;
			
			intimateLab.text = pair.Value.Intimacy.ToString();
			charmLab.text = pair.Value.Charm.ToString();
			GirlConfig cfg = null;
			// The config lookup may fail; the item then keeps its labels but gets no icon, name,
			// mask state or click handler.
			TableManager.GirlTable.dic.TryGetValue((int)pair.Key, out cfg);
			if (cfg != null) {
				girlIcon.StartCorTexture(cfg.Icon1);
				ulong exiled = pair.Value.Exiled;
				if (exiled != 0) {
					mask.SetActive(true);
				} else {
					mask.SetActive(false);
				}
				NameLabel.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextBai);
				// gD is captured, so the Exiled check uses that object's value at click time;
				// clicks on exiled girls open nothing.
				AddMouseClickEvent(temp, delegate(System.Object sender, EventArgs e) {
					if (gD.Exiled != 0) {
						return;
					}
					UI_GirlView.LoadSelf().RefreshUI(pair.Value, cfg);
				});
			}
			
			ItemObj i = new ItemObj();
			i.girlIcon = girlIcon;
			i.intimateLab = intimateLab;
			i.charmLab = charmLab;
			i.NameLabel = NameLabel;
			i.mask = mask;
			i.gD = gD;
			i.girlObj = temp;
			list.Add(i);
		}
		
		public class ItemObj{
			public ShowNetImage girlIcon;
			public UILabel intimateLab;
			public UILabel charmLab;
			public UILabel NameLabel;
			public GameObject mask;
			public GirlData gD;
			public GameObject girlObj;
			
			/// <summary>
			/// Updates intimacy and charm from gD; the mask is updated only when the girl has a
			/// config entry.
			/// </summary>
			public void Refresh(){
				intimateLab.text = gD.Intimacy.ToString();
				charmLab.text = gD.Charm.ToString();
				GirlConfig cfg = null;
				TableManager.GirlTable.dic.TryGetValue((int)gD.GirlID, out cfg);
				if (cfg != null) {
					ulong exiled = gD.Exiled;
					if (exiled != 0) {
						mask.SetActive(true);
					} else {
						mask.SetActive(false);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Not-yet-met tab: one item per configured girl with no entry in girlDic, built once.
	/// </summary>
	public class UnfamiliarClass
	{
		public UIScrollView ScrollView;
		public UIGrid m_grid;
		public GameObject unfamiliarItem;
		private UILabel NoUnFamiliarLab;
		
		public void InitUnfamiliarClass(GameObject gameObj){
			ScrollView = UnityUtil.FindChild(gameObj.transform, "ScrollView").GetComponent<UIScrollView>();
			ScrollView.boundsOffset = -100;
			m_grid = UnityUtil.FindChild(gameObj.transform, "m_grid").GetComponent<UIGrid>();
			unfamiliarItem = UnityUtil.FindChild(gameObj.transform, "unfamiliarItem").gameObject; unfamiliarItem.SetActive(false);
			
			NoUnFamiliarLab = UnityUtil.FindChild(gameObj.transform, "NoUnFamiliarLab").GetComponent<UILabel>();
			NoUnFamiliarLab.text = TableManager.LangTable.ColorLang(747, LangTable.TextBai);
		}
		
		public void UpdateUnfamiliarGirlItem(){
			// Returns at once if items already exist, so the list and the empty label reflect the
			// first build.
			if (m_grid.gameObject.transform.childCount > 0) {
				return;
			}
			
			NGUITools.DestroyChildren(m_grid.gameObject.transform);
			foreach (KeyValuePair<int, GirlConfig> pair in TableManager.GirlTable.dic) {				
				GirlData data = null;
				PropStatic.propGirl.girlDic.TryGetValue((uint)pair.Key, out data);
				if (data == null) {
					AddUnfamiliarGirlItem(pair);
				}
			}
			m_grid.Reposition();
			ScrollView.ResetPosition();
			// The empty-state label shows only when every configured girl is owned.
			if (m_grid.gameObject.transform.childCount == 0) {
				NoUnFamiliarLab.gameObject.SetActive(true);
			} else {
				NoUnFamiliarLab.gameObject.SetActive(false);
			}
		}
		
		public void AddUnfamiliarGirlItem(KeyValuePair<int, GirlConfig> pair){
			GameObject temp = GameObject.Instantiate(unfamiliarItem);
			temp.transform.SetParent(m_grid.gameObject.transform);
			temp.SetActive(true);
			temp.transform.localScale = Vector3.one;
			temp.transform.localPosition = Vector3.zero;
			
			ShowNetImage girlIcon = UIWindow.FindChild(temp.transform, "girlIcon").GetComponent<ShowNetImage>();
			girlIcon.StartCorTexture(pair.Value.Icon1);
			UILabel descLab = UIWindow.FindChild(temp.transform, "descLab").GetComponent<UILabel>();
			UILabel wayLab1 = UIWindow.FindChild(temp.transform, "wayLab1").GetComponent<UILabel>();
			UILabel wayLab2 = UIWindow.FindChild(temp.transform, "wayLab2").GetComponent<UILabel>();
			descLab.text = TableManager.LangTable.ColorLang(pair.Value.Des1, LangTable.TextBai);
			wayLab1.text = TableManager.LangTable.ColorLang(LangKey.UI_UnLock, LangTable.TextYellow);
			wayLab2.text = TableManager.LangTable.ColorLang(pair.Value.Des2, LangTable.TextYellow);
		}
	}
	
	/// <summary>
	/// Title tab: eleven fixed title rows, IdentityItem1 to IdentityItem11, filled from the
	/// player's girls by title level.
	/// </summary>
	public class IdentityClass{
		public UIScrollView ScrollView;
		public Vector3 m_startPos;
		public UIGrid m_grid1, m_grid2;
		
		public Vector2 panelpos = new Vector2(0f, 0f);
		
		/// <summary>
		/// Spring target y, fixed in InitIdentityClass as the start y plus 1365 + 1260 (2625 in
		/// all).
		/// </summary>
		private float offY;
		/// <summary>
		/// Sum of each row's bonus times its girl count; UpIdentityGirl1 builds it and
		/// UpIdentityGirl2 shows it.
		/// </summary>
		double allVal;
		private List<Transform> titleObjList = new List<Transform>();
		/// <summary>
		/// mCurOffset stays -1 until the first non-empty row from the fourth row on; mGridHeight is
		/// the per-row height used by UpdateSpriteHeight.
		/// </summary>
		int mCurOffset = -1, mGridHeight = 242;
		
		public void InitIdentityClass(GameObject gameObj){
			ScrollView = UIWindow.FindChild(gameObj.transform, "ScrollView").GetComponent<UIScrollView>();
			m_startPos = ScrollView.transform.localPosition;
			offY = m_startPos.y + 1365 + 1260;
			m_grid1 = UIWindow.FindChild(gameObj.transform, "m_grid1").GetComponent<UIGrid>();
			m_grid2 = UIWindow.FindChild(gameObj.transform, "m_grid2").GetComponent<UIGrid>();
			
			// Rows are stored in name order, IdentityItem1 first; UpIdentityGirl1 maps index i to
			// title level 11 - i.
			for (int i = 1; i <= 11; i++) {
				titleObjList.Add(UIWindow.FindChild(gameObj.transform, "IdentityItem"+i).transform);
			}
		}

		public void UpIdentityGirl1 ()
		{
			// Reset so each call recomputes the total.
			allVal = 0;
			for (int i = 0; i < titleObjList.Count; i++) {
				Transform tempObj = titleObjList[i];
				// Index 0 is level 11 and index 10 is level 1, so GirlConferringTable must hold
				// every level from 1 to 11.
				int lvl = 11 - i;
				List<GirlData> tempList = PropStatic.propGirl.GetGirlListByTitle(lvl);
				GirlConferringConfig cfg = TableManager.GirlConferringTable.dic[lvl];

				string jinduStr = string.Empty;
				// The last row (level 1) shows only a count; the other rows show count/cfg.Num,
				// such as (2/3).
				if (i == 10) {
					jinduStr = "(" + tempList.Count + ")";
				} else {
					jinduStr = "(" + tempList.Count + "/" + cfg.Num + ")";
				}
				UIWindow.FindChild(tempObj, "JinDuLabel").GetComponent<UILabel>().text = jinduStr;

				string tiaojianStr = TableManager.LangTable.ColorLang(LangKey.UIHongYan_ListView_TiaoJian, LangTable.TextGold, cfg.IntimacyCondition, cfg.CharmCondition);
				UIWindow.FindChild(tempObj, "tiaoJianLab").GetComponent<UILabel>().text = tiaojianStr;

				// AttUp is divided by 100 and rounded to one decimal (250 gives 2.5); that value
				// times the row's count is added to allVal.
				double ss = System.Math.Round ((double)(cfg.AttUp / 100f), 1);
				allVal += ss * tempList.Count;
				string xiaoguoStr = TableManager.LangTable.ColorLang(LangKey.UIHongYan_ListView_XiaoGuo, LangTable.TextGold) + ss.ToString() + "%";
				UIWindow.FindChild(tempObj, "xiaoGuoLab").GetComponent<UILabel>().text = xiaoguoStr;

				// The first three rows (levels 11, 10, 9) use fixed slots hy1 onward. Row i clears
				// slots 1 to i+1, then fills one slot per girl; a slot that is not found is
				// skipped.
				if (i <= 2) {
					for (int k = 0; k <= i; k++) {
						Transform tempHyObj = UIWindow.FindChild(tempObj, "hy" + (k + 1));
						if (tempHyObj != null) {
							UIWindow.FindChild(tempHyObj, "hyPic").gameObject.SetActive(false);
							UIWindow.FindChild(tempHyObj, "hyBg").gameObject.SetActive(false);
							UIWindow.FindChild(tempHyObj, "hyLab").gameObject.SetActive(false);
						}
					}
					for (int j = 0; j < tempList.Count; j++) {
						Transform tempHyObj = UIWindow.FindChild(tempObj, "hy" + (j + 1));
						GirlData girl = tempList[j];
						if (tempHyObj != null) {
							ShowNetImage sni = UIWindow.FindChild(tempHyObj, "hyPic").GetComponent<ShowNetImage>();
							sni.gameObject.SetActive(true);
							GirlConfig gcfg = TableManager.GirlTable.dic[(int)girl.GirlID];
							sni.StartCorTexture(gcfg.Icon1);
							UIWindow.FindChild(tempHyObj, "hyBg").gameObject.SetActive(true);
							UILabel hyLab = UIWindow.FindChild(tempHyObj, "hyLab").GetComponent<UILabel>();
							hyLab.gameObject.SetActive(true);
							hyLab.text = TableManager.LangTable.ColorLang(gcfg.Name, LangTable.TextBai);
						}
						if (tempHyObj != null)
						AddMouseClickEvent(tempHyObj.gameObject, delegate(object sender, EventArgs e) {
							UI_GirlDetail.LoadSelf().ShowWindow();
							UI_GirlDetail.LoadSelf().RefreshUI(girl);
						});
					}
				} else {
					// The other rows size their background to the count, clone hyTemp into a grid
					// rebuilt on every call, and get a header click that collapses or expands the
					// row.
					UISprite bgSprite = UIWindow.FindChild(tempObj, "bgIcon2").GetComponent<UISprite>();
					UpdateSpriteHeight(bgSprite, tempList.Count);
					if (tempList.Count > 0 && mCurOffset == -1) {
						mCurOffset = (int)(tempObj.localPosition.y - bgSprite.height);
					}
					GameObject temp = UIWindow.FindChild(tempObj, "hyTemp").gameObject;
					temp.SetActive(false);
					UIGrid grid = UIWindow.FindChild(tempObj, "Grid").GetComponent<UIGrid>();
					NGUITools.DestroyChildren(grid.gameObject.transform);
					for (int j = 0; j < tempList.Count; j++) {
						GirlData girl = tempList[j];
						GameObject tempItem = GameObject.Instantiate (temp);
						tempItem.SetActive (true);
						tempItem.transform.SetParent (grid.gameObject.transform);
						tempItem.transform.localScale = Vector3.one;
						tempItem.transform.localPosition =Vector3.zero;
						
						ShowNetImage sni = UIWindow.FindChild(tempItem.transform, "hyPic").GetComponent<ShowNetImage>();
						GirlConfig gcfg = TableManager.GirlTable.dic[(int)girl.GirlID];
						sni.StartCorTexture(gcfg.Icon1);
						
						UILabel hyLab = UIWindow.FindChild(tempItem.transform, "hyLab").GetComponent<UILabel>();
						hyLab.text = TableManager.LangTable.ColorLang(gcfg.Name, LangTable.TextBai);
						
						AddMouseClickEvent(tempItem, delegate(object sender, EventArgs e) {
							UI_GirlDetail.LoadSelf().ShowWindow();
							UI_GirlDetail.LoadSelf().RefreshUI(girl);
						});
					}
					grid.Reposition();
					
					// isOpen is captured per row, so each header toggles its own row; collapsing
					// scales the grid and background to zero height. Rows with no girls ignore
					// clicks.
					bool isOpen = true;
					AddMouseClickEvent(UIWindow.FindChild(tempObj, "bgIcon1").gameObject, delegate(object sender, EventArgs e) {
						if (tempList.Count == 0) {
							return;
						}
						if (isOpen) {
							grid.gameObject.transform.localScale = new Vector3(1, 0, 1);
							bgSprite.gameObject.transform.localScale = new Vector3(1, 0, 1);
						} else {
							grid.gameObject.transform.localScale = new Vector3(1, 1, 1);
							bgSprite.gameObject.transform.localScale = new Vector3(1, 1, 1);
						}
						isOpen = !isOpen;
					});
				}
			}
		}

		/// <summary>
		/// Three items per row, each row mGridHeight plus 5: count 3 gives 247, count 4 gives two
		/// rows and 494, and count 0 gives 2. The width is always 602.
		/// </summary>
		void UpdateSpriteHeight(UISprite bgSprite, int count)
		{
			if (count == 0) {
				bgSprite.height = 2;
			} else if (count % 3 == 0) {
				int row = count / 3;
				bgSprite.height = row * mGridHeight + 5 * row;
			} else {
				int row = count / 3 + 1;
				bgSprite.height = row * mGridHeight + 5 * row;
			}
			bgSprite.width = 602;
		}

		/// <summary>
		/// Resets the scroll to its start, springs to offY, then writes allVal into the parent
		/// window's WJiaCheng. UpIdentityGirl1 must run first, and the window instance must exist.
		/// </summary>
		public void UpIdentityGirl2(){
			ScrollView.ResetPosition();
			ScrollView.transform.localPosition = m_startPos;
			ScrollView.panel.clipOffset = panelpos;
			
			SpringPanel.Begin(ScrollView.gameObject, new Vector3(m_startPos.x, offY, m_startPos.z), 8f);

			UI_GirlListView.GetInstance().WJiaCheng.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_WeiFenZongJiaCheng, LangTable.TextBai) + allVal.ToString() + "%";
		}
	}
}
