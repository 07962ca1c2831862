/*
 * Drives the main alliance window, one shared instance created by LoadSelf and released by Cleanup
 * or OnDestroy. Each time the window is shown it requests shop, guild log, chat history and member
 * list data and switches the background music. RefreshUI and UpdateSystemScroll fill labels and
 * the log list only from the shared PropStatic.propStage data, so they show whatever that state
 * holds when called. Click handlers bound in AttachEvent open sibling alliance windows, swap
 * between the Simple and Complex panels, and expand or collapse the log list by flipping the
 * arrow's vertical scale. Closing restores the main screen's music and destroys the window.
 */
using System;
using UnityEngine;

public class UI_AllianceMain : UIWindow
{
    /// <summary>
    /// The only instance. LoadSelf sets it, and Cleanup and OnDestroy clear it so that the next
    /// LoadSelf builds a fresh window.
    /// </summary>
    static UI_AllianceMain _instance;

    UILabel Grade;
    UILabel AlianceName;
    UILabel MoneyLab;
    UILabel NumLab;
    UILabel AlianceId;
    UISlider AlianceExpSlider;
    UILabel ExpLab;
    UILabel TalkLab;
    UILabel MyOfficeLab;
    UILabel PersonContri;

    GameObject Simple;
    GameObject Complex;
    UILabel BroadLab;
    /// <summary>
    /// SystemTitle and BroadFirst hold a one-line preview of the newest log entry, showing its
    /// nickname and text while the log list is collapsed.
    /// </summary>
    public UILabel SystemTitle;
    public UILabel BroadFirst;
    GameObject ViewArrow;
    UIScrollView SystemScroll;
    UIGrid SystemGrid;
    UIGrid Grid;
    /// <summary>
    /// Hidden template row. UpdateSystemScroll clones it once per log entry into SystemGrid.
    /// </summary>
    GameObject BroadTmp;
    /// <summary>
    /// Background of the expanded log list. It is visible only while OnViewMore has the list
    /// expanded.
    /// </summary>
    GameObject SystemBg;

    UILabel SuccessLab;
    public UILabel TalkLabel;

    /// <summary>
    /// Manage button, which RefreshUI hides for players whose Title is 4.
    /// </summary>
    GameObject Manage;

    public UI_AllianceMain()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// 清理UI
    /// </summary>
    public static void Cleanup()
    {
        // Both steps are needed: destroying removes the window, and nulling the field makes
        // GetInstance return null and makes LoadSelf reload the prefab.
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the instance whenever the window is destroyed, not only through Cleanup, so a
        // destroyed window is never handed out again.
        _instance = null;
    }

    // 单例模式
    public static UI_AllianceMain GetInstance()
    {
        // Returns null before the first LoadSelf and after destruction, so callers must check.
        return _instance;
    }

