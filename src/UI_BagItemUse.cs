/*
 * Shows a dialog where the player picks how many of an item to use, then hands that count to a
 * callback the caller supplies. RefreshUI caps the pick at the smaller of the owned amount and the
 * given limit. The add, subtract and drag handlers keep the pick within 1..useMax and keep the
 * slider and the count label in step with it. The function button checks the pick, calls the
 * callback, then destroys the window through Cleanup. A static field holds the one live instance.
 */
using System;
using GameServer_Player_Messages;
using GameServer_Player_Enums;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Receives the chosen count when the use button accepts it.
/// </summary>
public delegate void UseItemCountDelegate(int count);

public class UI_BagItemUse : UIWindow
{
    private static UI_BagItemUse _instance = null;
    public UILabel Title;
    public GameObject ItemParent;
    public UILabel ItemName;
    public UILabel ItemDesc;
    public UILabel FuncLab;
    public UISlider SliderObj;
    public UILabel NumDesc;
    public UseItemCountDelegate useDelegate;

    public UI_BagItemUse()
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

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_BagItemUse GetInstance()
    {
        return _instance;
    }

    public static UI_BagItemUse LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_BagItemUse>("Prefabs/UI/UI_BagItemUse.prefab", true, false);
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

    }
    /// <summary>
    /// RefreshUI does not reset this, so it starts at 1 only on a newly loaded instance.
    /// </summary>
    private int useCount = 1;
    public int useMax = 1;
    public void RefreshUI(int ItemId, int useLimit, UseItemCountDelegate useCountDelegate)
    {
        // A missing bag entry counts as zero owned, which makes useMax 0 and blocks the use
        // button.
        ItemData item = PropStatic.propItem.GetItemById(ItemId);        
        int itemCount = 0;
        if (item != null)
        {
            itemCount = item.ItemAmount;
        }
        ItemConfig itemCfg = TableManager.ItemTable.ItemDic[ItemId];
        useDelegate = useCountDelegate;
        Title.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ItemUse, LangTable.TitleLiang);
        FuncLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Use, LangTable.BtnHei);
        ItemName.text = TableManager.LangTable.ColorLang(itemCfg.Name, LangTable.TextYellow);
        string itemDesc = TableManager.LangTable.GetLang(itemCfg.Explain1);
        ItemDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_XiaoGuoVal, LangTable.TextAn, itemDesc);
        UI_Item ui_item = UI_Item.LoadSelf();
        ui_item.InitItem(ItemId, itemCount, ItemParent);
        // The upper bound is the smaller of owned and limit: owning 10 with a limit of 4 gives 4.
        useMax = itemCount < useLimit ? itemCount : useLimit;
        NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UI_ShuLiang, LangTable.TextAn) + LangTable.TextYellow + useCount + LangTable.E + LangTable.TextAn + "/" + useMax + LangTable.E;
        SliderObj.value = 0;
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Close", OnBackBtn);
        AddChildMouseClickEvent("FuncBtn", OnFuncBtn);
        AddChildMouseClickEvent("SubBtn", OnSubBtn);
        AddChildMouseClickEvent("AddBtn", OnAddBtn);
        AddChildMouseDragEvent("flow", OnDragBtn);
    }

    int delteLimit = 1;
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

            // Maps the slider to a count from 1 to useMax. With useMax 4, v 0 gives 1 and v 0.5
            // gives 3. At v 1 the product truncates to 4, which is kept as 4 rather than becoming
            // 5.
            if ((int)(v * useMax) == useMax)
            {
                useCount = useMax;
            }
            else
            {
                useCount = (int)(v * useMax) + 1; 
            }
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextAn, LangTable.TextYellow + useCount + LangTable.E + LangTable.TextAn + "/" + useMax + LangTable.E);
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

            if ((int)(v * useMax) == useMax)
            {
                useCount = useMax;
            }
            else
            {
                useCount = (int)(v * useMax) + 1;
            }
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextAn, LangTable.TextYellow + useCount + LangTable.E + LangTable.TextAn + "/" + useMax + LangTable.E);
            SliderObj.value = v;
        }
    }

    public void OnFuncBtn(object sender, System.EventArgs e)
    {
        // A count outside 1..useMax sends nothing and leaves the window open; with useMax 0, the
        // starting count of 1 is rejected.
        if (useCount <= 0 || useCount > useMax)
        {
            return;
        }
        if (this.useDelegate != null)
        {
            this.useDelegate(useCount);
        }
        // The window closes only after the callback returns, so the callback runs while this
        // window still exists.
        Cleanup();
    }

    public void OnSubBtn(object sender, EventArgs e)
    {
        // This runs only above 1, so when useMax is 1 neither this handler nor OnAddBtn reaches
        // the division by useMax - 1.
        if (useCount > 1)
        {
            useCount--;
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextAn, LangTable.TextYellow + useCount + LangTable.E + LangTable.TextAn + "/" + useMax + LangTable.E);
            // The slider spans counts 1..useMax: with useMax 4, count 3 gives 2/3.
            SliderObj.value = (useCount - 1) * 1.0f / (useMax - 1);
        }
    }

    public void OnAddBtn(object sender, EventArgs e)
    {
        if (useCount < useMax)
        {
            useCount++;
            NumDesc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextAn, LangTable.TextYellow + useCount + LangTable.E + LangTable.TextAn + "/" + useMax + LangTable.E);
            SliderObj.value = (useCount - 1) * 1.0f / (useMax - 1);
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }    
}
