/*
 * Lists the player's girls that are not exiled so that one can be chosen as the target of an item,
 * and shows that item's name, count and description. LoadSelf creates the shared instance, and
 * OnInit builds one cell per girl from the hidden HeroTmp template. GirlSelectShow must then be
 * called with the item id before any cell button is used, because the buttons read ItemId through
 * GetInstance. Each button opens UI_BagItemUse and sends an item-use request for the chosen count
 * and that cell's girl. RefreshUI redraws intimacy and the item count from the stored data
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;
using System;

/// <summary>
/// 红颜选中
/// </summary>
public class UI_GirlSelect : UIWindow
{
    /// <summary>
    /// Set by GirlSelectShow. Cell buttons read it through the static instance at click time
    /// instead of capturing it, so they use whatever item was shown last.
    /// </summary>
    private int ItemId;

    private static UI_GirlSelect _instance;

    private UILabel titleLabel;

    private UILabel huntNameLab;

    private UILabel huntItemLab;

    private UIScrollView scrollView;

    private UIGrid mGrid;

    private GameObject HeroTmp;

    private ItemConfig cfg;
    private ItemData itemDt;

    /// <summary>
    /// Cells created by CreateHeroList, in the enumeration order of the girl dictionary; RefreshUI
    /// walks this list.
    /// </summary>
    List<HeroCell> list = new List<HeroCell>();


    public class HeroCell
    {
        private ShowNetImage GirlPic;
        private UILabel nameLab;
        private UILabel levelLab;
        private UILabel intimacyLab;
        private UILabel charmLab;

        private UISprite huntBtn;
        private UILabel huntLab;

        private GirlData hdata;

        GirlConfig cfg;

        /// <summary>
        /// Only intimacy is redrawn here; name, picture and charm keep the values set in
        /// InitHeroCell. This text goes through ColorLang rather than the fixed colour codes used
        /// at creation.
        /// </summary>
        public void UpdateUI()
        {
            intimacyLab.text = TableManager.LangTable.ColorLang(LangKey.UIMar_QinMiDu, LangTable.TextBai, hdata.Intimacy);
        }
        public void InitHeroCell(GameObject obj, GirlData data)
        {
            hdata = data;
            // Direct index, so a girl missing from the girl table throws here before the cell is
            // shown.
            cfg = TableManager.GirlTable.dic[(int)data.GirlID];
            obj.SetActive(true);
            // SetParent in AddHeroCell keeps the world transform by default, so the local scale
            // and position are reset here before the grid lays the cell out.
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            GirlPic = UnityUtil.FindChild(obj.transform, "GirlPic").GetComponent<ShowNetImage>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            intimacyLab = UnityUtil.FindChild(obj.transform, "intimacyLab").GetComponent<UILabel>();
            charmLab = UnityUtil.FindChild(obj.transform, "charmLab").GetComponent<UILabel>();
            huntBtn = UnityUtil.FindChild(obj.transform, "huntBtn").GetComponent<UISprite>();
            huntLab = UnityUtil.FindChild(obj.transform, "huntLab").GetComponent<UILabel>();

            GirlPic.StartCorTexture(cfg.Icon1);
            nameLab.text = TableManager.LangTable.GetLang(cfg.Name);
            intimacyLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(98) + " [8ac52f] " + hdata.Intimacy;
            charmLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(99) + " [8ac52f] " + hdata.Charm; 
            huntLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Use, LangTable.BtnHei);

            UIWindow.AddMouseClickEvent(huntBtn.gameObject, delegate (object sender, EventArgs e)
            {
                UI_BagItemUse.LoadSelf().ShowWindow();
                // int.MaxValue is passed as the upper count. The callback receives the count
                // chosen in UI_BagItemUse and sends it with this cell's girl id.
                UI_BagItemUse.LoadSelf().RefreshUI(UI_GirlSelect.GetInstance().ItemId,int.MaxValue, delegate (int count)
                {
                    AG_TcpManager.Singleton.SendItemUse((uint)UI_GirlSelect.GetInstance().ItemId, (uint)count, hdata.GirlID);
                });
            });
        }
    }
    public UI_GirlSelect()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_GirlSelect GetInstance()
    {
        return _instance;
    }

    public static UI_GirlSelect LoadSelf()
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlSelect>("Prefabs/UI/HongYan/UI_GirlSelect.prefab", false, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        huntNameLab = FindChildComponent<UILabel>("huntNameLab");
        huntItemLab = FindChildComponent<UILabel>("huntItemLab");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");

        // The template stays inactive; each cell is an instantiated copy that InitHeroCell
        // activates.
        HeroTmp = FindChild("HeroTmp");
        HeroTmp.SetActive(false);

        // The list is built only here, so girls gained or exiled while the window is open do not
        // appear until it is loaded again.
        CreateHeroList();
    }

    public void GirlSelectShow(int itemid)
    {
        ItemId = itemid;
        // ItemDic is indexed directly, so the id must exist in the item table. cfg and itemDt are
        // kept for RefreshUI.
        cfg = TableManager.ItemTable.ItemDic[itemid];
        itemDt = PropStatic.propItem.GetItemById(itemid);

        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_TitleLabel, LangTable.TitleLiang);

        string _strName = TableManager.LangTable.GetLang(cfg.Name);
        huntNameLab.text = LangTable.TextBai + _strName + "×" + itemDt.ItemAmount + LangTable.E;

        huntItemLab.text = TableManager.LangTable.ColorLang(cfg.Explain1, LangTable.TextBai);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// 创建红颜列表
    /// </summary>
    public void CreateHeroList()
    {
        // Removes any earlier cell objects under the grid before the current girls are added.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        foreach (var item in PropStatic.propGirl.girlDic)
        {
            // 判断红颜是否被流放
            
                if (item.Value.Exiled > 0)
                        continue;
          
            AddHeroCell(item.Value);
        }
        // Lays out all new cells at once after the loop, rather than once per cell.
        mGrid.Reposition();
    }

    public void AddHeroCell(GirlData data)
    {
        GameObject obj = GameObject.Instantiate(HeroTmp);
        obj.transform.SetParent(mGrid.gameObject.transform);
        HeroCell cell = new HeroCell();
        cell.InitHeroCell(obj, data);
        list.Add(cell);
    }

    public void RefreshUI()
    {
        foreach (var item in list)
        {
            item.UpdateUI();
        }

        // Relies on cfg and itemDt from GirlSelectShow, so that call must come first.
        string _strName = TableManager.LangTable.GetLang(cfg.Name);
        huntNameLab.text = LangTable.TextBai + _strName + "×" + itemDt.ItemAmount + LangTable.E;
    }
}
