/*
 * A score-exchange shop window for EnShopType.FuBen. OnInit binds the prefab, hides the row
 * template and requests shop 5, drawing at once if a cached shop is present. InitUI rebuilds every
 * row through UpdateItem. RefreshUI writes the current score and, for tracked rows, the remaining
 * count and price. FBExChange records the labels of rows whose ItemAmount is not -1; only those
 * are updated later, matched by ShopID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_FuBenExchange : UIWindow
{
    private static UI_FuBenExchange _instance;

    public UILabel titleLabel;
    public UILabel canUseScore;
    UIScrollView scrollView;
    UIGrid mGrid;
    GameObject ItemTmp;
    /// <summary>
    /// Only rows with an ItemAmount other than -1 are listed here, so RefreshUI never touches -1
    /// rows.
    /// </summary>
    List<FBExChange> mItemList = new List<FBExChange>();

    /// <summary>
    /// Null until InitUI; RefreshUI calls InitUI first when it is still null.
    /// </summary>
    ShopData mShop;

    public UI_FuBenExchange()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_FuBenExchange GetInstance()
    {
        return _instance;
    }

    public static UI_FuBenExchange LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_FuBenExchange>("Prefabs/UI/FuBenLevel/UI_FuBenExchange.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        canUseScore = this.FindChildComponent<UILabel>("canUseScore");
        scrollView = this.FindChildComponent<UIScrollView>("scrollView");
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
        ItemTmp = this.FindChild("ItemTmp");

        ItemTmp.SetActive(false);

        // The shop request goes out, and InitUI draws at once from the cached shopDic entry when
        // there is one; otherwise the reply's RefreshUI builds the rows.
        AG_TcpManager.Singleton.SendGetShop(5);//副本

        if (PropStatic.propItem.shopDic.ContainsKey(EnShopType.FuBen))
            InitUI();
    }

    public void InitUI()
    {
        // Indexing throws if shopDic lacks the FuBen entry; OnInit checks for the key before
        // calling.
        mShop = PropStatic.propItem.shopDic[EnShopType.FuBen];
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ScoreChange, LangTable.TitleLiang);
        canUseScore.text = string.Empty;
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        mItemList.Clear();
        for (int i = 0; i < mShop.itemList.Count; i++)
        {
            UpdateItem(mShop.itemList[i]);
        }
        mGrid.Reposition();
        scrollView.ResetPosition();
        scrollView.RestrictWithinBounds(false);
    }
    public void RefreshUI()
    {
        // The shop is loaded lazily so that RefreshUI also works before InitUI has run.
        if (mShop == null)
            InitUI();
        // scoreList must have at least one entry, since index 0 gives the score shown.
        canUseScore.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_CurScore, LangTable.TextHui, mShop.scoreList[0].Score);
        // Each tracked row is matched to the shop item with the same ShopID. For example, a row
        // with ShopID 7 takes the count and price of the item whose ShopID is 7.
        for(int i=0;i<mItemList.Count;i++)
        {
            for(int j=0;j<mShop.itemList.Count;j++)
            {
                if(mShop.itemList[j].ShopID==mItemList[i].ShopID)
                {
                    // An amount of -1 shows the text of language entry 888 instead of a number.
                    string str = mShop.itemList[j].ItemAmount == -1 ? TableManager.LangTable.GetLang(888) : mShop.itemList[j].ItemAmount.ToString();
                    string num= TableManager.LangTable.ColorLang(LangKey.UIFuBen_CanChangeNum, LangTable.TextAn, str);
                    mItemList[i].changeNum.text = num;
                    mItemList[i].NeedScore.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NeedScore, LangTable.TextAn, mShop.itemList[j].Price.ToString());
                }
            }
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateItem(ShopItemData data)
    {
        // Items missing from ItemTable get no row and are not tracked.
        if (!TableManager.ItemTable.ItemDic.ContainsKey(data.ItemID))
            return;
        ItemConfig ic = TableManager.ItemTable.ItemDic[data.ItemID];

        GameObject item = GameObject.Instantiate(ItemTmp);
        item.SetActive(true);
        item.transform.SetParent(mGrid.gameObject.transform);
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
        // The item icon is built under the row's ItemParent child.
        UI_Item.LoadSelf().InitItem(data.ItemID,  0, this.FindChild("ItemParent",item));

        UILabel name= this.FindChildComponent<UILabel>("ItemName", item);
        UILabel NeedScore= this.FindChildComponent<UILabel>("NeedScore",item);
        UILabel changeNum = this.FindChildComponent<UILabel>("changeNum", item);
        UILabel changeLab= this.FindChildComponent<UILabel>("changeLab", item);
        if (data.ItemAmount != -1)
        {
            FBExChange f = new FBExChange();
            f.ItemID = data.ItemID;
            f.ShopID = data.ShopID;
            f.changeNum = changeNum;
            f.changeLab = changeLab;
            f.NeedScore = NeedScore;
            mItemList.Add(f);
        }
        name.text = TableManager.LangTable.ColorLang(ic.Name,LangTable.TextYellow);
        NeedScore.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NeedScore,LangTable.TextAn, data.Price);
        string str = data.ItemAmount == -1 ? TableManager.LangTable.GetLang(888) : data.ItemAmount.ToString();
        changeNum.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_CanChangeNum,LangTable.TextAn, str);
        changeLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_DuiHuan, LangTable.BtnHei);
        // ShopID is sent as the purchase ID for shop type 5, the same type requested in OnInit.
        UInt32 itemid = (UInt32)data.ShopID;
        AddMouseClickEvent(this.FindChild("changeBtn", item), (object o, EventArgs e) =>
        {
            // The check reads data.ItemAmount at click time; at 0 the click only shows a notice
            // and no purchase is sent.
            if (data.ItemAmount == 0)
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(749), 1.5f, true);
                return;
            }
            AG_TcpManager.Singleton.SendPurchaseItem(5, itemid);
        });

    }

}

/// <summary>
/// Label set for one tracked exchange row. RefreshUI matches it by ShopID; ItemID is stored but not
/// used there.
/// </summary>
public class FBExChange
{
    public int ItemID;
    public int ShopID;
    public UILabel changeNum;
    public UILabel changeLab;
    public UILabel NeedScore;
}
