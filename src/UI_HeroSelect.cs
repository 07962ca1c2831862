/*
 * Lists the player's heroes so that one can be picked as the target of an item. OnInit builds the
 * hero cells straight away and skips exiled heroes. HeroSelectShow then records which item is in
 * use and fills the header. It must run before RefreshUI, because RefreshUI reads the item config
 * and item data it stores. Each cell's use button opens UI_BagItemUse and, through its callback,
 * sends the item use request with the item id, the count and that cell's hero id.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_HeroSelect : UIWindow {
	
	public UI_HeroSelect()
	{
		WindowLayer = UIManager.LayerID.level2;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
			_instance.Destroy(true,true);
			_instance = null;
		}
	}
	
	private static UI_HeroSelect _instance;
	
	public static UI_HeroSelect GetInstance()
	{
		return _instance;
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	
	
	
	public static UI_HeroSelect LoadSelf()
	{
		if (_instance == null) {
			// Only loads or returns the window; the item to use is set separately through
			// HeroSelectShow.
			_instance = UIManager.Singleton.LoadUI<UI_HeroSelect>("Prefabs/UI/UI_HeroSelect.prefab", false, false);
		}
		return _instance;
	}
	
	public override void OnInit()
	{//里面放的全是初始化部分的东西
		titleLabel=this.FindChildComponent<UILabel>("titleLabel");
		huntNameLab=this.FindChildComponent<UILabel>("huntNameLab");
		huntItemLab=this.FindChildComponent<UILabel>("huntItemLab");
		scrollView=this.FindChildComponent<UIScrollView>("scrollView");
		mGrid=this.FindChildComponent<UIGrid>("mGrid");
			// The template row is hidden; every hero row is a clone made in AddHeroCell.
			HeroTmp=this.FindChild("HeroTmp");
		HeroTmp.SetActive (false);
		CreateHeroList();
	}

	//宝石弹出指定经验狩猎界面
	public void HeroSelectShow(int itemid)
	{	ItemId=itemid;
		// itemDt is the player's own copy of the item, and its ItemAmount is shown after the name;
		// for example, three owned gives "×3".
		cfg=TableManager.ItemTable.ItemDic[itemid];//获得道具配置表
		itemDt=PropStatic.propItem.GetItemById(itemid);//获得道具

		
		titleLabel.text=TableManager.LangTable.ColorLang(LangKey.UILevel_TitleHerlSelect,LangTable.TitleLiang);
		string itemName=TableManager.LangTable.GetLang(cfg.Name);
		huntNameLab.text=LangTable.TextBai+itemName+"×"+itemDt.ItemAmount+LangTable.E;
		huntItemLab.text=TableManager.LangTable.ColorLang(cfg.Explain1,LangTable.TextBai);
	}
	
	private UILabel titleLabel;
	private UILabel huntNameLab;
	private UILabel huntItemLab;
	private UIScrollView scrollView;
	private UIGrid mGrid;
		private GameObject HeroTmp;
	
	private int ItemId;
	ItemConfig cfg;
	ItemData itemDt;
	
	List<HeroCell> list = new List<HeroCell>();


	//添加点击操作
	public override void AttachEvent()
	{
		AddChildMouseClickEvent("closeBtn", OnBackBtn);
	}
	
	public void OnBackBtn(object sender, System.EventArgs e)
	{
		Cleanup();
	}
		
	public void CreateHeroList(){
		NGUITools.DestroyChildren(mGrid.gameObject.transform);
		// Heroes with an Exiled value above zero are left out of the list.
		foreach(var Item in PropStatic.propHero.heroDic){

				if(Item.Value.Exiled>0){
					continue;
				}
				
			AddHeroCell(Item.Value);
		}
		mGrid.Reposition();
		scrollView.boundsOffset=-55;

	}

		/// <summary>
		/// Clones the template under the grid and keeps the cell in list so RefreshUI can update it
		/// later.
		/// </summary>
		public void AddHeroCell(HeroData data){
		GameObject newObj=(GameObject)GameObject.Instantiate(HeroTmp);
		newObj.transform.SetParent(mGrid.gameObject.transform);
		HeroCell _heroCell=new HeroCell();
		_heroCell.InitHeroCell(newObj,data);
		list.Add (_heroCell);
		}

	//实时数据刷新	
	public void RefreshUI(){
		foreach(var obj in list){
			obj.UpdateUI();
		}

		string itemName=TableManager.LangTable.GetLang(cfg.Name);
		huntNameLab.text=LangTable.TextBai+itemName+"×"+itemDt.ItemAmount+LangTable.E;

	}

	public class HeroCell{
	
		ShowNetImage heroImage;
		UISprite HeroKuang;
		UILabel nameLab;
		UILabel levelLab;
		UILabel quaLab;
		UILabel powerLab;
		UISprite huntBtn;
		UILabel huntLab;
		
		HeroData hdata;
		HeroConfig heroCof;

		/// <summary>
		/// Rewrites the property text from the hero's current totalProperty, the one cell value
		/// that RefreshUI refreshes.
		/// </summary>
		public void UpdateUI(){
			string mingzi= TableManager.LangTable.GetLang(LangKey.UIHero_ShuXing);
			quaLab.text=LangTable.TextBai+mingzi+hdata.totalProperty+LangTable.E;
		}
	
		public void InitHeroCell(GameObject obj,HeroData data)
		{
			hdata=data;
			heroCof=TableManager.HeroTable.heroDic[data.HeroID];
			
			obj.SetActive(true);
			obj.transform.localScale=Vector3.one;
			obj.transform.localPosition=Vector3.zero;
			heroImage=UnityUtil.FindChild(obj.transform,"HeroPic").GetComponent<ShowNetImage>();
			HeroKuang=UnityUtil.FindChild(obj.transform,"HeroKuang").GetComponent<UISprite>();
			nameLab=UnityUtil.FindChild(obj.transform,"nameLab").GetComponent<UILabel>();
			levelLab=UnityUtil.FindChild(obj.transform,"levelLab").GetComponent<UILabel>();
			quaLab=UnityUtil.FindChild(obj.transform,"quaLab").GetComponent<UILabel>();
			huntBtn=UnityUtil.FindChild(obj.transform,"huntBtn").GetComponent<UISprite>();
			huntLab=UnityUtil.FindChild(obj.transform,"huntLab").GetComponent<UILabel>();

			heroImage.StartCorTexture (heroCof.Icon2);
			heroImage.gameObject.transform.localPosition = new Vector3(heroCof.TransformX, heroCof.TransformY, 0);
			heroImage.m_uiTexture.width = heroCof.Size1;
			heroImage.m_uiTexture.height = heroCof.Size2;
			nameLab.text=TableManager.LangTable.ColorLang(heroCof.Name,LangTable.TextBai);
			
			// The frame sprite follows the hero's rank through its rank config.
			RankConfig rankConfigCfg = TableManager.RankTabel.GetRankOnRankId (hdata.RankID);
			HeroKuang.spriteName = RankTable.GetRankIconStrOnId (rankConfigCfg.Rank);
			levelLab.text=TableManager.LangTable.ColorLang(LangKey.UILevel_DengJi,LangTable.TextBai,hdata.Level);
		
			string mingzi= TableManager.LangTable.GetLang(LangKey.UIHero_ShuXing);
			quaLab.text=LangTable.TextBai+mingzi+hdata.totalProperty+LangTable.E;

			huntLab.text=TableManager.LangTable.ColorLang(LangKey.UIBag_Use,LangTable.BtnHei);

			// The handler reads ItemId through GetInstance at click time, so it uses the item set
			// by the latest HeroSelectShow. It passes int.MaxValue as the second argument to
			// UI_BagItemUse.RefreshUI, and it sends whatever count that window hands to the
			// callback.
			UIWindow.AddMouseClickEvent(huntBtn.gameObject, (object  sender ,System.EventArgs  e) =>{
					
					UI_BagItemUse.LoadSelf().ShowWindow();
					UI_BagItemUse.LoadSelf().RefreshUI(UI_HeroSelect.GetInstance().ItemId , int.MaxValue , (int count) =>{
	                    AG_TcpManager.Singleton.SendItemUse((uint)UI_HeroSelect.GetInstance().ItemId, (uint)count,
	                            (uint)hdata.HeroID);

	                    });
				});

		}
	}
}
