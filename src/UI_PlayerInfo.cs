/*
 * Shows the player's profile: Nickname, PlayerID, level description, stats, resources, VIP sprite,
 * UserPic and UserHead images. All of it is read from PropStatic.userInfo and the PlayerExpTable
 * row for the current level. OnInit binds every label first and then calls RefreshUI, so RefreshUI
 * relies on those fields being set. Clicking UserPic opens UI_PlayerChangeTitle, and UpgradeBtn
 * opens UI_PlayerLevelUp. A PlayerPrefs int under PropStatic.TitleRed decides whether TitleRed
 * shows across sessions. Closing sends SendGetEventHint before tearing the window down.
 */
using System;
using UnityEngine;

public class UI_PlayerInfo : UIWindow
{
    /// <summary>
    /// Holds the live window. Cleanup and OnDestroy reset it, so LoadSelf rebuilds the window after
    /// teardown.
    /// </summary>
    static private UI_PlayerInfo _instance;

    public UILabel JiaoBiaoLabel;
    public UILabel TitleLabel;

    private UILabel name;
    private UILabel office;
    private UILabel bianHao;
    private UILabel MyForceLab;
    private UILabel wuLiLab;
    private UILabel zhiLiLab;
    private UILabel zhengZhiLab;
    private UILabel meiLiLab;
    private UILabel MyForceLab2;
    private UILabel zhengJiLab;
    private UILabel yinLiangLab;
    private UILabel liangCaoLab;
    private UILabel shiBingLab;

    private UISprite VipPic;
    private UILabel VipLevel;
    //用户头像
    private ShowNetImage UserPic;
    private ShowNetImage UserHead;

    private GameObject effUp;

    public GameObject TitleRed;
    private UILabel ClickTipLab;
    public UI_PlayerInfo()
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

    static public UI_PlayerInfo GetInstance()
    {
        return _instance;
    }

    static public UI_PlayerInfo LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PlayerInfo>(
                "Prefabs/UI/UI_PlayerInfo.prefab", false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        ClickTipLab = FindChildComponent<UILabel>("ClickTipLab");
        TitleRed = FindChild("TitleRed");
        // PlayerPrefs.GetInt yields 0 for a key never stored, so TitleRed stays hidden until 1 has
        // been stored under that key.
        TitleRed.SetActive(PlayerPrefs.GetInt(PropStatic.TitleRed) == 1 ? true : false);
        effUp = FindChild("effUp");
        UserPic = FindChildComponent<ShowNetImage>("UserPic");
        UserHead = FindChildComponent<ShowNetImage>("UserHead");
        VipPic = FindChildComponent<UISprite>("VipPic");
        VipLevel = FindChildComponent<UILabel>("VipLevel");
        JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        JiaoBiaoLabel.text = string.Empty;
        // TitleLabel is set once here, not in RefreshUI, so refreshing leaves it unchanged.
        TitleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_TitleLabel, LangTable.TitleHui);

        name = FindChildComponent<UILabel>("name");
        office = FindChildComponent<UILabel>("office");
        bianHao = FindChildComponent<UILabel>("bianHao");
        MyForceLab = FindChildComponent<UILabel>("MyForceLab");
        wuLiLab = FindChildComponent<UILabel>("wuLiLab");
        zhiLiLab = FindChildComponent<UILabel>("zhiLiLab");
        zhengZhiLab = FindChildComponent<UILabel>("zhengZhiLab");
        meiLiLab = FindChildComponent<UILabel>("meiLiLab");
        MyForceLab2 = FindChildComponent<UILabel>("MyForceLab2");
        zhengJiLab = FindChildComponent<UILabel>("zhengJiLab");
        yinLiangLab = FindChildComponent<UILabel>("yinLiangLab");
        liangCaoLab = FindChildComponent<UILabel>("liangCaoLab");
        shiBingLab = FindChildComponent<UILabel>("shiBingLab");


        ClickTipLab.text = TableManager.LangTable.ColorLang(893, LangTable.TitleLiang);

