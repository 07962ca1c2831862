/*
 * Compares the player's current level row with the next one and sends a level-up request.
 * RefreshUI caches the current and next PlayerExpConfig rows in curCfg and nextCfg. It fills the
 * Pre images and g100–g105 from the current row, fills the Next images and g200–g205 from the next
 * row, and sets ExpSlider. OnUpgradeBtn reuses the cached rows to check the request locally before
 * calling SendPlayerUpgradeLevel. The window is not closed after sending.
 */
using System;
using UnityEngine;

public class UI_PlayerLevelUp : UIWindow
{
    /// <summary>
    /// Holds the live window. Cleanup and OnDestroy reset it, so LoadSelf rebuilds the window after
    /// teardown.
    /// </summary>
    static private UI_PlayerLevelUp _instance;

    public UILabel JiaoBiaoLabel;
    public UILabel TitleLabel;
    public UILabel officePre;
    public UILabel officeNext;
    public UILabel QuanXian1;
    public UILabel g100;
    public UILabel g101;
    public UILabel g102;
    public UILabel g103;
    public UILabel g104;
    public UILabel g105;
    public UILabel QuanXian2;
    public UILabel g200;
    public UILabel g201;
    public UILabel g202;
    public UILabel g203;
    public UILabel g204;
    public UILabel g205;
    public UILabel tiaoJiao;
    public UILabel expLab;
    public UILabel UpgradeLab;
    public UISlider ExpSlider;
    /// <summary>
    /// Both rows are set by RefreshUI and read by OnUpgradeBtn, so the button's checks reflect
    /// Level as of the last refresh. nextCfg is null at the top level.
    /// </summary>
    private PlayerExpConfig nextCfg;
    private PlayerExpConfig curCfg;
    //前用户头像
    private ShowNetImage UserPicPre;
    private ShowNetImage UserHeadPre;
    //可升下头像
    private ShowNetImage UserPicNext;
    private ShowNetImage UserHeadNext;
    public UI_PlayerLevelUp()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
    {
        if (_instance != null)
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

    static public UI_PlayerLevelUp GetInstance()
    {
        return _instance;
    }

    static public UI_PlayerLevelUp LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PlayerLevelUp>(
                "Prefabs/UI/UI_PlayerLevelUp.prefab", false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        UserPicPre = FindChildComponent<ShowNetImage>("UserPicPre");
        UserHeadPre = FindChildComponent<ShowNetImage>("UserHeadPre");
        UserPicNext = FindChildComponent<ShowNetImage>("UserPicNext");
        UserHeadNext = FindChildComponent<ShowNetImage>("UserHeadNext");
        JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        officePre = FindChildComponent<UILabel>("officePre");
        officeNext = FindChildComponent<UILabel>("officeNext");
        QuanXian1 = FindChildComponent<UILabel>("QuanXian1");
        g100 = FindChildComponent<UILabel>("g100");
        g101 = FindChildComponent<UILabel>("g101");
        g102 = FindChildComponent<UILabel>("g102");
        g103 = FindChildComponent<UILabel>("g103");
        g104 = FindChildComponent<UILabel>("g104");
        g105 = FindChildComponent<UILabel>("g105");
        QuanXian2 = FindChildComponent<UILabel>("QuanXian2");
        g200 = FindChildComponent<UILabel>("g200");
        g201 = FindChildComponent<UILabel>("g201");
        g202 = FindChildComponent<UILabel>("g202");
        g203 = FindChildComponent<UILabel>("g203");
        g204 = FindChildComponent<UILabel>("g204");
        g205 = FindChildComponent<UILabel>("g205");

        tiaoJiao = FindChildComponent<UILabel>("tiaoJiao");
        expLab = FindChildComponent<UILabel>("expLab");
        UpgradeLab = FindChildComponent<UILabel>("UpgradeLab");
        ExpSlider = FindChildComponent<UISlider>("ExpSlider");


        // RefreshUI runs only after every widget field is bound, because it writes to all of them.
        RefreshUI();
    }

    public void RefreshUI()
    {
        JiaoBiaoLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
        TitleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_UpgradeUp, LangTable.TitleHui );
        // The indexer throws if the current Level has no row.
        curCfg = TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        // TryGetValue sets nextCfg to null when Level + 1 has no row, and that null drives every
        // top-level branch below.
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1, out nextCfg);

        UserPicPre.StartCorTexture(curCfg.Cloth);
        UserHeadPre.StartCorTexture(PropStatic.userInfo.Avatar);
        if (nextCfg != null)
        {
            // Both columns use the same Avatar head image; only the Cloth image differs between
            // levels.
            UserPicNext.StartCorTexture(nextCfg.Cloth);
            UserHeadNext.StartCorTexture(PropStatic.userInfo.Avatar);
        }
        else
        {
            UserPicNext.gameObject.SetActive(false);
            UserHeadNext.gameObject.SetActive(false);
        }

