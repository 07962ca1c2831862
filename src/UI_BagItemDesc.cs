/*
 * Single-instance popup that shows one item's icon, name, effect text and source text from the
 * item config table. Its Close button destroys it.
 */
using UnityEngine;
using System;

public class UI_BagItemDesc : UIWindow
{
    static UI_BagItemDesc _instance = null;
    public UILabel Title;
    public GameObject ItemParent;
    public UILabel ItemName;
    public UILabel XiaoGuo;
    public UILabel TuJing;
    public UILabel NumDesc;

    public UI_BagItemDesc() 
    {
        WindowLayer = UIManager.LayerID.main;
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

    public static UI_BagItemDesc GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Only a newly loaded window is filled for ItemId. If one is already open, it is returned as
    /// is and the id is ignored.
    /// </summary>
    public static UI_BagItemDesc LoadSelf(int ItemId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_BagItemDesc>("Prefabs/UI/UI_BagItemDesc.prefab", false, false);
            _instance.RefreshUI(ItemId);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        Title = FindChildComponent<UILabel>("Title");
        ItemParent = FindChild("ItemParent");
        ItemName = FindChildComponent<UILabel>("ItemName");
        XiaoGuo = FindChildComponent<UILabel>("XiaoGuo");
        TuJing = FindChildComponent<UILabel>("TuJing");
    }

    /// <summary>
    /// Reads the config by id from ItemDic, adds an icon under ItemParent, and shows name, effect
    /// and source.
    /// </summary>
    public void RefreshUI(int ItemId)
    {
        Title.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.TitleLiang);
        ItemConfig cfg = TableManager.ItemTable.ItemDic[ItemId];

        UI_Item.LoadSelf().InitItem(ItemId, 0, ItemParent);
        ItemName.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextYellow);
        // A newline is put before each explanation so it sits on its own line below its label.
        string _id = "\n" + TableManager.LangTable.GetLang(cfg.Explain1);
        XiaoGuo.text = TableManager.LangTable.ColorLang(LangKey.UIBag_XiaoGuoVal, LangTable.TextBai, _id);
        _id = "\n" + TableManager.LangTable.GetLang(cfg.Explain2);
        TuJing.text = TableManager.LangTable.ColorLang(LangKey.UIBag_TuJing, LangTable.TextBai, _id);
    }

    public override void AttachEvent()
    {
        // Close destroys the window through Cleanup, which also clears the static reference.
        AddChildMouseClickEvent("Close", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
