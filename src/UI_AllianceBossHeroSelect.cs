/*
 * Lists the player's heroes for an alliance boss and lets one be sent to the boss window or
 * restored with an item. RefreshUI marks every hero's BattleStatus from the boss's available and
 * unavailable lists. It then either rewrites the buttons of the existing rows or rebuilds the
 * whole grid in fighting-power order. UpdateItem builds one row and records its handles in
 * tmpList, which the in-place path relies on, and OnSortBtn flips the order and forces a rebuild.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GameServer_Player_Messages;

public class UI_AllianceBossHeroSelect : UIWindow 
{
	private static UI_AllianceBossHeroSelect _instance;
	/// <summary>
	/// Handles kept for each row, so RefreshUI can rewrite a row's button without rebuilding the
	/// row.
	/// </summary>
	private class ItemObj
	{
		public ShowNetImage HeroPic;
		public UILabel battleLab;
		public UISprite battleBtn;
		public GameObject battleObj;

		public HeroConfig cfg;
		public HeroData data;
	}

	public UILabel                  titleLabel;
	public UILabel 					sortLab;

	private UIScrollView scrollView;
	private UIGrid mGrid;
	private GameObject HeroTmp;
	/// <summary>
	/// Sort direction: true lists higher fighting power first.
	/// </summary>
	private bool mIsDown = true;

	private List<uint> mHeroList;
	private List<uint> mUnHeroList;
	private FightType fType;
	public GuildBossData mData;
	private List<ItemObj> tmpList = new List<ItemObj>();
	/// <summary>
	/// Set by OnSortBtn so that the next RefreshUI rebuilds instead of updating in place; the
	/// rebuild clears it.
	/// </summary>
	private bool isSort;

	/// <summary>
	/// Real time of the last accepted sort click, used to ignore rapid repeat clicks.
	/// </summary>
	private float time;

	public UI_AllianceBossHeroSelect()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup()
	{
		if (_instance != null) {
			_instance.Destroy();
			_instance = null;
		}
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}

	public static UI_AllianceBossHeroSelect GetInstance()
	{
		return _instance;
	}

	public static UI_AllianceBossHeroSelect LoadSelf()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceBossHeroSelect> ("Prefabs/UI/Alliance/UI_LevelHeroSelect.prefab", false);
		}
		
		return _instance;
	}

	public override void OnInit()
	{
		base.OnInit ();
		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		sortLab = FindChildComponent<UILabel> ("sortLab");
		scrollView = FindChildComponent<UIScrollView> ("scrollView");
		mGrid = FindChildComponent<UIGrid> ("mGrid");
		HeroTmp = FindChild ("HeroTmp");
		HeroTmp.SetActive (false);
		InitUI ();
	}

	public void InitUI()
	{
		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UILevel_TitleHerlSelect, LangTable.TitleHui);
		sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightDown, LangTable.BtnHei);
	}

	public void RefreshUI(GuildBossData data)
	{
		mData = data;
		// These are the boss data's own lists, not copies.
		mHeroList = data.AvailableHeros;
		mUnHeroList = data.UnAvableHeros;
		fType = FightType.Legend;
		// Every hero starts as freshen; available heroes become fight, and unavailable ones become
		// unFresh unless they are also listed as available. Heroes in neither list stay freshen.
		foreach (KeyValuePair<int, HeroData> pair in PropStatic.propHero.heroDic)
		{
			pair.Value.BattleStatus = (int)BattleStatus.freshen;
		}
		for(int i=0;i<mHeroList.Count;i++)
		{
			HeroData hd = PropStatic.propHero.heroDic [(int)mHeroList[i]];
			hd.BattleStatus = (int)BattleStatus.fight;
		}
		for (int i =0 ; i< mUnHeroList.Count; i++)
		{
			HeroData hd = PropStatic.propHero.heroDic [(int)mUnHeroList[i]];
			if(hd.BattleStatus != (int)BattleStatus.fight)
			{
				hd.BattleStatus = (int)BattleStatus.unFresh;
			}
		}
		// Rows already exist and no sort was asked for, so only each row's button is rewritten for
		// its new status; row order and membership stay as they were built.
		if(tmpList.Count != 0 && !isSort)
		{
			//只是属性更新
			for(int i=0;i<tmpList.Count;i++)
			{
				ItemObj obj = tmpList[i];
				if(obj.data.BattleStatus == (int)BattleStatus.fight)
				{
					obj.battleBtn.spriteName = "anniu_1";
					obj.battleLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_GoToFight, LangTable.BtnHei);
				}
				else if ( obj.data.BattleStatus == (int)BattleStatus.freshen)
				{
					obj.battleBtn.spriteName = "anniu_2";
					obj.battleLab.text = TableManager.LangTable.ColorLang (LangKey.UI_HuiFu, LangTable.BtnHei);
				}else
				{
					obj.battleObj.SetActive(false);
				}
			}
		}
		else
		{
			isSort = false;
			// A rebuild destroys every row object and, further down, drops the tmpList handles
			// before UpdateItem recreates them.
			NGUITools.DestroyChildren(mGrid.gameObject.transform);
			List<KeyValuePair<int, HeroData>> newList;
			if(mIsDown)
			{
				newList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
				// A pair where both heroes are fight or freshen is ordered by GetFighting, highest
				// first; any other pair is ordered by the BattleStatus value, larger first. The
				// ascending branch reverses both comparisons.
				newList.Sort (delegate(KeyValuePair<int, HeroData> s1, KeyValuePair<int, HeroData> s2) {
					if(s1.Value.BattleStatus == (int)BattleStatus.fight || s1.Value.BattleStatus == (int)BattleStatus.freshen)
					{
						if(s2.Value.BattleStatus == (int)BattleStatus.fight || s2.Value.BattleStatus == (int)BattleStatus.freshen)
						{
							return s2.Value.GetFighting().CompareTo(s1.Value.GetFighting());
						}
					}
					return s2.Value.BattleStatus.CompareTo(s1.Value.BattleStatus);
				});
			}else
			{
				newList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
				newList.Sort (delegate(KeyValuePair<int, HeroData> s1, KeyValuePair<int, HeroData> s2) {
					if(s1.Value.BattleStatus == (int)BattleStatus.fight || s1.Value.BattleStatus == (int)BattleStatus.freshen)
					{
						if(s2.Value.BattleStatus == (int)BattleStatus.fight || s2.Value.BattleStatus == (int)BattleStatus.freshen)
						{
							return s1.Value.GetFighting().CompareTo(s2.Value.GetFighting());
						}
					}
					return s1.Value.BattleStatus.CompareTo(s2.Value.BattleStatus);
				});
			}

			tmpList.Clear();
			for (int i = 0; i < newList.Count; i++) 
			{
				if(newList[i].Value.Exiled == 0)
				{
					//只显示没有阵亡的
					UpdateItem( newList[i].Key);
				}
			}
			mGrid.Reposition ();
			scrollView.boundsOffset = -55;
		}

	}

	public override void AttachEvent()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
		AddChildMouseClickEvent ("sortBtn", OnSortBtn);
	}

	public void OnSortBtn(object sender, EventArgs e)
	{
		// A click within 0.9 seconds of the last accepted one is ignored.
		float f = Time.realtimeSinceStartup;
		if (f - time < 0.9f)
			return;
		
		time = f;
		// The label shows the direction about to take effect: a list that is now descending gets
		// the ascending text.
		if(mIsDown)
		{
			sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightUp, LangTable.BtnHei);
		}
		else
		{
			sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightDown, LangTable.BtnHei);
		}
		mIsDown = !mIsDown;
		isSort = true;
		// Blanks the old rows' textures and button labels before the rebuild destroys them.
		for (int i = 0; i < tmpList.Count; i++) 
		{
			tmpList[i].HeroPic.m_uiTexture.mainTexture = null;
			tmpList[i].battleLab.text = string.Empty;
		}
		RefreshUI (mData);
	}

	public void OnCloseBtn(object sender, EventArgs e)
	{
		Cleanup ();
	}

	public void UpdateItem(int heroId)
	{
		// Both tables are indexed directly, so heroId must exist in each.
		HeroConfig cfg = TableManager.HeroTable.heroDic[heroId];
		HeroData hd = PropStatic.propHero.heroDic[heroId];
		// Each row is a copy of the hidden template, made active and placed under the grid;
		// RefreshUI calls Reposition after all rows are added.
		GameObject obj = GameObject.Instantiate (HeroTmp);
		obj.SetActive (true);
		obj.transform.SetParent (mGrid.gameObject.transform);
		obj.transform.localScale = Vector3.one;
		obj.transform.localPosition = Vector3.zero;
		ShowNetImage icon = FindChildComponent<ShowNetImage> ("HeroPic", obj);
		UISprite heroBg = FindChildComponent<UISprite> ("HeroBg", obj);
		UILabel nameLab = FindChildComponent<UILabel> ("nameLab", obj);
		UILabel levelLab = FindChildComponent<UILabel> ("levelLab", obj);
		UILabel wuLiLab = FindChildComponent<UILabel> ("wuLiLab", obj);
		UILabel fightLab = FindChildComponent<UILabel> ("fightLab", obj);
		UILabel battleLab = FindChildComponent<UILabel> ("battleLab", obj);
		UISprite battleBtn = FindChildComponent<UISprite> ("battleBtn", obj);
		GameObject battleLabObj = FindChild ("battleBtn", obj);
		battleLabObj.SetActive (true);
		
		icon.StartCorTexture (cfg.Icon2);
		icon.gameObject.transform.localPosition = new Vector3 (cfg.TransformX, cfg.TransformY, 0);
		icon.m_uiTexture.width = cfg.Size1;
		icon.m_uiTexture.height = cfg.Size2;
		RankConfig rankConfig = TableManager.RankTabel.GetRankOnRankId (hd.RankID);
		heroBg.spriteName = RankTable.GetRankIconStrOnId (rankConfig.Rank);
		
		nameLab.text = TableManager.LangTable.ColorLang (cfg.Name, LangTable.TextBai);
		levelLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_DengJi, LangTable.TextBai, hd.Level);
		wuLiLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_WuLi, LangTable.TextBai, hd.Attack);
		fightLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_Fighting, LangTable.TextBai, hd.GetFighting());

		// Same rule as the in-place update in RefreshUI: fight and freshen get a button, and any
		// other status hides it.
		if (hd.BattleStatus == (int)BattleStatus.fight) {
			battleBtn.spriteName = "anniu_1";
			battleLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_GoToFight, LangTable.BtnHei);
		} else if (hd.BattleStatus == (int)BattleStatus.freshen) {
			battleBtn.spriteName = "anniu_2";
			battleLab.text = TableManager.LangTable.ColorLang (LangKey.UI_HuiFu, LangTable.BtnHei);
		} else {
			battleLabObj.SetActive(false);
		}

		ItemObj tmpObj = new ItemObj ();
		tmpObj.battleBtn = battleBtn;
		tmpObj.battleLab = battleLab;
		tmpObj.battleObj = battleLabObj;
		tmpObj.HeroPic = icon;
		tmpObj.cfg = cfg;
		tmpObj.data = hd;
		tmpList.Add (tmpObj);
		// The handler reads tmpObj.data when clicked, so a later in-place refresh changes what the
		// click does without registering it again.
		AddMouseClickEvent (battleLabObj, (object o,EventArgs e) => {
			// With at least one item 13 owned, a confirm dialog sends the recovery request for
			// this hero with fType and the boss id; with none, a notice shows for 1.5 seconds.
			if( tmpObj.data.BattleStatus == (int)BattleStatus.freshen)
			{
				if(PropStatic.propItem.MyItemCountForId(13)>0)
				{
					ItemConfig ic = TableManager.ItemTable.ItemDic[13];
					string str = LangTable.Green+TableManager.LangTable.GetLang(ic.Name)+"×1"+LangTable.E;
					string text = TableManager.LangTable.GetLang(883,str);
					string x1 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
					string x2 =TableManager.LangTable.GetLang(LangKey.UI_Cancel);
					UIMessage.ShowTwo(13,text,x1,x2, (string sss)=>{
						AG_TcpManager.Singleton.SendRecoveryHeroAct((uint)heroId, (ushort)fType,mData.BossID);
						return true;
					},(string sss)=>{
						return true;
					});
				}
				else
				{
					ItemConfig ic = TableManager.ItemTable.ItemDic[13];
					string str = TableManager.LangTable.GetLang(ic.Name);
					UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782,str),1.5f,true);
				}
			}
			else
			{
				// Any other status with a visible button, which is fight, closes this list and
				// hands the hero to the boss window, whose RefreshUI uses it without checking
				// availability again.
				Cleanup();
				UI_AllianceBoss.LoadSelf().RefreshUI(heroId,mData);
			}
		});
	}
}
