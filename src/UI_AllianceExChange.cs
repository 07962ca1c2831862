/*
 * Shows the guild shop, where items are bought with personal guild contribution. OnInit requests
 * the shop of type EnShopType.GongHui. InitUI then reads that shop from shopDic and builds its
 * rows once, returning early whenever mShop is already set. RefreshUI rewrites stock, price and
 * the contribution total from the ShopItemData kept in list and the current scores. A row's buy
 * button sends a purchase request with its ShopID unless the stock is 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_AllianceExChange : UIWindow
{
	//SingleTon
	static UI_AllianceExChange _instance;

	UILabel titleLabel;
	UILabel MyMoney;

	//controller
	UIScrollView mScrollView;
	UIGrid mGrid;
	GameObject ItemTmp;

	//shop
	ShopData mShop;

	/// <summary>
	/// Holds only rows with tracked stock (ItemAmount not -1), so RefreshUI updates just those
	/// rows.
	/// </summary>
	List<ItemObj> list = new List<ItemObj> ();

	class ItemObj
	{
		public UILabel TipLab;
		public ShopItemData data;
		public UILabel NeedMoney;
	}

	public UI_AllianceExChange ()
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
	
	public static UI_AllianceExChange GetInstance ()
	{
		return _instance;
	}
	
	public static UI_AllianceExChange LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceExChange> ("Prefabs/UI/Alliance/UI_AllianceExChange.prefab");
		}
		
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();

		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		MyMoney = FindChildComponent<UILabel> ("MyMoney");

		mScrollView = FindChildComponent<UIScrollView> ("mScrollView");
		mGrid = FindChildComponent<UIGrid> ("mGrid");
		ItemTmp = FindChild ("ItemTmp");
		ItemTmp.SetActive (false);

		AG_TcpManager.Singleton.SendGetShop ((ushort)EnShopType.GongHui);
	}

	public void InitUI ()
	{
		// Builds at most once per window; later calls return immediately, and updates go through
		// RefreshUI.
		if (mShop != null)
			return;
		// Reads the shop for the request sent in OnInit.
		mShop = PropStatic.propItem.shopDic [EnShopType.GongHui];

		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_ExChange, LangTable.TitleLiang);
		// Shows current over historical contribution; for example, "120/800" for a Score of 120
		// and a HisScore of 800.
		string money = LangTable.TextBai + PropStatic.propStage.gScoreData.Score + "/" + PropStatic.propStage.gScoreData.HisScore + LangTable.E;
		MyMoney.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_PersonContri, LangTable.TextBai) + money;
		NGUITools.DestroyChildren (mGrid.gameObject.transform);

		for (int i = 0; i<mShop.itemList.Count; i++) {
			ShopItemData sData = mShop.itemList [i];
			// An entry whose ItemID has no item config gets no row at all.
			if (!TableManager.ItemTable.ItemDic.ContainsKey (sData.ItemID))
				continue;
			
			ItemConfig cfg = TableManager.ItemTable.ItemDic [sData.ItemID];

			GameObject Item = UnityEngine.Object.Instantiate (ItemTmp) as GameObject;
			Item.SetActive (true);
			Item.transform.SetParent (mGrid.gameObject.transform);
			Item.transform.localScale = Vector3.one;
			Item.transform.localPosition = Vector3.zero;

			UILabel ItemName = FindChildComponent<UILabel> ("ItemName", Item);
			GameObject ItemParent = FindChild ("ItemParent", Item);
			GameObject TipPic = FindChild ("TipPic", Item);
			UILabel TipLab = FindChildComponent<UILabel> ("TipLab", Item);
			UILabel NeedMoney = FindChildComponent<UILabel> ("NeedMoney", Item);
			UILabel ChangeLab = FindChildComponent<UILabel> ("ChangeLab", Item);
			GameObject Massk = FindChild ("Massk", Item);
			UILabel MaskLab = FindChildComponent<UILabel> ("MaskLab", Item);

			ItemName.text = TableManager.LangTable.ColorLang (cfg.Name, LangTable.TextBai);
			// An ItemAmount of -1 hides the stock badge; any other value shows it as a number.
			if (sData.ItemAmount == -1) {
				TipPic.SetActive (false);
			} else {
				TipPic.SetActive (true);
				TipLab.text = sData.ItemAmount.ToString ();
			}
			NeedMoney.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Shop_Money, LangTable.TextBai, sData.Price);
			ChangeLab.text = TableManager.LangTable.ColorLang (LangKey.UIFuBen_DuiHuan, LangTable.BtnHei);
			Massk.SetActive (false);

			// Fills the slot with the item's icon.
			UI_Item.LoadSelf ().InitItem (cfg.ID, 0, ItemParent);

			UI_AllianceExChange.AddMouseClickEvent (FindChild ("ChangeBtn", Item), (object o, EventArgs e) => {
				// At 0 stock, a HUD message shows and nothing is sent; -1 and positive amounts
				// both send the purchase.
				if (sData.ItemAmount == 0) {
					UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_Score001), 1.5f);
					return;
				}
				AG_TcpManager.Singleton.SendPurchaseItem ((ushort)EnShopType.GongHui, (uint)sData.ShopID);
			});

			if (sData.ItemAmount != -1) {
				ItemObj obj = new ItemObj ();
				obj.TipLab = TipLab;
				obj.NeedMoney = NeedMoney;
				obj.data = sData;
				list.Add (obj);
			}
		}

		mGrid.Reposition ();
		mScrollView.ResetPosition ();
		mScrollView.RestrictWithinBounds (false);
	}

	public void RefreshUI ()
	{
		// Rewrites stock and price from each kept row's data, then rebuilds the contribution text
		// the same way InitUI does.
		for (int i = 0; i<list.Count; i++) {
			list [i].TipLab.text = list [i].data.ItemAmount.ToString ();
			list [i].NeedMoney.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Shop_Money, LangTable.TextBai, list [i].data.Price);
		}
		string money = LangTable.TextBai + PropStatic.propStage.gScoreData.Score + "/" + PropStatic.propStage.gScoreData.HisScore + LangTable.E;
		MyMoney.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_PersonContri, LangTable.TextBai) + money;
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
