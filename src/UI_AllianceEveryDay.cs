/*
 * Lists the guild's daily contribution options from gcTable.upList and lets the player pick one
 * per day. LoadSelf creates the window, and OnInit finds the grid and hides the template row.
 * InitUI must then be called to build one row per config entry. The first three entries cost
 * diamonds and the rest cost items. Each row's build button checks that cost, sends the build
 * request, records the chosen id in BuildToday and switches every row to the built state, using
 * the handles kept in list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_AllianceEveryDay : UIWindow
{
	//SingleTon
	static UI_AllianceEveryDay _instance;

	/// <summary>
	/// InitUI fills this with each row's button and built label; a build click walks it to hide
	/// every button and label.
	/// </summary>
	List<ItemObj> list = new List<ItemObj> ();

	//controller
	UILabel titleLabel;
	/// <summary>
	/// Diamond balance label, set from GetDiamond when InitUI runs.
	/// </summary>
	public UILabel DiamondVal;
	UIScrollView mScrollView;
	UIGrid mGrid;
	GameObject ItemTmp;

	class ItemObj
	{
		public UILabel HaveBuild;
		public GameObject BuildBtn;
	}

	public UI_AllianceEveryDay ()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup ()
	{
		if (_instance != null) {
			_instance.Destroy ();
			_instance = null;
		}
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}
	
	public static UI_AllianceEveryDay GetInstance ()
	{
		return _instance;
	}
	
	public static UI_AllianceEveryDay LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceEveryDay> ("Prefabs/UI/Alliance/UI_AllianceEveryDay.prefab");
		}
		
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();

		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		DiamondVal = FindChildComponent<UILabel> ("DiamondVal");
		mScrollView = FindChildComponent<UIScrollView> ("mScrollView");
		mGrid = FindChildComponent<UIGrid> ("mGrid");
		ItemTmp = FindChild ("ItemTmp");
		ItemTmp.SetActive (false);
	}

	public void InitUI ()
	{
		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_EveryDay, LangTable.TitleLiang);
		DiamondVal.text = LangTable.TextHui + PropStatic.userInfo.GetDiamond () + LangTable.E;
		// Removes rows from any earlier build before new clones are added.
		NGUITools.DestroyChildren (mGrid.gameObject.transform);

		for (int i = 0; i<TableManager.gcTable.upList.Count; i++) {
			GuildContributeConfig cfg = TableManager.gcTable.upList [i];
			GameObject Item = UnityEngine.Object.Instantiate (ItemTmp) as GameObject;
			Item.SetActive (true);
			Item.transform.SetParent (mGrid.gameObject.transform);
			Item.transform.localScale = Vector3.one;
			Item.transform.localPosition = Vector3.zero;

			UISprite ItemParent = FindChildComponent<UISprite> ("ItemParent", Item);
			UILabel Name = FindChildComponent<UILabel> ("Name", Item);
			UILabel Cost = FindChildComponent<UILabel> ("Cost", Item);
			UILabel CostVal = FindChildComponent<UILabel> ("CostVal", Item);
			UILabel EffectThree = FindChildComponent<UILabel> ("EffectThree", Item);
			UILabel HaveBuild = FindChildComponent<UILabel> ("HaveBuild", Item);
			GameObject BuildBtn = FindChild ("BuildBtn", Item);
			UILabel BuildLab = FindChildComponent<UILabel> ("BuildLab", Item);
			GameObject CostPic = FindChild ("CostPic", Item);

			int type = -1;
			// Position decides the currency. Entries i = 0 to 2 are type 0 and cost cfg.Diamonds.
			// Any later entry is type 1 and costs cfg.ItemNum of the item cfg.ItemId; for example,
			// the fourth entry (i = 3) is paid in items.
			if (i >= 0 && i <= 2) {
				type = 0;
				CostPic.SetActive (true);
				CostVal.text = LangTable.TextBai + cfg.Diamonds + LangTable.E;
			} else {
				type = 1;
				CostPic.SetActive (false);
				ItemConfig itemCfg = TableManager.ItemTable.ItemDic [cfg.ItemId];
				CostVal.text = TableManager.LangTable.ColorLang (itemCfg.Name, LangTable.TextBai) + "×" + cfg.ItemNum;
				Vector3 p = CostVal.transform.localPosition;
				// Item-cost rows hide CostPic and move CostVal 30 units left.
				CostVal.transform.localPosition = new Vector3 (p.x - 30, p.y, p.z);
			}

			// The background sprite is named by 1-based position, so the first row uses "1".
			ItemParent.spriteName = (i + 1).ToString ();
			Name.text = TableManager.LangTable.ColorLang (cfg.ContributeName, LangTable.TextBai);
			Cost.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_ED_Cost, LangTable.TextBai);
			EffectThree.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_ED_Effect, LangTable.TextBai, cfg.GuildExp, cfg.Asset, cfg.Contribution);
			HaveBuild.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_HasBuild, LangTable.TextBai);
			BuildLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Build, LangTable.BtnHei);
			// A BuildToday of 0 shows every build button. Any other value hides all buttons and
			// shows the built label only on the row whose cfg.ID equals BuildToday.
			if (PropStatic.propStage.BuildToday == 0) {
				BuildBtn.SetActive (true);
				HaveBuild.gameObject.SetActive (false);
			} else {
				BuildBtn.SetActive (false);
				if (PropStatic.propStage.BuildToday == cfg.ID) {
					HaveBuild.gameObject.SetActive (true);
				} else {
					HaveBuild.gameObject.SetActive (false);
				}
			}
				
			// type, cfg and HaveBuild are declared inside the loop body, so each row's handler
			// keeps its own entry's values.
			UI_AllianceEveryDay.AddMouseClickEvent (BuildBtn, (object o, EventArgs e) => {
				if (type == 0) {
					// Too few diamonds sends nothing and offers the charge window instead.
					if (PropStatic.userInfo.Diamond < (ulong)cfg.Diamonds) {
						string text = TableManager.LangTable.GetLang (LangKey.UICollectCost);
						string c = TableManager.LangTable.GetLang (LangKey.UI_Confirm);
						string c1 = TableManager.LangTable.GetLang (LangKey.UI_Cancel);			
						UIMessage.ShowTwo (UIMessage.Type_Ok, text, c, c1, btText => {
							UI_Charge.LoadSelf ().ShowWindow ();
							return true;
						}, bnText => {
							return true;
						});
						return;
					}
				} else {
					// Too few items sends nothing and shows a HUD message naming the missing item.
					if (PropStatic.propItem.MyItemCountForId (cfg.ItemId) < cfg.ItemNum) {
						ItemConfig itemCfg = TableManager.ItemTable.ItemDic [cfg.ItemId];
						UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_ED_Item, TableManager.LangTable.GetLang (itemCfg.Name)), 1.5f);
						return;
					}
				}
					
				AG_TcpManager.Singleton.SendBuildGuild ((ushort)cfg.ID);
				// Set right after sending, before any server reply, so a later InitUI in this
				// session already shows this row as built.
				PropStatic.propStage.BuildToday = (ushort)cfg.ID;
				// Hides the buttons and labels on all rows, then shows the built label on the
				// clicked row only.
				foreach (ItemObj item in list) {
					item.BuildBtn.SetActive (false);
					item.HaveBuild.gameObject.SetActive (false);
				}
				HaveBuild.gameObject.SetActive (true);
			});

			ItemObj obj = new ItemObj ();
			obj.HaveBuild = HaveBuild;
			obj.BuildBtn = BuildBtn;
			list.Add (obj);
		}

		// Lays out the new rows, then scrolls back to the start and keeps the view within its
		// bounds.
		mGrid.Reposition ();
		mScrollView.ResetPosition ();
		mScrollView.RestrictWithinBounds (false);
	}

	public void RefreshUI ()
	{
		for (int i = 0; i<list.Count; i++) {
		}
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
	}

	public void OnCloseBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}
}