        RefreshUI();
    }

    public void RefreshUI()
    {
        // The indexer throws if the current Level has no row. Level + 1 is probed with TryGetValue
        // instead, which leaves nextCfg null at the top level.
        PlayerExpConfig playerExpCfg = TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        PlayerExpConfig nextCfg;
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1, out nextCfg);
        // effUp shows only when Exp has reached the current row's Exp and a next row exists. For
        // example, Exp 1200 against 1000 with a Level + 1 row shows it, while the same Exp at the
        // top level hides it.
        if (PropStatic.userInfo.Exp >= playerExpCfg.Exp && nextCfg != null)
        {
            effUp.SetActive(true);
        }
        else
        {
            effUp.SetActive(false);
        }

        // The sprite name is built from the VIP value, so VIP 2 selects "vip2".
        VipPic.spriteName = "vip" + PropStatic.userInfo.VIP;
        name.text = LangTable.TextBai + PropStatic.userInfo.Nickname + LangTable.E;
        // This is the same row as playerExpCfg. Its Exp is also the divisor side of the Exp text
        // below.
        PlayerExpConfig cfg = TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        office.text = TableManager.LangTable.ColorLang(cfg.PlayerLvDes, LangTable.TextBai);
        bianHao.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMarriage_BianHao) +
            PropStatic.userInfo.PlayerID + LangTable.E;
        
        MyForceLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_MyForce, LangTable.TextBai, PropStatic.userInfo.GetShiLi());
       
        wuLiLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_WuLi, LangTable.TextBai, PropStatic.userInfo.Attack);

        string strnum = TableManager.LangTable.ColorLang(LangKey.UIHero_ZhiLi, LangTable.TextBai) +
            LangTable.TextBai + PropStatic.userInfo.Intelligence + LangTable.E;
        zhiLiLab.text = strnum;

        strnum = TableManager.LangTable.ColorLang(LangKey.UIHero_ZhengZhi, LangTable.TextBai) +
            LangTable.TextBai + PropStatic.userInfo.Policy + LangTable.E;
        zhengZhiLab.text = strnum;

        strnum = TableManager.LangTable.ColorLang(LangKey.UIHero_MeiLi, LangTable.TextBai) +
            LangTable.TextBai + PropStatic.userInfo.Charm + LangTable.E;
        meiLiLab.text = strnum;
        MyForceLab2.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_MyRes, LangTable.TextBai);
        // Shown as current/required, for example "1200/1000". The values are not clamped, so Exp
        // can exceed the requirement.
        string expStr = PropStatic.userInfo.Exp + "/" + cfg.Exp;
        zhengJiLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_ZhengJi, LangTable.TextBai, expStr);

        yinLiangLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_YinLiang, LangTable.TextBai, PropStatic.userInfo.Money);
      
        liangCaoLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_LiangCao, LangTable.TextBai, PropStatic.userInfo.Food);
     
        shiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ShiBing, LangTable.TextBai, PropStatic.userInfo.Soldier);

        // A Title above 0 replaces the level's Cloth image with that title's Skin. The id is cast
        // to int to match the table key.
        if (PropStatic.userInfo.Title > 0)
        {
            TitleConfig tCfg = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
            UserPic.StartCorTexture(tCfg.Skin);
        }
        else
        {
            UserPic.StartCorTexture(cfg.Cloth);
        }
        UserHead.StartCorTexture(PropStatic.userInfo.Avatar);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("backBtn", OnCloseBtn);
        AddChildMouseClickEvent("UpgradeBtn", OnUpgradeBtn);
        // UserPic itself is the click target that opens the title picker.
        AddChildMouseClickEvent("UserPic", OnUserPic);
    }

    public void OnUserPic(System.Object sender, EventArgs e)
    {
        // Opening the picker also hides TitleRed and stores 0, so it stays hidden the next time
        // this window initializes.
        UI_PlayerChangeTitle.LoadSelf().ShowWindow();
        TitleRed.SetActive(false);
        PlayerPrefs.SetInt(PropStatic.TitleRed, 0);
    }

    public void OnUpgradeBtn(System.Object sender, EventArgs e)
    {
        UI_PlayerLevelUp.LoadSelf().ShowWindow();
    }

    public void OnCloseBtn(System.Object sender, EventArgs e)
    {
        // The notice fires only when neither level window exists. The hint request and teardown
        // happen in every case.
        if(UI_LevelFight.GetInstance() == null && UI_LevelMain.GetInstance() == null)
        {
            UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
        }
        
        AG_TcpManager.Singleton.SendGetEventHint();
        Cleanup();
    }
}