    public static UI_AllianceMain LoadSelf()
    {
        if (_instance == null)
        {
            // The prefab is loaded only when no instance exists. Later calls return the same
            // window.
            _instance = UIManager.Singleton.LoadUI<UI_AllianceMain>("Prefabs/UI/Alliance/UI_AllianceMain.prefab");
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        TalkLabel = FindChildComponent<UILabel>("TalkLabel");

        var ManageLab = FindChildComponent<UILabel>("ManageLab");
        var EveryDayLab = FindChildComponent<UILabel>("EveryDayLab");
        var SeePlayerLab = FindChildComponent<UILabel>("SeePlayerLab");
        var ExChangeLab = FindChildComponent<UILabel>("ExChangeLab");
        var FuBenLab = FindChildComponent<UILabel>("FuBenLab");
        var RankLab = FindChildComponent<UILabel>("RankLab");

        // Button captions never change, so they are set once here in grey rather than on every
        // refresh.
        ManageLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Manage, LangTable.TextHui);
        EveryDayLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_EveryDay, LangTable.TextHui);
        SeePlayerLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeePlayer, LangTable.TextHui);
        ExChangeLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ExChange, LangTable.TextHui);
        FuBenLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FuBen, LangTable.TextHui);
        RankLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.TextHui);

        Grade = FindChildComponent<UILabel>("Grade");
        AlianceName = FindChildComponent<UILabel>("AlianceName");
        MoneyLab = FindChildComponent<UILabel>("MoneyLab");
        NumLab = FindChildComponent<UILabel>("NumLab");
        AlianceId = FindChildComponent<UILabel>("AlianceId");
        AlianceExpSlider = FindChildComponent<UISlider>("AlianceExpSlider");
        ExpLab = FindChildComponent<UILabel>("ExpLab");
        TalkLab = FindChildComponent<UILabel>("TalkLab");
        MyOfficeLab = FindChildComponent<UILabel>("MyOfficeLab");
        PersonContri = FindChildComponent<UILabel>("PersonContri");

        Simple = FindChild("Simple");
        Complex = FindChild("Complex");

        // The window opens in the Simple layout, and OnGuanBi swaps the two panels.
        Simple.SetActive(true);
        Complex.SetActive(false);
        BroadLab = FindChildComponent<UILabel>("BroadLab");
        SystemTitle = FindChildComponent<UILabel>("SystemTitle");
        BroadFirst = FindChildComponent<UILabel>("BroadFirst");
        ViewArrow = FindChild("ViewArrow");
        SystemScroll = FindChildComponent<UIScrollView>("SystemScroll");
        SystemGrid = FindChildComponent<UIGrid>("SystemGrid");
        Grid = FindChildComponent<UIGrid>("Grid");
        BroadTmp = FindChild("BroadTmp");
        // Templates stay inactive so that only their clones are visible.
        BroadTmp.SetActive(false);
        SystemBg = FindChild("SystemBg");
        SystemBg.SetActive(false);

        SuccessLab = FindChildComponent<UILabel>("SuccessLab");

        Manage = FindChild("Manage");
    }

    public override void OnShowWindow()
    {
        // The four requests are sent on every show, so the data is fetched again each time the
        // window opens rather than kept from the last opening.
        AG_TcpManager.Singleton.SendGetShop(4);
        AG_TcpManager.Singleton.SendGuildGetLog();//联盟日志
        AG_TcpManager.Singleton.SendChatGetHistory(0UL, 1);//历史消息
        AG_TcpManager.Singleton.SendListGuildMember();

        // Replaces the background music. OnCloseBtn switches back to the main screen's track.
        SoundManage.Instance.PlayBGSound("Audio/lianmeng.mp3");

        base.OnShowWindow();
    }



    public void RefreshUI()
    {
        // Title 4 is the code GetAlianceOffice maps to UIAliance_Office4, and that rank gets no
        // Manage button. Grid is repositioned afterwards so its layout matches the button's new
        // state.
        if (PropStatic.propStage.Title == 4)
        {
            Manage.SetActive(false);
        }
        else
        {
            Manage.SetActive(true);
        }
        Grid.Reposition();

        Grade.text = PropStatic.propStage.guildData.Level.ToString();
        // Each label is built by placing the value between a LangTable colour prefix and
        // LangTable.E.
        AlianceName.text = LangTable.TextGold + PropStatic.propStage.guildData.GuildName + LangTable.E;
        MoneyLab.text = LangTable.TextHui + TableManager.LangTable.GetLang(LangKey.UIAliance_Money) + PropStatic.propStage.guildData.Wealth + LangTable.E;
        NumLab.text = LangTable.TextHui + TableManager.LangTable.GetLang(LangKey.UIAliance_Player) + PropStatic.propStage.guildData.Members + "/" + PropStatic.propStage.guildData.cfg.Number + LangTable.E;
        AlianceId.text = LangTable.TextHui + TableManager.LangTable.GetLang(LangKey.UIAliance_ID) + PropStatic.propStage.guildData.GuildID + LangTable.E;
        // The fill fraction is current experience over the level's configured requirement. For
        // example, 300 of 1200 gives 0.25.
        AlianceExpSlider.value = (float)(PropStatic.propStage.guildData.Exp) / (float)(PropStatic.propStage.guildData.cfg.Exp);
        ExpLab.text = LangTable.TextBai + PropStatic.propStage.guildData.Exp + "/" + PropStatic.propStage.guildData.cfg.Exp + LangTable.E;

        TalkLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Talk, LangTable.TextBai);
        // No user id is passed, so GetAlianceOffice uses its default of 0. The office text is
        // therefore reached unless the player's own id is 0.
        MyOfficeLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_MyOffice, LangTable.TextHui) + LangTable.TextHui + GetAlianceOffice(PropStatic.propStage.Title) + LangTable.E;
        // Shows current contribution over historical contribution, as Score/HisScore.
        PersonContri.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_PersonContri, LangTable.TextHui) + LangTable.TextHui + PropStatic.propStage.gScoreData.Score + "/" + PropStatic.propStage.gScoreData.HisScore + LangTable.E;

        BroadLab.text = LangTable.TextBai + PropStatic.propStage.guildData.Notice + LangTable.E;
        // The preview is cleared here, and UpdateSystemScroll later refills it from the newest
        // log. The arrow is reset to y = 1, which OnViewMore treats as collapsed.
        SystemTitle.text = string.Empty;
        BroadFirst.text = string.Empty;
        ViewArrow.transform.localScale = new Vector3(1, 1, 1);

        string name = LangTable.Green + PropStatic.propStage.guildData.GuildName + LangTable.E;
        SuccessLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SuccessLab, LangTable.TextBai) + name;
    }

    public void UpdateSystemScroll()
    {
        // logs[0] is taken as the entry to preview. With no logs the preview keeps its current
        // text, which is empty after RefreshUI.
        if (PropStatic.propStage.logs.Count > 0)
        {
            GuildLogData logData = PropStatic.propStage.logs[0];
            SystemTitle.text = logData.Nickname;
            BroadFirst.text = GetBuildStr(logData);

        }


        // Old rows are destroyed before rebuilding so that repeated calls do not stack duplicate
        // rows.
        NGUITools.DestroyChildren(SystemGrid.gameObject.transform);

        for (int i = 0; i < PropStatic.propStage.logs.Count; ++i)
        {
            GuildLogData logData = PropStatic.propStage.logs[i];

            // Each clone is reparented to the grid and has its scale and position reset, so it
            // sits in the grid's local space before Reposition places it.
            GameObject obj = GameObject.Instantiate(BroadTmp);
            obj.SetActive(true);
            obj.transform.SetParent(SystemGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UILabel Index = FindChildComponent<UILabel>("Index", obj);
            UILabel Title = FindChildComponent<UILabel>("Title", obj);
            UILabel Content = FindChildComponent<UILabel>("Content", obj);
            UILabel Time = FindChildComponent<UILabel>("Time", obj);

            // Rows are numbered from 1, so the third entry shows "3.".
            Index.text = (i + 1).ToString() + ".";
            Title.text = logData.Nickname;
            Content.text = GetBuildStr(logData);
            Time.text = PropStatic.GetTimeStr(logData.Time);
        }

        // Reposition lays out the new rows. The scroll view is then returned to its start and,
        // with instant set to true, snapped inside its bounds at once.
        SystemGrid.Reposition();
        SystemScroll.ResetPosition();
        SystemScroll.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Turns a log entry into display text according to its Operation code. Code 1 uses only the
    /// nickname. Codes 2 and 3 also name a guild boss found by OperationValue1. Code 4 names a
    /// language entry found from OperationValue2. Any other code yields an empty string.
    /// </summary>
    string GetBuildStr(GuildLogData d)
    {
        if (d.Operation == 1)
        {
            return TableManager.LangTable.ColorLang(LangKey.UIAliance_Log1, LangTable.TextBai, d.Nickname);
        }
        else if (d.Operation == 2)
        {
            GuildBossConfig gbcfg = TableManager.gbTable.dic[(int)d.OperationValue1];
            string name = TableManager.LangTable.GetLang(gbcfg.GuildBossName);
            // OperationValue2 equal to 1 selects UIAliance_Log2, and any other value selects
            // UIAliance_Log3.
            if (d.OperationValue2 == 1)
            {
                return TableManager.LangTable.ColorLang(LangKey.UIAliance_Log2, LangTable.TextBai, d.Nickname, name);
            }
            else
            {
                return TableManager.LangTable.ColorLang(LangKey.UIAliance_Log3, LangTable.TextBai, d.Nickname, name);
            }
        }
        else if (d.Operation == 3)
        {
            GuildBossConfig gbcfg = TableManager.gbTable.dic[(int)d.OperationValue1];
            string name = TableManager.LangTable.GetLang(gbcfg.GuildBossName);
            return TableManager.LangTable.ColorLang(LangKey.UIAliance_Log4, LangTable.TextBai, d.Nickname, name);
        }
        else if (d.Operation == 4)
        {
            // The language id is 49600 plus OperationValue2, so a value of 3 looks up 49603.
            string bname = TableManager.LangTable.GetLang(49600 + (int)d.OperationValue2);
            return TableManager.LangTable.ColorLang(LangKey.UIAliance_Log5, LangTable.TextBai, d.Nickname, bname);
        }
        return string.Empty;
    }


    public override void AttachEvent()
    {
        base.AttachEvent();
        // HeroPic and GuanBi are both bound to OnGuanBi, so either one toggles the layout.
        AddChildMouseClickEvent("Manage", OnManage);
        AddChildMouseClickEvent("EveryDay", OnEveryDay);
        AddChildMouseClickEvent("SeePlayer", OnSeePlayer);
        AddChildMouseClickEvent("ExChange", OnExChange);
        AddChildMouseClickEvent("FuBen", OnFuBen);
        AddChildMouseClickEvent("Rank", OnRank);
        AddChildMouseClickEvent("GradePic1", OnGradePic1);
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("GuanBi", OnGuanBi);
        AddChildMouseClickEvent("HeroPic", OnGuanBi);
        AddChildMouseClickEvent("ViewMore", OnViewMore);
        AddChildMouseClickEvent("talkBg", OnTalkBg);


    }

    public void OnTalkBg(object sender, EventArgs e)
    {
        UI_Chat.LoadSelf().ShowWindow();
        UI_Chat.GetInstance().GuildChat.Set(true);
    }

    public void OnManage(object sender, EventArgs e)
    {
        UI_AllianceM.LoadSelf().ShowWindow();
    }

    public void OnEveryDay(object sender, EventArgs e)
    {
        UI_AllianceEveryDay.LoadSelf().ShowWindow();
        UI_AllianceEveryDay.LoadSelf().InitUI();
    }

    public void OnSeePlayer(object sender, EventArgs e)
    {
        UI_AllianceSeePlayer.LoadSelf().HideWindow();
    }
    public void OnExChange(object sender, EventArgs e)
    {
        UI_AllianceExChange.LoadSelf().HideWindow();
    }
    public void OnFuBen(object sender, EventArgs e)
    {
        UI_AllianceFuBen.LoadSelf().HideWindow();
    }
    public void OnRank(object sender, EventArgs e)
    {
        UI_AllianceRank.LoadSelf().HideWindow();
    }
    public void OnGradePic1(object sender, EventArgs e)
    {
        UI_AllianceInfo.LoadSelf().HideWindow();
        // The member list is requested again only when the player belongs to a guild, that is when
        // GuildID is above 0.
        if (PropStatic.userInfo.GuildID > 0)
        {
            AG_TcpManager.Singleton.SendListGuildMember();
        }
    }

    public void OnViewMore(object sender, EventArgs e)
    {
        // Negating the y scale both flips the arrow and records the state. Starting from 1 after
        // RefreshUI, the first click gives -1: the preview is hidden, the background shown and the
        // log requested again. The next click gives 1 and collapses the list.
        float scale = -1f * ViewArrow.transform.localScale.y;
        ViewArrow.transform.localScale = new Vector3(1, scale, 1);
        if (scale < 0f)
        {
            SystemTitle.gameObject.SetActive(false);
            BroadFirst.gameObject.SetActive(false);
            SystemBg.SetActive(true);
            AG_TcpManager.Singleton.SendGuildGetLog();
        }
        else
        {
            SystemTitle.gameObject.SetActive(true);
            BroadFirst.gameObject.SetActive(true);
            SystemBg.SetActive(false);
        }
    }

    public void OnGuanBi(object sender, EventArgs e)
    {
        // Swaps visibility. Because OnInit starts the two panels in opposite states, exactly one
        // of Simple and Complex stays active.
        bool simple = Simple.activeSelf;
        Simple.SetActive(!simple);
        Complex.SetActive(simple);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        // The music is switched back before Cleanup destroys the window.
        UIMain.GetInstance().PlayMainBgSound();
        Cleanup();
    }

    /// <summary>
    /// Resolves display text for a rank code. A userid equal to the player's own id gives the
    /// "self" text, and -1000 gives the "system" text; both checks come before msgType. Otherwise
    /// codes 1 to 4 map to four office texts, and any other code returns "0".
    /// </summary>
    public static string GetAlianceOffice(int msgType,int userid = 0)
    {
        if (userid == (long)PropStatic.userInfo.PlayerID) return TableManager.LangTable.GetLang(LangKey.UIAliance_Self);
        if (userid == -1000) return TableManager.LangTable.GetLang(LangKey.UIAliance_System);

        if (msgType == 1) return TableManager.LangTable.GetLang(LangKey.UIAliance_Office1);//会长
        else if (msgType == 2) return TableManager.LangTable.GetLang(LangKey.UIAliance_Office2);//副会长
        else if (msgType == 3) return TableManager.LangTable.GetLang(LangKey.UIAliance_Office3);//管理员
        else if (msgType == 4) return TableManager.LangTable.GetLang(LangKey.UIAliance_Office4);//成员
        else return "0";
    }
}
