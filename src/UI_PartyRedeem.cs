/*
 * Runs the party exchange shop window. OnInit requests the YanHui shop, and InitUI, once that shop
 * is in PropStatic.propItem.shopDic, stores it in mShop and builds one ItemCell per shop entry.
 * itemCells is built in the same order as mShop.itemList, so an index means the same entry in
 * both. RefreshShopItemUI relies on that order to refresh the cells whose entry sells a purchased
 * item. ItemCell reads the shop through the static _instance, so cells work only while the window
 * exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 派对道具兑换界面
/// </summary>
public class UI_PartyRedeem : UIWindow
{
#region 成员变量
    private static UI_PartyRedeem _instance;

    private UILabel naviLabel;
    private UILabel integralLab;
    private UIScrollView ScrollView;
    private UIGrid itemGrid;
    private GameObject ItemObj;
    /// <summary>
    /// Parallel to mShop.itemList, so cell i shows entry i; UpdateItemCell clears and rebuilds it.
    /// </summary>
    private List<ItemCell> itemCells = new List<ItemCell>();
    private ShopData mShop;
#endregion

	public UI_PartyRedeem()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_PartyRedeem GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_PartyRedeem LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyRedeem>("Prefabs/UI/Party/UI_PartyRedeem.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        naviLabel = FindChildComponent<UILabel>("naviLabel");
        integralLab = FindChildComponent<UILabel>("integralLab");
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        itemGrid = FindChildComponent<UIGrid>("itemGrid");
        ItemObj = FindChild("ItemObj");
        // The template stays hidden; InitItemCell activates each clone.
        ItemObj.SetActive(false);

        //请求获取兑换商店
        AG_TcpManager.Singleton.SendGetShop((byte)EnShopType.YanHui);
    }

    public void InitUI()
    {
        naviLabel.text = TableManager.LangTable.GetLang(838);
        // InitUI expects the YanHui entry to already be in shopDic, so it has to run after the
        // shop data has arrived.
        mShop = PropStatic.propItem.shopDic[EnShopType.YanHui];
        integralLab.text = TableManager.LangTable.GetLang(816, PropStatic.propCollection.party.Score);
        UpdateItemCell();
    }

    /// <summary>
    /// Writes the score that is passed in, then maps each shop entry's ShopID to an item ID through
    /// the shop table and refreshes every cell whose item matches. For example, if entries 2 and 5
    /// both sell the purchased item, both cells refresh. InitUI must have run first so that mShop
    /// and itemCells are filled.
    /// </summary>
    public void RefreshShopItemUI(GameServer_Player_Messages.ItemInfo item, ulong score)
    {
        integralLab.text =  TableManager.LangTable.GetLang(816, score);
        for(int i=0; i<mShop.itemList.Count; i++)
        {
            ShopItemData sData = mShop.itemList[i];
            long itemId = TableManager.ShopTable.upDic[sData.ShopID].ItemID;
            if (itemId == item.ItemID)
            {
                RefreshItemCell(i);
            }
        }
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("backBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateItemCell()
    {
        NGUITools.DestroyChildren(itemGrid.gameObject.transform);
        // Cleared together with the grid children so cell indices stay aligned with itemList.
        itemCells.Clear();

        for (int i = 0; i < mShop.itemList.Count; i++)
        {
            AddChaseItem(i);
        }
        itemGrid.Reposition();
        ScrollView.ResetPosition();
    }

    public void AddChaseItem(int index)
    {
        GameObject obj = GameObject.Instantiate(ItemObj) as GameObject;
        obj.transform.SetParent(itemGrid.gameObject.transform);
        ItemCell cell = new ItemCell();
        cell.InitItemCell(obj, index);
        itemCells.Add(cell);
    }

    public void RefreshItemCell(int index)
    {
        ItemCell cell = itemCells[index];
        cell.RefreshCell();
    }

    public class ItemCell
    {
        private UISprite ItemKuang;
        private UISprite red;
        private UILabel redLab;
        private ShowNetImage itemIcon;
        private UILabel nameLab;
        private UILabel integralLab;
        private UISprite exchangeBtn;
        private UILabel exchangeLab;

        private int indexPath;

        public ItemCell()
        {
        }

        /// <summary>
        /// indexPath is kept so RefreshCell can find the same shop entry later.
        /// </summary>
        public void InitItemCell(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            indexPath = index;
            ItemKuang = UnityUtil.FindChild(obj.transform, "ItemKuang").GetComponent<UISprite>();
            red = UnityUtil.FindChild(obj.transform, "red").GetComponent<UISprite>();
            redLab = UnityUtil.FindChild(obj.transform, "redLab").GetComponent<UILabel>();
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").GetComponent<ShowNetImage>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            integralLab = UnityUtil.FindChild(obj.transform, "integralLab").GetComponent<UILabel>();
            exchangeBtn = UnityUtil.FindChild(obj.transform, "exchangeBtn").GetComponent<UISprite>();
            exchangeLab = UnityUtil.FindChild(obj.transform, "exchangeLab").GetComponent<UILabel>();
            redLab.text = string.Empty;

            // Looks up the display data in two steps: the shop entry's ShopID gives an item ID in
            // the shop table, and that ID gives quality, icon and name in the item table.
            ShopItemData sData = UI_PartyRedeem._instance.mShop.itemList[index];
            int itemId = (int)TableManager.ShopTable.upDic[sData.ShopID].ItemID;
            var itemConf = TableManager.ItemTable.ItemDic[itemId];

            //-1表示无限数量，服务器的配置数量
            if (sData.ItemAmount == -1)
            {
                red.gameObject.SetActive(false);
            }
            else
            {
                red.gameObject.SetActive(true);
                redLab.text = sData.ItemAmount.ToString();
            }

            ItemKuang.spriteName = UI_Item.GetQualityImgName(itemConf.Quality);
            itemIcon.StartCorTexture(itemConf.Icon);
            nameLab.text = TableManager.LangTable.GetLang(itemConf.Name);
            integralLab.text = sData.Price.ToString();
            exchangeLab.text = TableManager.LangTable.GetLang(839);

            // The handler captures this cell's shop entry, so a click sends a purchase of that
            // entry's ShopID from the YanHui shop.
            UIWindow.AddMouseClickEvent(exchangeBtn.gameObject, (sender, e)=>
            {
                AG_TcpManager.Singleton.SendPurchaseItem((byte)EnShopType.YanHui, (uint)sData.ShopID);
                //请求兑换道具
            });
        }

        /// <summary>
        /// Reached through RefreshItemCell. It does not reread amounts from the server; it lowers
        /// ItemAmount by one unless it is already 0 and shows the result, so 3 shows 2 and 0 stays
        /// 0, while -1 keeps the badge hidden.
        /// </summary>
        public void RefreshCell()
        {
            ShopItemData sData = UI_PartyRedeem._instance.mShop.itemList[indexPath];
            int itemId = (int)TableManager.ShopTable.upDic[sData.ShopID].ItemID;
            var itemConf = TableManager.ItemTable.ItemDic[itemId];

            if (sData.ItemAmount == -1)
            {
                red.gameObject.SetActive(false);
            }
            else
            {
                if (sData.ItemAmount > 0)
                {
                    sData.ItemAmount--;
                }
                red.gameObject.SetActive(true);
                redLab.text = sData.ItemAmount.ToString();
            }
        }
    }
}
