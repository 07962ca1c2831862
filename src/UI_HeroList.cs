/*
 * Shows the player's heroes as a scrollable grid of cards in a main-layer window and keeps the
 * cards current. LoadSelf builds the single window from its prefab. OnInit finds the child
 * widgets, hides the HeroItem template and calls RefreshUI, which fills the count labels and
 * rebuilds the grid from PropStatic.propHero.heroDic. Each card is a HeroItemObj stored in
 * heroItemDic by HeroID, so RefreshHeroCell can repaint one card without rebuilding the grid.
 * Cleanup and OnDestroy clear the static instance, so the next LoadSelf creates a fresh window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class UI_HeroList : UIWindow
{
    //面包屑
    public UILabel naviLabel;
    //当前门客
    public UILabel HnumLab;

    //流放门客
    public UILabel LnumLab;

    //规则按钮
    public UISprite ruleBtn;
    UILabel ruleLab;

    public UIGrid hero_grid;
    public GameObject heroItem;

    /// <summary>
    /// Maps HeroID to the card built for it. AddHeroItem overwrites any entry with the same ID, and
    /// RefreshHeroCell reads from it.
    /// </summary>
    public Dictionary<int, HeroItemObj> heroItemDic = new Dictionary<int, HeroItemObj>();

    public UIScrollView ScrollView;

    /// <summary>
    /// The open window, or null. LoadSelf sets it; Cleanup and OnDestroy clear it.
    /// </summary>
    static UI_HeroList _instance = null;

    /// <summary>
    /// Binds one cloned card GameObject to its HeroData and fills the card's widgets from the hero,
    /// rank and language tables.
    /// </summary>
    public class HeroItemObj
    {

        public UISprite backIcon;
        public UISprite redSp;
        public ShowNetImage itemIcon;
        public UILabel lvLab;
        public UILabel nameLab;
        public UISprite mask;
        public HeroData heroData = new HeroData();

        public HeroItemObj()
        {
        }

        /// <summary>
        /// Resets scale and position because the clone was just parented under the grid, which
        /// places it later through Reposition. Child widgets are found by name, so the template
        /// must keep those child names.
        /// </summary>
        public void InitItem(GameObject obj, HeroData heroData)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            redSp = UnityUtil.FindChild(obj.transform, "redSp").GetComponent<UISprite>();
            backIcon = UnityUtil.FindChild(obj.transform, "backIcon").GetComponent<UISprite>();
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").GetComponent<ShowNetImage>();
            lvLab = UnityUtil.FindChild(obj.transform, "lvLab").GetComponent<UILabel>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            mask = UnityUtil.FindChild(obj.transform, "mask").GetComponent<UISprite>();

            this.heroData = heroData;
            redSp.enabled = heroData.ShowListRed();

            lvLab.text = "Lv: " + heroData.Level.ToString();
            // The frame sprite comes in two steps: RankID leads to a RankConfig, and that config's
            // Rank value picks the icon name.
            RankConfig rankConfig = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
            this.backIcon.spriteName = RankTable.GetRankIconStrOnId(rankConfig.Rank);
            HeroConfig config = TableManager.HeroTable.GetHeroInfoOnId(heroData.HeroID);
            nameLab.text = TableManager.LangTable.GetLang(config.Name);
            this.itemIcon.StartCorTexture(config.Icon2);
            // The portrait's offset and pixel size come from the hero config; CreatHeroGrid skips
            // heroes whose size is zero.
            itemIcon.gameObject.transform.localPosition = new Vector3((float)config.TransformX,(float)config.TransformY,0);

            itemIcon.m_uiTexture.width = config.Size1;
            itemIcon.m_uiTexture.height = config.Size2;

            // A mask covers the card whenever Exiled is non-zero.
            if (heroData.Exiled == 0)
            {
                mask.gameObject.SetActive(false);
            }
            else
            {
                mask.gameObject.SetActive(true);
            }

            // The closure captures this heroData object and reads Exiled at click time. Exiled
            // heroes get no detail view, even if their state changed after the card was built.
            AddMouseClickEvent(obj, delegate(object sender, EventArgs e)
            {
                if (heroData.Exiled == 0)
                {
                    UI_HeroView.LoadSelf(heroData).ShowWindow();
                }
            });
        }

        /// <summary>
        /// Updates only level, red dot, rank frame and mask from the held HeroData. Name, portrait
        /// and click handler keep what InitItem set.
        /// </summary>
        public void RefreshItemUI()
        {
            lvLab.text = "Lv: " + heroData.Level.ToString();
            redSp.enabled = heroData.ShowListRed();
            RankConfig rankConfig = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
            this.backIcon.spriteName = RankTable.GetRankIconStrOnId(rankConfig.Rank);

            if (heroData.Exiled == 0)
            {
                mask.gameObject.SetActive(false);
            }
            else
            {
                mask.gameObject.SetActive(true);
            }
        }
    }

    public UI_HeroList()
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

    public static UI_HeroList GetInstance()
    {
        return _instance;
    }

    public override  void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_HeroList LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HeroList>("Prefabs/UI/UI_HeroList.prefab", true);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        naviLabel = FindChildComponent<UILabel>("naviLabel");
        HnumLab = FindChildComponent<UILabel>("HnumLab");
        LnumLab = FindChildComponent<UILabel>("LnumLab");
        hero_grid = FindChildComponent<UIGrid>("hero_grid");
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        heroItem = FindChild("HeroItem");
        // The template stays hidden so it never shows as a card; InitItem activates each clone.
        heroItem.SetActive(false);
        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        
        ScrollView.boundsOffset = -110;
        RefreshUI();
    }

    public void RefreshUI()
    {
        this.naviLabel.text = TableManager.LangTable.GetLang(LangKey.UIHero_MenKePeiYang);
        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
        // The count covers every entry in heroDic, exiled heroes included.
        HnumLab.text = TableManager.LangTable.GetLang(LangKey.UIHero_DangQianMenKe)+PropStatic.propHero.heroDic.Count.ToString();
        string num = PropStatic.propHero.InquireExiledCount().ToString();
        LnumLab.text = TableManager.LangTable.GetLang(LangKey.UIHero_LiuFangMenKe)+num;
        // The grid is rebuilt on every RefreshUI call, not only at init.
        CreatHeroGrid();

        
    }

    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);
        // Tapping the hero count label asks the server for the full hero list; this handler does
        // not redraw the window itself.
        AddChildMouseClickEvent("HnumLab", OnRefreshData);
    }

    // 刷新门客
    public void OnRefreshData(object sender, EventArgs e)
    {
        AG_TcpManager.Singleton.SendGetPlayerAllHero();
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        // The notice is raised on the main window before this window is destroyed.
        UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
        Cleanup();
    }

    // 规则按钮
    public void OnRuleBtn(object sender, EventArgs e)
    {
        UI_Rule.LoadSelf(1).ShowWindow();
    }

    void CreatHeroGrid()
    {
        //排序
        List<KeyValuePair<int, HeroData>> heroList = new List<KeyValuePair<int, HeroData>>(PropStatic.propHero.heroDic);
        // Sorts by Exiled ascending, then by HeroID. For example, (Exiled 0, ID 5), (1, 2), (0, 3)
        // becomes (0, 3), (0, 5), (1, 2).
        heroList.Sort(delegate(KeyValuePair<int, HeroData> s1, KeyValuePair<int, HeroData> s2)
        {
            if (s1.Value.Exiled == s2.Value.Exiled)
            {
                return s1.Value.HeroID.CompareTo(s2.Value.HeroID);
            }
            return s1.Value.Exiled.CompareTo(s2.Value.Exiled);
        });


        // Old cards are removed before cloning new ones, so repeated refreshes do not stack
        // duplicates.
        NGUITools.DestroyChildren(hero_grid.gameObject.transform);
        for (int i = 0; i < heroList.Count; i++)
        {
            HeroData hero = PropStatic.propHero.heroDic[heroList[i].Key];
            HeroConfig heroConfig = TableManager.HeroTable.GetHeroInfoOnId(hero.HeroID);
            // Heroes whose config has zero width or height get no card and so have no entry for
            // RefreshHeroCell.
            if (heroConfig.Size1 == 0 || heroConfig.Size2 == 0)
            {
                continue;
            }
            AddHeroItem(hero);
        }
        // Reposition runs once after all clones are added, which lays the whole grid out in one
        // pass.
        hero_grid.Reposition();
    }

    //创建门客obj
    void AddHeroItem(HeroData heroData)
    {
        GameObject heroObj = GameObject.Instantiate(heroItem) as GameObject;
        heroObj.transform.parent = hero_grid.gameObject.transform;
        HeroItemObj heroItemObj = new HeroItemObj();
        heroItemObj.InitItem(heroObj, heroData);
        heroItemDic[heroData.HeroID] = heroItemObj;
    }

    /// <summary>
    /// Does nothing for IDs without a card, such as heroes skipped for a zero size.
    /// </summary>
    public void RefreshHeroCell(int heroId)
    {
        if (heroItemDic.ContainsKey(heroId))
        {
            HeroItemObj obj = this.heroItemDic[heroId];
            obj.RefreshItemUI();
        }
    }
}