        officePre.text = TableManager.LangTable.ColorLang(curCfg.PlayerLvDes, LangTable.TextBai);
        officeNext.text = nextCfg == null  ? string.Empty : TableManager.LangTable.ColorLang(nextCfg.PlayerLvDes, LangTable.TextBai);
        QuanXian1.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_QuanXian, LangTable.TitleHui);
        HeroConfig hCfg = null;
        // A missing GetHeroId leaves hCfg null and blanks g100 instead of throwing.
        TableManager.HeroTable.heroDic.TryGetValue(curCfg.GetHeroId, out hCfg);
        if (hCfg != null)
        {
            string nameStr=TableManager.LangTable.GetLang(hCfg.Name);
            // Text keys 9870 to 9875 fill g100–g105 and g200–g205 alike, so both columns share the
            // same wording.
            g100.text = TableManager.LangTable.ColorLang(9870, LangTable.TextBai, nameStr);
        }
        else
        {
            g100.text = string.Empty;
        }
        g101.text = TableManager.LangTable.ColorLang(9871, LangTable.TextBai, curCfg.Management);
        g102.text = TableManager.LangTable.ColorLang(9872, LangTable.TextBai, curCfg.Management);
        g103.text = TableManager.LangTable.ColorLang(9873, LangTable.TextBai, curCfg.Management);
        g104.text = TableManager.LangTable.ColorLang(9874, LangTable.TextBai, curCfg.Political);
        g105.text = TableManager.LangTable.ColorLang(9875, LangTable.TextBai, curCfg.Diamonds);
        QuanXian2.text= TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_QuanXian, LangTable.TitleHui);
        // This reset is needed because the lookup below is skipped when nextCfg is null. Without
        // it, the current row's hero name would also appear in g200.
        hCfg = null;
        if (nextCfg != null)
        {
            TableManager.HeroTable.heroDic.TryGetValue(nextCfg.GetHeroId, out hCfg);
        }
        if (hCfg != null)
        {
            string nameStr = TableManager.LangTable.GetLang(hCfg.Name);
            g200.text = TableManager.LangTable.ColorLang(9870, LangTable.TextBai, nameStr);
        }
        else
        {
            g200.text = string.Empty;
        }
        // Each next-level label is left blank at the top level instead of reading a null row.
        g201.text = nextCfg == null ?  string.Empty : TableManager.LangTable.ColorLang(9871, LangTable.TextBai, nextCfg.Management);
        g202.text = nextCfg == null ? string.Empty : TableManager.LangTable.ColorLang(9872, LangTable.TextBai, nextCfg.Management);
        g203.text = nextCfg == null ? string.Empty : TableManager.LangTable.ColorLang(9873, LangTable.TextBai, nextCfg.Management);
        g204.text = nextCfg == null ? string.Empty : TableManager.LangTable.ColorLang(9874, LangTable.TextBai, nextCfg.Political);
        g205.text = nextCfg == null ? string.Empty : TableManager.LangTable.ColorLang(9875, LangTable.TextBai, nextCfg.Diamonds);
        tiaoJiao.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_TiaoJian, LangTable.TitleHui);
        // Progress is measured against the current row's Exp, the same threshold OnUpgradeBtn
        // checks.
        string expStr = PropStatic.userInfo.Exp + "/" + curCfg.Exp;
        expLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_ZhengJi, LangTable.TextBai, expStr);
        UpgradeLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_Upgrade, LangTable.BtnHei);
        // Both operands are cast to float to avoid integer division: Exp 600 against 1000 gives
        // 0.6, where int division would give 0.
        ExpSlider.value = (float)PropStatic.userInfo.Exp / (float)curCfg.Exp;
    }


    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("backBtn", OnCloseBtn);
        AddChildMouseClickEvent("UpgradeBtn", OnUpgradeBtn);
       
    }

    public void OnUpgradeBtn(System.Object sender, EventArgs e)
    {
        // The checks run in order. With no next row, text key 896 is shown. With too little Exp
        // (for example 900 against 1000), key 898 is shown. Only when both checks pass is the
        // request sent.
        if (nextCfg == null) {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(896));
            return;
        }
        if (PropStatic.userInfo.Exp < curCfg.Exp) {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(898));
            return;
        }
        // No local state changes here; the labels keep showing the old level until RefreshUI runs
        // again.
        AG_TcpManager.Singleton.SendPlayerUpgradeLevel();

    }

    public void OnCloseBtn(System.Object sender, EventArgs e)
    {
        Cleanup();
    }
}
