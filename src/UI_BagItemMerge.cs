/*
 * Shows a dialog for merging an item out of a required material. RefreshUI fills the labels,
 * builds one material row that shows the owned amount against the amount one merge needs, and
 * works out how many merges the stock allows. The slider, the add and subtract buttons and
 * dragging on the flow area all move one chosen count, CurNum, within 0..MaxNum, and each of them
 * rewrites the same count label. The function button sends a synthesis request with that count.
 * One instance lives in a static field: LoadSelf creates it, and Cleanup or OnDestroy clear it.
 */
using System;
using GameServer_Player_Messages;
using GameServer_Player_Enums;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class UI_BagItemMerge : UIWindow
{
    /// <summary>
    /// Holds the single live window. LoadSelf fills it, and both Cleanup and OnDestroy set it back
    /// to null, so the next LoadSelf loads the prefab again.
    /// </summary>
    private static UI_BagItemMerge _instance = null;
    public UILabel Title;
    public GameObject ItemParent;
    public UILabel ItemName;
    public UILabel ItemDesc;
    public UILabel FuncLab;
    public UISlider SliderObj;
    public UILabel NumDesc;

    public UIGrid MergeGrid;
    public GameObject ItemTmp;
    public UILabel MergeDesc;

    /// <summary>
    /// The item being merged. RefreshUI sets it and OnFuncBtn reads it, so RefreshUI must run
    /// before the function button is used.
    /// </summary>
    public ItemConfig mCfg;
    uint itemCount;

    public UI_BagItemMerge()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_BagItemMerge GetInstance()
    {
        return _instance;
    }

    public static UI_BagItemMerge LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_BagItemMerge>("Prefabs/UI/UI_BagItemMerge.prefab", true, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        Title = FindChildComponent<UILabel>("Title");
        ItemParent = FindChild("ItemParent");
        ItemName = FindChildComponent<UILabel>("ItemName");
        ItemDesc = FindChildComponent<UILabel>("ItemDesc");
        FuncLab = FindChildComponent<UILabel>("FuncLab");
        SliderObj = FindChildComponent<UISlider>("SliderObj");
        NumDesc = FindChildComponent<UILabel>("NumDesc");
        MergeDesc = FindChildComponent<UILabel>("MergeDesc");
        MergeGrid = FindChildComponent<UIGrid>("MergeGrid");
        ItemTmp = FindChild("ItemTmp");
        // The row template stays hidden; RefreshUI clones it to build the material row.
        ItemTmp.SetActive(false);
    }

    public void RefreshUI(ItemConfig cfg)
    {        
        mCfg = cfg;
        Title.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ItemMerge, LangTable.TitleLiang);
        FuncLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHei);
        UI_Item.LoadClick(cfg.ID, 0, ItemParent, false);
        ItemName.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextYellow);
        string itemDesc = TableManager.LangTable.GetLang(cfg.Explain1);
        ItemDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_XiaoGuoVal, LangTable.TextAn, itemDesc);
        MergeDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeCaiLiao, LangTable.TextAn);
        // Old rows are cleared first so that repeated RefreshUI calls don't stack material rows in
        // the grid.
        NGUITools.DestroyChildren(MergeGrid.gameObject.transform);
        ItemData itemdata = PropStatic.propItem.GetItemById(cfg.FormulaId);//general material
        GameObject itemObj = (GameObject)Object.Instantiate(ItemTmp);
        itemObj.SetActive(true);
        itemObj.transform.SetParent(this.MergeGrid.gameObject.transform);
        itemObj.transform.localScale = Vector3.one;
        itemObj.transform.localPosition = Vector3.zero;
        UILabel itemnum = UIWindow.FindChild(itemObj.transform, "ItemNum").GetComponent<UILabel>();
        // The label reads owned over needed per merge, for example (7/3) when 7 are owned and each
        // merge costs 3.
        itemnum.text = LangTable.TextYellow + "(" + itemdata.ItemAmount + "/" + cfg.Number + ")" + LangTable.E;
        GameObject itemicon = UIWindow.FindChild(itemObj.transform, "ItemParent").gameObject;
        UI_Item.LoadClick(cfg.FormulaId, 0, itemicon, false);
        this.MergeGrid.Reposition();
        // Integer division counts only whole merges: owning 7 at a cost of 3 per merge gives
        // MaxNum 2.
        MaxNum = itemdata.ItemAmount / cfg.Number;
        // Each refresh restarts the choice at zero, with the slider at its left end.
        CurNum = 0;
        SliderObj.value = 0;
        NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeNum, LangTable.TextAn) + LangTable.TextYellow + CurNum + LangTable.E + LangTable.TextAn + "/" + MaxNum + LangTable.E;
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("Close", OnBackBtn);
        AddChildMouseClickEvent("FuncBtn", OnFuncBtn);
        AddChildMouseClickEvent("SubBtn", OnSubBtn);
        AddChildMouseClickEvent("AddBtn", OnAddBtn);
        AddChildMouseDragEvent("flow", OnDragBtn);
    }

    void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {

    }

    int delteLimit = 1;
    /// <summary>
    /// Each drag event that moves more than one unit horizontally nudges the slider by 1/295 of its
    /// range, clamped to 0..1. CurNum is then v times MaxNum, truncated: with MaxNum 4 and v 0.6
    /// the count is 2, so the top count is reached only at v 1.
    /// </summary>
    public void OnDragBtn(object sender, EventArgs e, Vector2 delta)
    {
        if (delta.x < -delteLimit)
        {
            float v = SliderObj.value;
            v -= 1.0f / 295;
            if (v < 0) 
            { 
                v = 0; 
            }
            CurNum = (int)(v * (MaxNum));
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeNum, LangTable.TextAn) + LangTable.TextYellow + CurNum + LangTable.E + LangTable.TextAn + "/" + MaxNum + LangTable.E;
            SliderObj.value = v;
        }
        else if (delta.x > delteLimit)
        {
            float v = SliderObj.value;
            v += 1.0f / 295;
            if (v > 1) 
            { 
                v = 1; 
            }
            CurNum = (int)(v * (MaxNum));
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeNum, LangTable.TextAn) + LangTable.TextYellow + CurNum + LangTable.E + LangTable.TextAn + "/" + MaxNum + LangTable.E;
            SliderObj.value = v;
        }
    }

    int CurNum = 0;
    public void OnFuncBtn(object sender, EventArgs e)
    {
        // When zero merges are chosen, nothing is sent and a HUD message is shown, built from lang
        // entry 782 and the material's name.
        if (CurNum <= 0)
        {
            ItemConfig formula = TableManager.ItemTable.MyItemForId(mCfg.FormulaId);
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, TableManager.LangTable.GetLang(formula.Name)), 1.50f, true);
            return;
        }
        // The window stays open after sending; the count and the material row are not refreshed
        // here.
        AG_TcpManager.Singleton.SendItemSynthesis((uint)mCfg.ID, (uint)CurNum);
    }

    public void OnSubBtn(object sender, EventArgs e)
    {
        // When no merge is possible the button does nothing, which also keeps the slider division
        // below from dividing by zero.
        if (MaxNum == 0)
        {
            return;
        }
        CurNum--;
        if (CurNum < 0)
        {
            CurNum = 0;
        }
        // The slider follows the count in proportion: CurNum 3 of MaxNum 4 puts it at 0.75.
        SliderObj.value = CurNum * 1.0f / MaxNum;
        NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeNum, LangTable.TextAn) + LangTable.TextYellow + CurNum + LangTable.E + LangTable.TextAn + "/" + MaxNum + LangTable.E;
    }

    public void OnAddBtn(object sender, EventArgs e)
    {
        if (MaxNum == 0)
        {
            return;
        }
        CurNum++;
        if (CurNum > MaxNum)
        {
            CurNum = MaxNum;
        }
        SliderObj.value = CurNum * 1.0f / MaxNum;
        NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_MergeNum, LangTable.TextAn) + LangTable.TextYellow + CurNum + LangTable.E + LangTable.TextAn + "/" + MaxNum + LangTable.E;
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
    /// <summary>
    /// The highest merge count the stock allows; only RefreshUI sets it.
    /// </summary>
    int MaxNum = 0;
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
}
