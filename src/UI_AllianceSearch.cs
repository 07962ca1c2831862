/*
 * A single-instance alliance search window. LoadSelf creates it once through UIManager, OnInit
 * binds the labels and input from the prefab, and InitUI resets the texts before a search. The
 * search button parses the typed ID and sends a find request. RefreshUI takes the find reply,
 * fills the result labels and keeps the found guild's ID in gid, which the apply button then uses
 * for a join request unless a wait tracked by UI_AllianceFirst is still running. Cleanup and
 * OnDestroy both null the static instance, so the next LoadSelf builds a fresh window.
 */
using System;
using UnityEngine;

public class UI_AllianceSearch : UIWindow
{
    /// <summary>
    /// The live window, or null before LoadSelf and after Cleanup or OnDestroy.
    /// </summary>
    private static UI_AllianceSearch _instance;

    public UILabel titleLabel;

    public UILabel SearchTitle;
    public UIInput SearchInput;
    public UILabel SearchLab;

    public UILabel ResultInfo;

    public UILabel AlianceName;
    public UILabel MasterName;
    public UILabel AlianceExp;
    public UILabel AlianceMoney;
    public UILabel ShiLi;
    public UILabel Num;
    public UILabel Desc;
    public UILabel ApplyLab;
    /// <summary>
    /// Guild ID from the last RefreshUI; it stays 0 until a reply has been shown, and OnApplyBtn
    /// sends nothing while it is 0.
    /// </summary>
    uint gid=0;
    public UI_AllianceSearch()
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

    public static UI_AllianceSearch GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// An existing window is returned as is, so repeated calls don't load the prefab a second time.
    /// </summary>
    public static UI_AllianceSearch LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceSearch>("Prefabs/UI/Alliance/UI_AllianceSearch.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");

        SearchTitle = this.FindChildComponent<UILabel>("SearchTitle");
        SearchInput = this.FindChildComponent<UIInput>("SearchInput");
        SearchLab = this.FindChildComponent<UILabel>("SearchLab");

        ResultInfo = this.FindChildComponent<UILabel>("ResultInfo");

        AlianceName = this.FindChildComponent<UILabel>("AlianceName");
        MasterName = this.FindChildComponent<UILabel>("MasterName");
        AlianceExp = this.FindChildComponent<UILabel>("AlianceExp");
        AlianceMoney = this.FindChildComponent<UILabel>("AlianceMoney");
        ShiLi = this.FindChildComponent<UILabel>("ShiLi");
        Num = this.FindChildComponent<UILabel>("Num");
        Desc = this.FindChildComponent<UILabel>("Desc");
        ApplyLab = this.FindChildComponent<UILabel>("ApplyLab");

    }
    /// <summary>
    /// The result labels are emptied and the input cleared, while the captions and button texts are
    /// set from the language table.
    /// </summary>
    public void InitUI()
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Search, LangTable.TitleLiang);
        SearchTitle.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ID, LangTable.TextBai);
        SearchInput.value = string.Empty;
        SearchLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SearchLab, LangTable.BtnHei);
        ResultInfo.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SearchResult, LangTable.TextBai);
        AlianceName.text = string.Empty;
        MasterName.text = string.Empty;
        AlianceExp.text = string.Empty;
        AlianceMoney.text = string.Empty;
        ShiLi.text = string.Empty;
        Num.text = string.Empty;
        Desc.text = string.Empty;
        ApplyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyInto, LangTable.BtnHei);

    }

    /// <summary>
    /// reply.Guild is read through Value, so the reply must carry a guild, and geTable must hold an
    /// entry for its level or the lookup throws.
    /// </summary>
    public void RefreshUI(ref GameServer_Player_Messages.FindGuildReply reply)
    {
        GameServer_Player_Messages.GuildInfo gi = reply.Guild.Value;

        gid = gi.GuildID;

        // The level config gives the member cap used in Num; for example, 12 members with Number
        // 30 shows "12/30".
        GuildExpConfig c = TableManager.geTable.dic[(int)gi.Level];

        // Each value is wrapped in TextBai…E and appended to its coloured caption; the same
        // pattern repeats for every result label below.
        string str = LangTable.TextBai + gi.GuildName + LangTable.E;
        AlianceName.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoName, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.PresidentNickname + LangTable.E;
        MasterName.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMaster, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.Exp + LangTable.E;
        AlianceExp.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Exp, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.Wealth + LangTable.E;
        AlianceMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMoney, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.Force + LangTable.E;
        ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ShiLi, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.Members + "/" + c.Number + LangTable.E;
        Num.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNum, LangTable.TextBai) + str;

        str = LangTable.TextBai + gi.Slogan + LangTable.E;
        Desc.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoWai, LangTable.TextBai) + str;

    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("SearchBtn", OnSearchBtn);
        AddChildMouseClickEvent("ApplyBtn", OnApplyBtn);
    }

    /// <summary>
    /// Empty input sends nothing; uint.Parse throws on text that is not digits or on values above
    /// uint.MaxValue.
    /// </summary>
    public void OnSearchBtn(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(SearchInput.value))
        {
            uint id = uint.Parse(SearchInput.value);
            AG_TcpManager.Singleton.SendFindGuild(id);
        }
    }
    public void OnApplyBtn(object sender, EventArgs e)
    {
        // A non-empty remaining-time string means the wait from UI_AllianceFirst's mEndTime has
        // not run out, so the join is refused with a short notice.
        if (UI_AllianceFirst.GetInstance() != null && PropStatic.GetDiffTimeStr(UI_AllianceFirst.GetInstance().mEndTime) != string.Empty)
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(869), 1.5f, true);
            return;
        }

        // A zero gid means no guild has been found yet, so there is nothing to join.
        if (gid != 0)
        {
            AG_TcpManager.Singleton.SendJoinGuild(gid);
        }

    }
    /// <summary>
    /// Cleanup destroys the window and clears the instance.
    /// </summary>
    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
