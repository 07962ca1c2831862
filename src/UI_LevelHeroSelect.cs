/*
 * Shows a scrollable list of the player's heroes so one can be picked for a level or boss fight.
 * RefreshUI gives every hero a BattleStatus from the stage's hero lists. It then either updates
 * the buttons on the existing rows or rebuilds every row through UpdateItem, sorted by fighting
 * power. The sort button flips the direction and forces a rebuild. A row's button either sends a
 * recovery request after the player confirms, or closes the window and hands the hero id to the
 * boss window or the fight window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_LevelHeroSelect : UIWindow
{
	private static UI_LevelHeroSelect _instance;

	public UILabel titleLabel;
	public UILabel sortLab;
    private UIScrollView scrollView;
	private UIGrid mGrid;
	private GameObject HeroTmp;
	/// <summary>
	/// Keeps the widgets and data of one spawned row so RefreshUI can restyle its button later
	/// without rebuilding the row.
	/// </summary>
	private class ItemObj
	{
		public ShowNetImage HeroPic;
		public HeroConfig cfg;
		public HeroData data;
		public UILabel battleLab;
		public UISprite battleBtn;
		public GameObject battleObj;
	}

	/// <summary>
	/// One entry per row now in mGrid, in display order. It is cleared and refilled on every
	/// rebuild.
	/// </summary>
	private List<ItemObj> tmpList = new List<ItemObj> ();
	private List<int> mHeroList;
	private List<int> mUnHeroList;
	/// <summary>
	/// True means heroes with status 1 or 2 are sorted by descending fighting power. OnSortBtn
	/// toggles it.
	/// </summary>
	private bool mIsDown = true;
    private FightType fType;
    /// <summary>
    /// Set by OnSortBtn so the next RefreshUI rebuilds and re-sorts the rows even when rows already
    /// exist. It is reset at the start of that rebuild.
    /// </summary>
    private bool isSort;
    /// <summary>
    /// realtimeSinceStartup of the last sort click that was accepted, used by OnSortBtn to ignore
    /// clicks that come too fast.
    /// </summary>
    private float time;
	public UI_LevelHeroSelect ()
	{
		WindowLayer = UIManager.LayerID.level2;
	}

	/// <summary>
	/// Destroys the window and clears the static reference, so the next LoadSelf loads the prefab
	/// again.
	/// </summary>
	public static void Cleanup ()
	{
		if (_instance != null) {
			_instance.Destroy (true, true);
			_instance = null;
		}
	}

	/// <summary>
	/// Clears the static reference even when the window is destroyed by other means, so GetInstance
	/// never returns a destroyed window.
	/// </summary>
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}

	public static UI_LevelHeroSelect GetInstance ()
	{
		return _instance;
	}

	public static UI_LevelHeroSelect LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_LevelHeroSelect> ("Prefabs/UI/FuBenLevel/UI_LevelHeroSelect.prefab");
		}
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();
		titleLabel = this.FindChildComponent<UILabel> ("titleLabel");
		sortLab = this.FindChildComponent<UILabel>("sortLab");
        scrollView = this.FindChildComponent<UIScrollView>("scrollView");
		mGrid = this.FindChildComponent<UIGrid> ("mGrid");

		// The row template stays hidden inside the window. UpdateItem clones it and makes each
		// clone active.
		HeroTmp = this.FindChild ("HeroTmp");
		HeroTmp.SetActive (false);
		InitUI ();
	}

	public  void InitUI ()
	{
		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UILevel_TitleHerlSelect, LangTable.TitleHui);
		sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightDown, LangTable.BtnHei);
	}
   
	/// <summary>
	/// The lists come from the boss-stage data when no UI_LevelBoss window is open, and that choice
	/// also sets fType, which is later sent with recovery requests.
	/// </summary>
	public  void RefreshUI ()
	{
        if (UI_LevelBoss.GetInstance() != null) {
            mHeroList = PropStatic.propStage.AvailableHeros;
            mUnHeroList = PropStatic.propStage.UnAvableHeros;
            fType = FightType.Level;
        } else {
            mHeroList = PropStatic.propStage.AvailableBossHeros;
            mUnHeroList = PropStatic.propStage.UnAvableBossHeros;
            fType = FightType.Boss;
        }
        // Every hero starts at status 2, then available heroes become 1. Unavailable heroes become
        // 3 unless they are already 1, so a hero in both lists stays 1.
        foreach (var item in PropStatic.propHero.heroDic) {
            item.Value.BattleStatus = 2;
        }
        for (int i = 0; i < mHeroList.Count; i++) {
            var hero = PropStatic.propHero.heroDic [mHeroList [i]];
			hero.BattleStatus = 1;
		}
        for (int i = 0; i < mUnHeroList.Count; i++) {
            var hero = PropStatic.propHero.heroDic[mUnHeroList[i]];
            if (hero.BattleStatus != 1) {
                    hero.BattleStatus = 3;
            }
        }
        // Fast path: the rows already exist and no re-sort was asked for, so only each row's
        // button is restyled from the new status, in the same way UpdateItem does it.
        if (tmpList.Count > 0 && !isSort) {
            for (int i = 0; i < tmpList.Count; i++) {
                var TmpItem = tmpList[i];
                if (TmpItem.data.BattleStatus == 1) {
                    TmpItem.battleBtn.spriteName = "anniu_1";
                    TmpItem.battleLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_GoToFight, LangTable.BtnHei);
                } else if (TmpItem.data.BattleStatus == 2) {
                    TmpItem.battleBtn.spriteName = "anniu_2";
                    TmpItem.battleLab.text = TableManager.LangTable.ColorLang(LangKey.UI_HuiFu, LangTable.BtnHei);
                } else {
                    TmpItem.battleObj.SetActive(false);
                }
            }
        } else {
            isSort = false;
            NGUITools.DestroyChildren(mGrid.gameObject.transform);
            // Sort order: when both heroes have status 1 or 2, fighting power decides, mixing the
            // two statuses. Otherwise the lower status comes first, so status 3 sinks to the end.
            // For example, with mIsDown and (status 2, power 800), (status 1, power 500), (status
            // 3, power 900), the order is 800, 500, 900.
            List<KeyValuePair<int, HeroData>> sortList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
            if (mIsDown) {
                sortList.Sort((s1, s2) => {
                    if (s1.Value.BattleStatus == 1 || s1.Value.BattleStatus == 2) {
                        if (s2.Value.BattleStatus == 1 || s2.Value.BattleStatus == 2) {
                            return -s1.Value.GetFighting().CompareTo(s2.Value.GetFighting());
                        }
                    }
                    return s1.Value.BattleStatus.CompareTo(s2.Value.BattleStatus);
                });
            } else {
                sortList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
                sortList.Sort((s1, s2) => {
                    if (s1.Value.BattleStatus == 1 || s1.Value.BattleStatus == 2) {
                        if (s2.Value.BattleStatus == 1 || s2.Value.BattleStatus == 2) {
                            return s1.Value.GetFighting().CompareTo(s2.Value.GetFighting());
                        }
                    }
                    return s1.Value.BattleStatus.CompareTo(s2.Value.BattleStatus);
                });
            }
            // Rows are rebuilt in sorted order. Heroes whose Exiled value is not 0 get no row, so
            // tmpList can be shorter than heroDic.
            tmpList.Clear();
            for (int i = 0; i < sortList.Count; i++) {
                if (sortList[i].Value.Exiled == 0) {
                    UpdateItem(sortList[i].Key);
                }
            }
            mGrid.Reposition();
            scrollView.boundsOffset = -55;
        }
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
		AddChildMouseClickEvent ("sortBtn", OnSortBtn);

	}

	/// <summary>
	/// Clicks that arrive less than 0.9 s after the last accepted one are ignored. The label is set
	/// to the direction that will be in force after mIsDown flips.
	/// </summary>
	public void OnSortBtn (object sender, EventArgs e)
	{
        var now = Time.realtimeSinceStartup;
        if(now - time < 0.9f) {
            return;
        }
        time = now;
		if (mIsDown) {
			sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightUp, LangTable.BtnHei);
		} else {
			sortLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_FightDown, LangTable.BtnHei);
        }
        isSort = true;
        mIsDown = !mIsDown;
		// The old rows' textures and button text are blanked before RefreshUI destroys them and
		// builds the re-sorted rows.
		for (int i = 0; i < tmpList.Count; i++) {
				tmpList [i].HeroPic.m_uiTexture.mainTexture = null;
				tmpList [i].battleLab.text = string.Empty;
			}
		RefreshUI ();
    }

	public void OnCloseBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}

    /// <summary>
    /// Builds one row for heroId from its config and its live data, adds it to tmpList and wires up
    /// its button. The row's button look depends on the BattleStatus that RefreshUI has just set.
    /// </summary>
    public void UpdateItem(int heroId) {
		var cfg = TableManager.HeroTable.heroDic [heroId];
		var data = PropStatic.propHero.heroDic [heroId];

		GameObject TmpObj = GameObject.Instantiate (HeroTmp) as GameObject;
		TmpObj.SetActive (true);
		// The clone's scale and position are reset after parenting so the grid's Reposition call
		// lays it out in a uniform way.
		TmpObj.transform.SetParent (mGrid.gameObject.transform);
		TmpObj.transform.localScale = Vector3.one;
		TmpObj.transform.localPosition = Vector3.zero;
		ShowNetImage HeroPic = this.FindChildComponent<ShowNetImage> ("HeroPic", TmpObj);
		UISprite HeroBg = this.FindChildComponent<UISprite> ("HeroBg", TmpObj);
		UILabel nameLab = this.FindChildComponent<UILabel> ("nameLab", TmpObj);
		UILabel levelLab = this.FindChildComponent<UILabel> ("levelLab", TmpObj);
		UILabel wuLiLab = this.FindChildComponent<UILabel> ("wuLiLab", TmpObj);
		UILabel fightLab = this.FindChildComponent<UILabel> ("fightLab", TmpObj);
		UILabel battleLab = this.FindChildComponent<UILabel> ("battleLab", TmpObj);
		UISprite battleBtn = this.FindChildComponent<UISprite> ("battleBtn", TmpObj);
		GameObject battleObj = this.FindChild ("battleBtn", TmpObj);
        battleObj.SetActive (true);
		HeroPic.StartCorTexture (cfg.Icon2);
		// The portrait's position and size come from the hero config, so each hero image can be
		// framed differently.
		HeroPic.gameObject.transform.localPosition = new Vector3 (cfg.TransformX, cfg.TransformY, 0);
		HeroPic.m_uiTexture.width = cfg.Size1;
		HeroPic.m_uiTexture.height = cfg.Size2;
        var rankcfg = TableManager.RankTabel.GetRankOnRankId(data.RankID);
		HeroBg.spriteName = RankTable.GetRankIconStrOnId (rankcfg.Rank);
		nameLab.text = TableManager.LangTable.ColorLang (cfg.Name, LangTable.TextBai);
		levelLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_DengJi, LangTable.TextBai, data.Level);
        wuLiLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_WuLi, LangTable.TextBai, data.Attack);
		fightLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_Fighting, LangTable.TextBai, data.GetFighting ());
		// Status 1 and 2 get different button sprites and text. Any other status hides the button,
		// so the row cannot be clicked.
		if (data.BattleStatus == 1) {
            battleBtn.spriteName = "anniu_1";
            battleLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_GoToFight, LangTable.BtnHei);
		} else if (data.BattleStatus == 2) {
            battleBtn.spriteName = "anniu_2";
            battleLab.text =TableManager.LangTable.ColorLang (LangKey.UI_HuiFu, LangTable.BtnHei);
		} else {
			battleObj.SetActive(false);
		}
		ItemObj TmpItem13 = new ItemObj ();
		TmpItem13.battleBtn = battleBtn;
		TmpItem13.battleLab = battleLab;
		TmpItem13.battleObj = battleObj;
		TmpItem13.HeroPic = HeroPic;
		TmpItem13.cfg = cfg;
		TmpItem13.data = data;
		tmpList.Add(TmpItem13);
		// The handler reads TmpItem13.data.BattleStatus when the click happens, so it follows
		// later fast-path refreshes. heroId is captured for the row, while fType is read from the
		// field at click time.
		AddMouseClickEvent (battleObj, (object o, EventArgs e) => {
			if(TmpItem13.data.BattleStatus == 2){
                // A recovery request needs at least one of item 13. Confirming sends heroId, fType
                // and BossID to the server. Without the item, only a message naming the item is
                // shown.
                if (PropStatic.propItem.MyItemCountForId(13) > 0) {
                    var cfg2 = TableManager.ItemTable.ItemDic[13];
                    var color = LangTable.Green + TableManager.LangTable.GetLang(cfg2.Name) + "×1" + LangTable.E;
                    var itemDesc = TableManager.LangTable.GetLang(883, color);
                    string queding = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string quxiao = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(13, itemDesc, queding, quxiao, (sss) => {
                        AG_TcpManager.Singleton.SendRecoveryHeroAct((uint)heroId, (ushort)fType, (uint)PropStatic.propStage.BossID);
                        return true;
                    }, (sss) => {
                        return true;
                    });
                } else {
                    var cfg2 = TableManager.ItemTable.ItemDic[13];
                    var name = TableManager.LangTable.GetLang(cfg2.Name);
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, name));
                }
			}else{
				// For any other status, this window closes before the chosen hero id is passed on.
				// It goes to UI_LevelBoss if that window is open, or else to UI_FuBenFight.
				Cleanup();
                if (UI_LevelBoss.GetInstance()!=null) {
                    UI_LevelBoss.LoadSelf().RefreshUI(heroId);
				}else{
                    UI_FuBenFight.LoadSelf().RefreshUI(heroId);
				}
			}
		});

	}
}
