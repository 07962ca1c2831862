/*
 * Lets the player pick a diamond or an item payment for a marriage step described by a
 * ChildDegreeConfig. LoadSelf caches one window, stores the config and calls RefreshUI, which
 * fills the cost and owned-amount labels from the item table, the user's diamond count and the
 * item bag. ShowAlert then stores two callbacks and shows the window. Each payment button checks
 * the owned amount against the config before running its callback, and Cleanup destroys the window
 * and clears the cached instance.
 */
using System;
using UnityEngine;
public class UI_MarMethodAlert : UIWindow
{
	public ClickMarriageBtnDelegate DiamonDelegate;
	public ClickMarriageBtnDelegate ItemDelegate;
	private static UI_MarMethodAlert _instance;
	private UILabel titleLabel;
	private GameObject diamondObj;
	private GameObject itemObj;
	private UI_Item diamond_item;
	private UI_Item daoju_item;
	private UILabel diamonNameLab;
	private UILabel diamonNumLab;
	private UILabel dChooseLab;
	private UILabel itemNameLab;
	private UILabel itemNumLab;
	private UILabel itemChooseLab;
	/// <summary>
	/// Starts as an empty config so the field is never null; LoadSelf replaces it before RefreshUI
	/// reads ItemId and the costs.
	/// </summary>
	private ChildDegreeConfig degreeConf = new ChildDegreeConfig();
	public UI_MarMethodAlert()
	{
		this.WindowLayer = UIManager.LayerID.main;
	}
	public static void Cleanup()
	{
		if (UI_MarMethodAlert._instance != null)
		{
			UI_MarMethodAlert._instance.Destroy(true, true);
			UI_MarMethodAlert._instance = null;
		}
	}
	public static UI_MarMethodAlert GetInstance()
	{
		return UI_MarMethodAlert._instance;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		UI_MarMethodAlert._instance = null;
	}
	public static UI_MarMethodAlert LoadSelf(ChildDegreeConfig degreeConf)
	{
		if (UI_MarMethodAlert._instance == null)
		{
			UI_MarMethodAlert._instance = UIManager.Singleton.LoadUI<UI_MarMethodAlert>("Prefabs/UI/ZiSi/UI_MarMethodAlert.prefab", true, false);
		}
		// The config is replaced and the labels are rebuilt on every call, even when an existing
		// window is reused.
		UI_MarMethodAlert._instance.degreeConf = degreeConf;
		UI_MarMethodAlert._instance.RefreshUI();
		return UI_MarMethodAlert._instance;
	}
	public override void OnInit()
	{
		this.titleLabel = this.FindChildComponent<UILabel>("titleLabel", null);
		UILabel chooseDescLab = this.FindChildComponent<UILabel>("chooseDescLab", null);
		chooseDescLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ChooseMarItem);
		this.diamondObj = this.FindChild("diamondObj", (GameObject)null);
		this.itemObj = this.FindChild("itemObj", (GameObject)null);
		this.diamonNameLab = this.FindChildComponent<UILabel>("diamonNameLab", null);
		this.diamonNumLab = this.FindChildComponent<UILabel>("diamonNumLab", null);
		this.dChooseLab = this.FindChildComponent<UILabel>("dChooseLab", null);
		this.itemNameLab = this.FindChildComponent<UILabel>("itemNameLab", null);
		this.itemNumLab = this.FindChildComponent<UILabel>("itemNumLab", null);
		this.itemChooseLab = this.FindChildComponent<UILabel>("itemChooseLab", null);
		this.dChooseLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Choose);
		this.itemChooseLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Choose);
		this.daoju_item = UI_Item.LoadSelf();
		this.diamond_item = UI_Item.LoadSelf();
		this.titleLabel.text = TableManager.LangTable.GetLang(962);
	}
	public void ShowAlert(ClickMarriageBtnDelegate dDelegate, ClickMarriageBtnDelegate iDelegate)
	{
		this.DiamonDelegate = dDelegate;
		this.ItemDelegate = iDelegate;
		base.ShowWindow();
	}
	public void RefreshUI()
	{
		// The config's ItemId must be a key of ItemDic; the entry's Name is a language key that is
		// turned into display text below.
		ItemConfig itemConfig = TableManager.ItemTable.ItemDic[this.degreeConf.ItemId];
		this.diamonNameLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ConsumeDiamonds, new object[]
		{
			this.degreeConf.DiamondsCost
		});
		this.diamonNumLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Existing, new object[]
		{
			PropStatic.userInfo.Diamond
		});
		this.itemNameLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Consume) + TableManager.LangTable.GetLang(itemConfig.Name);
		this.itemNumLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ExistNumber, new object[]
		{
			PropStatic.propItem.MyItemCountForId(itemConfig.ID)
		});
		ItemConfig item = TableManager.ItemTable.ItemDic[5];
		// The config's item is drawn into itemObj and item id 5 into diamondObj, so both slots use
		// the same UI_Item display.
		this.daoju_item.InitItem(this.degreeConf.ItemId, 0, this.itemObj);
		this.diamond_item.InitItem(5, 0, this.diamondObj);
	}
	public override void AttachEvent()
	{
		base.AttachEvent();
		base.AddChildMouseClickEvent("closeBtn", new EventHandler<EventArgs>(this.OnBackBtn));
		base.AddChildMouseClickEvent("diamonbtn", new EventHandler<EventArgs>(this.OnDiamonbtn));
		base.AddChildMouseClickEvent("itembutton", new EventHandler<EventArgs>(this.OnItembutton));
	}
	public void OnBackBtn(object sender, EventArgs e)
	{
		UI_MarMethodAlert.Cleanup();
	}
	public void OnDiamonbtn(object sender, EventArgs e)
	{
		// DiamondsCost is widened to long and cast to ulong for the comparison with the diamond
		// count; with a cost of 50 and 30 diamonds the shortage prompt shows for 1.5 seconds and
		// the window stays open.
		if (PropStatic.userInfo.Diamond < (ulong)((long)this.degreeConf.DiamondsCost))
		{
			UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIMarriage_ZuanShiBuZu), 1.5f, true);
			return;
		}
		this.DiamonDelegate();
		UI_MarMethodAlert.Cleanup();
	}
	public void OnItembutton(object sender, EventArgs e)
	{
		ItemConfig itemConfig = TableManager.ItemTable.ItemDic[this.degreeConf.ItemId];
		// The owned count must reach the config's Number; needing 2 with 1 owned shows the no-item
		// prompt instead of running the callback, and unlike the diamond path the window closes
		// either way.
		if (PropStatic.propItem.MyItemCountForId(itemConfig.ID) < this.degreeConf.Number)
		{
			UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
		}
		else
		{
			this.ItemDelegate();
		}
		UI_MarMethodAlert.Cleanup();
	}
}
