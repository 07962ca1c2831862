/*
 * Shows the promotion prompt for one hero. It sets the hero's current rank and level cap beside
 * those of the next rank, and lists the three items the promotion needs with owned and required
 * counts. LoadSelf keeps a single static instance, stores the hero and refreshes. The nested
 * itemObj reads the hero back through that static field, so the hero must be set before RefreshUI
 * runs. The rank button sends the upgrade request through AG_TcpManager, and the close button
 * destroys the window through Cleanup.
 */
using UnityEngine;

public class UI_HeroRankUpAlert : UIWindow {

	public UI_HeroRankUpAlert()
	{
		WindowLayer = UIManager.LayerID.level2;
	}

	public static void Cleanup()
	{
		if (_instance != null) {
			_instance.Destroy(true, true);
			_instance = null;
		}
	}

	private static UI_HeroRankUpAlert _instance;
	
	public static UI_HeroRankUpAlert GetInstance()
	{
		return _instance;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}

	public static UI_HeroRankUpAlert LoadSelf(HeroData heroData)
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_HeroRankUpAlert>("Prefabs/UI/UI_HeroRankUpAlert.prefab", true, false);
		}
		_instance.heroData = heroData;
		_instance.RefreshUI();
		return _instance;

	}

	public override void OnInit()
	{//里面放的全是初始化部分的东西
		AlertView = this.FindChildComponent<UISprite> ("AlertView");
		titleLabel = this.FindChildComponent <UILabel> ("titleLabel");
		topBackground = this.FindChildComponent <UISprite> ("topBackground");
		heroIcon = this.FindChildComponent<ShowNetImage> ("heroIcon");
		nameLab = this.FindChildComponent <UILabel> ("nameLab");
		CIdentityLab = this.FindChildComponent <UILabel> ("CIdentityLab");
		CUpperLimitLab = this.FindChildComponent <UILabel> ("CUpperLimitLab");
		RIdentityLab = this.FindChildComponent <UILabel> ("RIdentityLab");
		RUpperLimitLab = this.FindChildComponent <UILabel> ("RUpperLimitLab");
		rankItemLab = this.FindChildComponent <UILabel> ("rankItemLab");
		rankLab = this.FindChildComponent <UILabel> ("rankLab");
		btmBackground = this.FindChildComponent <UISprite> ("btmBackground");
		itemGrid = this.FindChildComponent <UIGrid> ("itemGrid");
		// propObj is only a template: it is hidden here, and each requirement row is a clone made
		// in AddItem, which activates the clone.
		propObj = this.FindChild ("propObj");
		propObj.SetActive (false);

	}

	public void RefreshUI()
	{//刷新显示
		HeroConfig heroConfigCfg = TableManager.HeroTable.GetHeroInfoOnId (heroData.HeroID);
		titleLabel.text = Language (LangKey.UIHero_TiBaHero); 
		rankItemLab.text = Language (LangKey.UIHero_TiBaSuoXuItem); 
		rankLab.text = Language (LangKey.UIHero_TiBa); 
		nameLab.text =Language(heroConfigCfg.Name);
		// The next rank is taken as the row whose id is RankID + 1.
		RankConfig curRank = TableManager.RankTabel.GetRankOnRankId ((int)heroData.RankID);
		RankConfig nextRank = TableManager.RankTabel.GetRankOnRankId ((int)heroData.RankID + 1);
		CIdentityLab.text = Language (LangKey.UIHero_DangQianShenFen) + " " + RankTable.GetRankStrOnId (curRank.Rank);
		CUpperLimitLab.text =  Language (LangKey.UIHero_DengJiShangXian) + " " + curRank.HeroMaxLv;
		RIdentityLab.text = Language (LangKey.UIHero_TiBaShenFen) + RankTable.GetRankStrOnId (nextRank.Rank);
		RUpperLimitLab.text =  Language (LangKey.UIHero_DengJiShangXian) + nextRank.HeroMaxLv;
		heroIcon.StartCorTexture(heroConfigCfg.Icon2);
		UpdatePropItem();
	}

	/// <summary>
	/// Shorthand for looking up localized text by key in the language table.
	/// </summary>
	public string Language (int key){ //语言转换
				return TableManager.LangTable.GetLang (key);
	}

	public HeroData heroData;
	public UISprite AlertView;
	public UILabel titleLabel;
	public UISprite closeBtn;
	public UISprite topBackground;
	public ShowNetImage heroIcon;
	public UILabel nameLab;
	public UILabel CIdentityLab;
	public UILabel CUpperLimitLab;
	public UILabel RIdentityLab;
	public UILabel RUpperLimitLab;
	public UILabel rankItemLab;
	public UISprite btmBackground;
	public UILabel rankLab;
	public UIGrid itemGrid;

	public GameObject propObj;

	public override void AttachEvent()
	{//事件监听
		base.AttachEvent ();
		this.AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
		this.AddChildMouseClickEvent ("rankBtn", OnRankBtn);
	}

	public void OnCloseBtn(object sender, System.EventArgs e)
	{
		Cleanup ();
	}

	public void OnRankBtn(object sender, System.EventArgs e){
		// Only sends the request with the hero id; the window is neither closed nor refreshed
		// here.
		AG_TcpManager.Singleton.SendUpgradeHeroRank ((uint)heroData.HeroID);
	}

	/// <summary>
	/// Builds one requirement row for each of the three item slots of the current rank, then lets
	/// the grid lay them out.
	/// </summary>
	public void UpdatePropItem(){
		for(int i = 0; i < 3; i++){
			AddItem (i);
		}
		itemGrid.Reposition ();
	}

	/// <summary>
	/// prop is the slot index, 0 to 2, which picks ItemId1/Number1, ItemId2/Number2 or
	/// ItemId3/Number3 inside itemObj.
	/// </summary>
	public void AddItem(int prop){
		GameObject newObj = (GameObject)GameObject.Instantiate (propObj);
		newObj.transform.SetParent (itemGrid.gameObject.transform);
		itemObj _itemObj = new itemObj ();
		_itemObj.InitItemObj(newObj, prop);
	}

	/// <summary>
	/// Fills one cloned requirement row: the item icon through UI_Item and a count label of owned
	/// over required.
	/// </summary>
	public class itemObj{
		
		UILabel countLab;
		UI_Item uiItem;

		public void InitItemObj(GameObject obj, int prop){
			obj.SetActive(true);
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			countLab = UnityUtil.FindChild (obj.transform, "countLab").gameObject.GetComponent<UILabel>();

			// Reads the hero from the static window instance rather than a parameter, so this
			// works only while a UI_HeroRankUpAlert is loaded with heroData set.
			RankConfig rankConfigCfg = TableManager.RankTabel.GetRankOnRankId (UI_HeroRankUpAlert._instance.heroData.RankID);
			int itemLaveCount = 0;
			int itemNeedCount = 1;
			switch(prop){
			case 0:
				ItemConfig itemConfig1 = TableManager.ItemTable.MyItemForId(rankConfigCfg.ItemId1);
				itemLaveCount = PropStatic.propItem.MyItemCountForId (rankConfigCfg.ItemId1);
				itemNeedCount = rankConfigCfg.Number1;
				uiItem = UI_Item.LoadSelf();
				uiItem.InitItem(rankConfigCfg.ItemId1, 0, obj);
				break;
			case 1:
				ItemConfig itemConfig2 = TableManager.ItemTable.MyItemForId(rankConfigCfg.ItemId2);
				itemLaveCount = PropStatic.propItem.MyItemCountForId (rankConfigCfg.ItemId2);
				itemNeedCount = rankConfigCfg.Number2;
				uiItem = UI_Item.LoadSelf();
				uiItem.InitItem(rankConfigCfg.ItemId2, 0, obj);
				break;
			case 2:
				ItemConfig itemConfig3 = TableManager.ItemTable.MyItemForId(rankConfigCfg.ItemId3);
				itemLaveCount = PropStatic.propItem.MyItemCountForId (rankConfigCfg.ItemId3);
				itemNeedCount = rankConfigCfg.Number3;
				uiItem = UI_Item.LoadSelf();
				uiItem.InitItem(rankConfigCfg.ItemId3, 0, obj);
				break;
			}
			// Example: owning 2 of a required 5 gives "2/5" with the first color tag; owning 5 or
			// more of 5 gives the second tag.
			var labelText = string.Format ("{0}/{1}", itemLaveCount, itemNeedCount);
			if (itemLaveCount < itemNeedCount) {
				countLab.text = "[ce473a]" + labelText;
			} else {
				countLab.text = "[8ac52f]"+ labelText;
			}

			// Tapping the item opens the description window for the clicked item's mItemId.
			uiItem.m_clickCallBack = delegate(UI_Item itemObj) {
				UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
			};
		}
	}
}
