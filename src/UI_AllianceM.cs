/*
 * Four alliance-management windows share one pattern: each keeps a single static instance that
 * LoadSelf creates through UIManager on first use, and that Cleanup or OnDestroy sets back to
 * null. The main menu window reads PropStatic.propStage.Title to decide which entries to show, and
 * opens the info, join-request and transfer windows. Those three windows draw guild state from
 * PropStatic.propStage and send changes to the server through AG_TcpManager. The request and
 * transfer lists are rebuilt on each RefreshUI by cloning a hidden row template into an NGUI grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#region 帮会管理

/// <summary>
/// Menu window for alliance management. Each button opens a sub-window or starts disbanding the
/// guild.
/// </summary>
public class UI_AllianceM : UIWindow
{
    /// <summary>
    /// Holds the one live window. Cleanup and OnDestroy both set it back to null, so the next
    /// LoadSelf builds a new window and runs OnInit again.
    /// </summary>
    private static UI_AllianceM _instance;

    public UI_AllianceM()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Destroys the window and clears the instance. If no window is loaded, it does nothing, so
    /// calling it twice is harmless.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _instance = null;
    }

    /// <summary>
    /// Returns null while no window is loaded. Callers that need a window should use LoadSelf.
    /// </summary>
    public static UI_AllianceM GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab only if no instance exists. Later calls return the same window without
    /// running OnInit again.
    /// </summary>
    public static UI_AllianceM LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceM>("Prefabs/UI/Alliance/UI_AllianceM.prefab");
        }

        return _instance;
    }

    
    /// <summary>
    /// Fills the localized entry labels and sets which entries are shown for the player's guild
    /// title.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();


        UILabel titleLabel = FindChildComponent<UILabel>("titleLabel");
        UILabel InfoLab = FindChildComponent<UILabel>("InfoLab");
        UILabel ApplyLab = FindChildComponent<UILabel>("ApplyLab");

        UILabel TurnLab = FindChildComponent<UILabel>("TurnLab");
        UILabel DesLab = FindChildComponent<UILabel>("DesLab");

        titleLabel.text=TableManager.LangTable.ColorLang(LangKey.UIAliance_Manage, LangTable.TitleAn);
        InfoLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Info, LangTable.TextBai);
        ApplyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Apply, LangTable.TextBai);

        // The transfer and disband labels are colored red, unlike the white info and request
        // labels.
        TurnLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Turn, LangTable.Red);
        DesLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Destroy, LangTable.Red);

        GameObject AlianceInfo = FindChild("AlianceInfo",null);
        GameObject AlianceApply = FindChild("AlianceApply", null);
        GameObject AlianceTurn = FindChild("AlianceTurn", null);
        GameObject AlianceDestroy = FindChild("AlianceDestroy", null);
        
        // Title 1 shows all four entries and title 2 shows info and requests. Titles 3 and 4 show
        // only info. Any other title value leaves the entries as the prefab set them.
        if (PropStatic.propStage.Title == 1)
        {
            
            AlianceInfo.SetActive(true);
            AlianceApply.SetActive(true);
            AlianceTurn.SetActive(true);
            AlianceDestroy.SetActive(true);
        }
        else if (PropStatic.propStage.Title == 2)
        {
            AlianceInfo.SetActive(true);
            AlianceApply.SetActive(true);
            AlianceTurn.SetActive(false);
            AlianceDestroy.SetActive(false);
        }
        else if (PropStatic.propStage.Title == 3)
        {
            AlianceInfo.SetActive(true);
            AlianceApply.SetActive(false);
            AlianceTurn.SetActive(false);
            AlianceDestroy.SetActive(false);
        }
        else if (PropStatic.propStage.Title == 4)
        {
            AlianceInfo.SetActive(true);
            AlianceApply.SetActive(false);
            AlianceTurn.SetActive(false);
            AlianceDestroy.SetActive(false);
        }
        
    }

    #region 事件消息

    /// <summary>
    /// Links each entry's child object to its handler by name. The names must match the child
    /// objects used in OnInit.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("AlianceInfo", OnAlianceInfo);
        AddChildMouseClickEvent("AlianceApply", OnAlianceApply);
        AddChildMouseClickEvent("AlianceTurn", OnAlianceTurn);
        AddChildMouseClickEvent("AlianceDestroy", OnAlianceDestroy);
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    /// <summary>
    /// The info window fills itself in its own OnInit, so showing it is enough.
    /// </summary>
    public void OnAlianceInfo(object sender, EventArgs e)
    {
        UI_AllianceM_Info.LoadSelf().ShowWindow();
    }
    /// <summary>
    /// Loading the request window runs its OnInit, which asks the server for the join-request list.
    /// The window is then hidden through HideWindow.
    /// </summary>
    public void OnAlianceApply(object sender, EventArgs e)
    {
        UI_AllianceM_Apply.LoadSelf().HideWindow();
    }
    /// <summary>
    /// The transfer window's OnInit does not build its list, so RefreshUI must be called after
    /// loading it.
    /// </summary>
    public void OnAlianceTurn(object sender, EventArgs e)
    {
        UI_AllianceM_Turn.LoadSelf().ShowWindow();
        UI_AllianceM_Turn.LoadSelf().RefreshUI();
    }
    /// <summary>
    /// Asks for confirmation before disbanding. Confirm and cancel use the localized button texts.
    /// </summary>
    public void OnAlianceDestroy(object sender, EventArgs e)
    {
        string tip = TableManager.LangTable.GetLang(LangKey.UIAliance_IsDestroy);

        string btnShor = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        string btnLong = TableManager.LangTable.GetLang(LangKey.UI_Cancel);


        UIMessage.ShowTwo(0, tip, btnShor, btnLong,
                (string btnText) =>
                {
                    // After sending the disband request, closes this menu and the main alliance
                    // window, then clears the local guild data. This runs without waiting for the
                    // server's reply.
                    AG_TcpManager.Singleton.SendDisbandGuild();

                    Cleanup();
                    UI_AllianceMain.Cleanup();

                    PropStatic.propStage.ClearGuildData();
                    return true;
                },
                (string btnText) =>
                {
                    // Cancel does nothing beyond returning true.
                    return true;
                });
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
    #endregion
}
#endregion

#region 入帮申请
/// <summary>
/// Join-request window. It lists pending applicants with accept and reject buttons, a reject-all
/// button, and a switch for free joining.
/// </summary>
public class UI_AllianceM_Apply : UIWindow
{
    private static UI_AllianceM_Apply _instance;

    private UILabel titleLabel;
    private UILabel AllowLab;
    /// <summary>
    /// Sprite name "on" or "off" on this button is read back by OnAllowBtn as the current free-join
    /// state.
    /// </summary>
    private UISprite AllowBtn;
    private UILabel NoApply;
    private UILabel ApplyNum;

    private UILabel RefuseLab;

    private UIScrollView mScrollView;
    private UIGrid mGrid;

    /// <summary>
    /// Hidden row template that RefreshUI clones once per applicant.
    /// </summary>
    private GameObject ItemTmp;

   

    public UI_AllianceM_Apply()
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

    public override void OnDestroy()
    {
        base.OnDestroy();

        _instance = null;
    }

    public static UI_AllianceM_Apply GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab once and reuses the same instance until Cleanup or OnDestroy clears it.
    /// </summary>
    public static UI_AllianceM_Apply LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceM_Apply>("Prefabs/UI/Alliance/UI_AllianceM_Apply.prefab",false);
        }

        return _instance;
    }


    /// <summary>
    /// Caches child components, hides the row template and sets the static texts, then requests the
    /// join-request list. The list itself is only drawn by RefreshUI.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();


        titleLabel = FindChildComponent<UILabel>("titleLabel");
        AllowLab = FindChildComponent<UILabel>("AllowLab");
        AllowBtn = FindChildComponent<UISprite>("AllowBtn");
        // Starts as "on" until RefreshUI sets the sprite from guildData.AllowFreeJoin.
        AllowBtn.spriteName = "on";

        NoApply = FindChildComponent<UILabel>("NoApply");
        ApplyNum = FindChildComponent<UILabel>("ApplyNum");
        RefuseLab = FindChildComponent<UILabel>("RefuseLab");


        mScrollView = FindChildComponent<UIScrollView>("mScrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp",null);

        // Hides the template so it never shows as a row in the grid.
        ItemTmp.SetActive(false);


        InitUI();

        AG_TcpManager.Singleton.SendListGuildJoinRequest();
    }

    /// <summary>
    /// Sets the texts that do not depend on guild data.
    /// </summary>
    public void InitUI()
    { 
        titleLabel.text=TableManager.LangTable.ColorLang(LangKey.UIAliance_Apply, LangTable.TitleLiang);
        AllowLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyRandom, LangTable.TextBai);

        NoApply.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyNoApply,LangTable.TextBai);
        RefuseLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyRefuse, LangTable.BtnHei);
        
    }

    /// <summary>
    /// Rebuilds the applicant list from PropStatic.propStage.applys. It also syncs the free-join
    /// switch and the request count.
    /// </summary>
    public void RefreshUI()
    {
        AllowBtn.spriteName =(PropStatic.propStage.guildData.AllowFreeJoin==1) ? "on" : "off";


        ApplyNum.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyNum, LangTable.TextBai,PropStatic.propStage.applys.Count);

        // The "no requests" hint is shown only when the list is empty.
        if (PropStatic.propStage.applys.Count > 0)
        {
            NoApply.gameObject.SetActive(false);
        }
        else
        {
            NoApply.gameObject.SetActive(true);
        }


        // Removes the old rows first, so repeated refreshes do not add duplicate rows.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);


        for (int a=0;a< PropStatic.propStage.applys.Count;a++)
        {
            GuildApplyData data = PropStatic.propStage.applys[a];

            // SetParent keeps world position by default, so the local scale and position are reset
            // after parenting.
            GameObject tmpObj = GameObject.Instantiate(ItemTmp);
            tmpObj.SetActive(true);
            tmpObj.transform.SetParent(mGrid.gameObject.transform);
            tmpObj.transform.localScale = Vector3.one;
            tmpObj.transform.localPosition = Vector3.zero;

            // Row children are looked up inside the clone, not the window, so each row gets its
            // own widgets.
            GameObject SuccBtn = FindChild("SuccBtn", tmpObj);
            GameObject FailBtn = FindChild("FailBtn", tmpObj);
            UILabel NameLb = FindChildComponent<UILabel>("Name", tmpObj);
            UILabel PowerLab = FindChildComponent<UILabel>("Power", tmpObj);
            UILabel OfficeLb = FindChildComponent<UILabel>("Office", tmpObj);
            UILabel SuccLab =  FindChildComponent<UILabel>("SuccLab", tmpObj);
            UILabel FailLab= FindChildComponent<UILabel>("FailLab", tmpObj);
            UILabel ResultLab = FindChildComponent<UILabel>("ResultLab", tmpObj);
            ShowNetImage UserIcon = FindChildComponent<ShowNetImage>("UserIcon", tmpObj);

            UserIcon.StartCorTexture(data.Avatar);
            NameLb.text=TableManager.LangTable.ColorLang(173, LangTable.TextBai, data.Nickname);
            PowerLab.text = TableManager.LangTable.ColorLang(358, LangTable.TextBai, data.Force);

            // The player level must be a key in PlayerExpTable.dic. A level missing from the table
            // makes the dictionary indexer throw.
            PlayerExpConfig info = TableManager.PlayerExpTable.dic[(int)data.Level];
            string descLab = TableManager.LangTable.GetLang(info.PlayerLvDes);
            OfficeLb.text=TableManager.LangTable.ColorLang(628, LangTable.TextBai, descLab);

            SuccLab.text=TableManager.LangTable.ColorLang(LangKey.UI_TongYi, LangTable.BtnHei);
            FailLab.text = TableManager.LangTable.ColorLang(LangKey.UI_JuJue, LangTable.BtnHei);
            // data and the button and label variables are declared inside the loop, so each
            // handler acts on its own applicant and row.
            UIWindow.AddMouseClickEvent(SuccBtn, (object o, EventArgs e) =>{
            
            // Sends 1 to accept this player. Then both buttons are hidden, so a row can be decided
            // only once, and the result is shown in green.
            AG_TcpManager.Singleton.SendCheckJoinGuild(data.PlayerID, 1);
                SuccBtn.SetActive(false);
                FailBtn.SetActive(false);
                ResultLab.text = TableManager.LangTable.ColorLang(LangKey.UI_TongYi, LangTable.Green);
            });

            UIWindow.AddMouseClickEvent(FailBtn, (object o, EventArgs e) => {

                // Sends 0 to reject. The row then shows the reject text in red. Neither handler
                // removes the entry from applys or updates ApplyNum.
                AG_TcpManager.Singleton.SendCheckJoinGuild(data.PlayerID, 0);
                SuccBtn.SetActive(false);
                FailBtn.SetActive(false);
                ResultLab.text = TableManager.LangTable.ColorLang(LangKey.UI_JuJue, LangTable.Red);
            });

        }


        // Lays out the new rows, then scrolls back to the start and keeps the content inside the
        // view's bounds.
        mGrid.Reposition();
        mScrollView.ResetPosition();
        mScrollView.RestrictWithinBounds(false);
    }

    #region 事件消息

    /// <summary>
    /// Links close, free-join switch and reject-all buttons by child name.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("AllowBtn", OnAllowBtn);

        AddChildMouseClickEvent("RefuseBtn", OnRefuseBtn);

    }

    /// <summary>
    /// Works only when requests exist. It sends SendCheckJoinGuild with player id 0 and result 0,
    /// then clears the rows and shows a count of 0. The applys list is left as it is, so a later
    /// RefreshUI redraws from it.
    /// </summary>
    public void OnRefuseBtn(object sender, EventArgs e)
    {
        if (PropStatic.propStage.applys.Count > 0)
        {
            AG_TcpManager.Singleton.SendCheckJoinGuild(0, 0);
            NoApply.gameObject.SetActive(true);
            NGUITools.DestroyChildren(mGrid.gameObject.transform);

            ApplyNum.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyNum, LangTable.TextBai, 0);
        }
    }

    /// <summary>
    /// The sprite name decides the current state. "off" flips to on with AllowFreeJoin 1; anything
    /// else flips to off with 0.
    /// </summary>
    public void OnAllowBtn(object sender, EventArgs e)
    {
        if (AllowBtn.spriteName == "off")
        {
            AllowBtn.spriteName = "on";
            PropStatic.propStage.guildData.AllowFreeJoin = 1;
        }
        else
        {
            AllowBtn.spriteName = "off";
            PropStatic.propStage.guildData.AllowFreeJoin = 0;
        }

        // Sends the current notice and slogan unchanged, so only the free-join flag differs from
        // the stored guild info.
        AG_TcpManager.Singleton.SendModifyGuildInfo(PropStatic.propStage.guildData.Notice,
            PropStatic.propStage.guildData.Slogan, PropStatic.propStage.guildData.AllowFreeJoin);
    }
    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
    #endregion
}
#endregion

#region 帮会信息
/// <summary>
/// Guild info window. It shows name, leader, level, members, wealth, notice and slogan. For title 1
/// the notice and slogan are editable and rename is offered.
/// </summary>
public class UI_AllianceM_Info : UIWindow
{
    private static UI_AllianceM_Info _instance;


    private UILabel titleLabel;
    private UILabel AlianceName;
    private UILabel Master;
    private UILabel Level;
    private UILabel Num;
    private UILabel AlianceMoney;
    private UILabel NeiDesc;
    private UILabel NeiLab;
    private UILabel WaiDesc;
    private UILabel WaiLab;

    private UILabel SaveLab;
    private GameObject SaveBtn;

    /// <summary>
    /// The inputs replace the read-only labels NeiLab and WaiLab when the player can edit.
    /// </summary>
    private UIInput NeiInput;
    private UIInput WaiInput;

    private GameObject ChangeName;


    public UI_AllianceM_Info()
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

    public override void OnDestroy()
    {
        base.OnDestroy();

        _instance = null;
    }

    public static UI_AllianceM_Info GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab once and reuses the same instance until Cleanup or OnDestroy clears it.
    /// </summary>
    public static UI_AllianceM_Info LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceM_Info>("Prefabs/UI/Alliance/UI_AllianceM_Info.prefab");
        }

        return _instance;
    }


    /// <summary>
    /// Caches child widgets, then draws once. Call RefreshUI again after guild data changes.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();


        titleLabel = FindChildComponent<UILabel>("titleLabel");

        AlianceName = FindChildComponent<UILabel>("AlianceName");
        Master = FindChildComponent<UILabel>("Master");
        Level = FindChildComponent<UILabel>("Level");
        Num = FindChildComponent<UILabel>("Num");
        AlianceMoney = FindChildComponent<UILabel>("AlianceMoney");
        NeiDesc = FindChildComponent<UILabel>("NeiDesc");
        NeiLab= FindChildComponent<UILabel>("NeiLab");
        WaiDesc= FindChildComponent<UILabel>("WaiDesc");
        WaiLab= FindChildComponent<UILabel>("WaiLab");
        SaveLab= FindChildComponent<UILabel>("SaveLab");
        SaveBtn= FindChild("SaveBtn",null);
        ChangeName = FindChild("ChangeName", null);

        NeiInput = FindChildComponent<UIInput>("NeiInput");
        WaiInput = FindChildComponent<UIInput>("WaiInput");


        

        RefreshUI();
    }

    /// <summary>
    /// Each line is a localized grey prefix followed by a green value, ended with LangTable.E.
    /// </summary>
    public void RefreshUI()
    {
        titleLabel.text=TableManager.LangTable.ColorLang(LangKey.UIAliance_Info, LangTable.TitleLiang);

        string value = LangTable.Green + PropStatic.propStage.guildData.GuildName + LangTable.E;
        AlianceName.text =TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoName, LangTable.TextHui)+ value;

        value = LangTable.Green + PropStatic.propStage.guildData.PresidentNickname + LangTable.E;
        Master.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMaster, LangTable.TextHui) + value;

        // Shows level with progress to the configured exp. For example, Level 3, Exp 120 and
        // cfg.Exp 500 give "3 (120/500)".
        value = LangTable.Green +PropStatic.propStage.guildData.Level+" (" + PropStatic.propStage.guildData.Exp+"/"+ PropStatic.propStage.guildData.cfg.Exp+")" + LangTable.E;
        Level.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoLevel, LangTable.TextHui) + value;

        // Shows members against the configured cap. For example, 18 members and cfg.Number 30 give
        // "18/30".
        value = LangTable.Green + PropStatic.propStage.guildData.Members+"/"+ PropStatic.propStage.guildData.cfg.Number + LangTable.E;
        Num.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNum, LangTable.TextHui) + value;

        value = LangTable.Green + PropStatic.propStage.guildData.Wealth + LangTable.E;
        AlianceMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMoney, LangTable.TextHui) + value;

        NeiDesc.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNei,LangTable.TextHui);

        NeiLab.text = LangTable.TextBai + PropStatic.propStage.guildData.Notice + LangTable.E;

        WaiDesc.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoWai,LangTable.TextHui);
        WaiLab.text = LangTable.TextBai+ PropStatic.propStage.guildData.Slogan+ LangTable.E;

        SaveLab.text=TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoSave,LangTable.BtnHei);


        // Inputs are reset from guild data on each refresh, so unsaved edits are lost.
        NeiInput.value = PropStatic.propStage.guildData.Notice;
        WaiInput.value = PropStatic.propStage.guildData.Slogan;

        // Only title 1 gets the save and rename buttons and the input fields. Every other title
        // sees the plain labels.
        if (PropStatic.propStage.Title == 1)
        {
            SaveBtn.SetActive(true);
            ChangeName.SetActive(true);


            NeiLab.gameObject.SetActive(false);
            WaiLab.gameObject.SetActive(false);

            NeiInput.gameObject.SetActive(true);
            WaiInput.gameObject.SetActive(true);
        }
        else
        {
            SaveBtn.SetActive(false);
            ChangeName.SetActive(false);
            NeiLab.gameObject.SetActive(true);
            WaiLab.gameObject.SetActive(true);

            NeiInput.gameObject.SetActive(false);
            WaiInput.gameObject.SetActive(false);
        }

    }

    #region 事件消息

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("SaveBtn", OnSaveBtn);

        AddChildMouseClickEvent("ChangeName", OnChangeName);
    }
    /// <summary>
    /// Sends the typed notice and slogan along with the current free-join flag. Local guildData is
    /// not changed here.
    /// </summary>
    public void OnSaveBtn(object sender, EventArgs e)
    {
        AG_TcpManager.Singleton.SendModifyGuildInfo(NeiInput.value,WaiInput.value, PropStatic.propStage.guildData.AllowFreeJoin);
    }

    /// <summary>
    /// Opens the rename alert, which must be loaded before RefreshAllianceUI is called on it.
    /// </summary>
    public void OnChangeName(object sender, EventArgs e)
    {
        UI_ChildCNameAlert.LoadSelf().ShowWindow();
        UI_ChildCNameAlert.LoadSelf().RefreshAllianceUI(1,string.Empty);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
    #endregion
}
#endregion

#region 职位转让
/// <summary>
/// Leader transfer window. It lists members from GetFuMengZhu3Day, each with a button that appoints
/// that member as president if guild wealth allows.
/// </summary>
public class UI_AllianceM_Turn : UIWindow
{
    private static UI_AllianceM_Turn _instance;


    private UILabel titleLabel;
    private UILabel AlianceMoney;

    private UILabel TurnTip1;
    private UILabel TurnTip2;
    private UIScrollView mScrollView;
    private UIGrid mGrid;
    /// <summary>
    /// Hidden row template that RefreshUI clones once per member.
    /// </summary>
    private GameObject ItemTmp;


    public UI_AllianceM_Turn()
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

    public override void OnDestroy()
    {
        base.OnDestroy();

        _instance = null;
    }

    public static UI_AllianceM_Turn GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab once and reuses the same instance until Cleanup or OnDestroy clears it.
    /// </summary>
    public static UI_AllianceM_Turn LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceM_Turn>("Prefabs/UI/Alliance/UI_AllianceM_Turn.prefab",false);
        }

        return _instance;
    }


    /// <summary>
    /// Only caches widgets and hides the template. Nothing is drawn until RefreshUI is called.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();


        titleLabel = FindChildComponent<UILabel>("titleLabel");

        AlianceMoney = FindChildComponent<UILabel>("AlianceMoney");


        TurnTip1 = FindChildComponent<UILabel>("TurnTip1");
        TurnTip2 = FindChildComponent<UILabel>("TurnTip2");


        mScrollView = FindChildComponent<UIScrollView>("mScrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");

        ItemTmp = FindChild("ItemTmp", null);
        ItemTmp.SetActive(false);


    }

    /// <summary>
    /// Rebuilds the header texts and the member list on every call.
    /// </summary>
    public void RefreshUI()
    {
        titleLabel.text=TableManager.LangTable.ColorLang(LangKey.UIAliance_Turn, LangTable.TitleLiang);

        string value = LangTable.Green + PropStatic.propStage.guildData.Wealth + LangTable.E;
        AlianceMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMoney, LangTable.TextBai) +value;


        // The tip is formatted with 10000, the same threshold the transfer button checks. Change
        // both values together.
        TurnTip1.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_TurnTip1, LangTable.TextBai,10000
            );
        TurnTip2.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_TurnTip2, LangTable.TextBai);


        // Clears old rows before rebuilding, so repeated calls do not stack duplicates.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        List<GuildMemberData> guildMemberDatas = PropStatic.propStage.GetFuMengZhu3Day();
        
        for (int a=0;a< guildMemberDatas.Count;a++)
        {
            GuildMemberData data = guildMemberDatas[a];

            // SetParent keeps world position by default, so the local scale and position are reset
            // after parenting.
            GameObject tmpObj = GameObject.Instantiate(ItemTmp);
            tmpObj.SetActive(true);
            tmpObj.transform.SetParent(mGrid.gameObject.transform);
            tmpObj.transform.localScale = Vector3.one;
            tmpObj.transform.localPosition = Vector3.zero;


            UILabel NameLb =FindChildComponent<UILabel>("NameAndOffice", tmpObj);
            UILabel PowerLab = FindChildComponent<UILabel>("Power", tmpObj);
            UILabel OfficeLb = FindChildComponent<UILabel>("Office", tmpObj);
            UILabel ContriLb = FindChildComponent<UILabel>("Contri", tmpObj);
            UILabel TimeLb = FindChildComponent<UILabel>("LoginTime", tmpObj);
            GameObject TurnBtn = FindChild("TurnBtn", tmpObj);
            UILabel TurnLab = FindChildComponent<UILabel>("TurnLab", tmpObj);

            ShowNetImage UserIcon = FindChildComponent<ShowNetImage>("UserIcon", tmpObj);

            UserIcon.StartCorTexture(data.Avatar);


            // Shows the nickname followed by the office name for the member's title in
            // parentheses.
            NameLb.text = data.Nickname+"("+ UI_AllianceMain.GetAlianceOffice(data.Title) +")" ;
            PowerLab.text = TableManager.LangTable.ColorLang(487, LangTable.TextBai, data.Force);

            // The member level must exist in PlayerExpTable.dic, or the indexer throws.
            PlayerExpConfig info = TableManager.PlayerExpTable.dic[(int)data.Level];
            string descLab = TableManager.LangTable.GetLang(info.PlayerLvDes);
            OfficeLb.text = TableManager.LangTable.ColorLang(628, LangTable.TextBai, descLab);

            ContriLb.text=TableManager.LangTable.ColorLang(755, LangTable.TextBai,data.scoreData.HisScore);
            TimeLb.text = TableManager.LangTable.ColorLang(925, LangTable.TextBai, data.LastLoginStr());

            TurnLab.text = TableManager.LangTable.ColorLang(861, LangTable.BtnHei);


            // Wealth is checked when the button is clicked, against the current guildData. For
            // example, 9500 shows the HUD message for 1.5 seconds and sends nothing, while 10000
            // sends SendAppointPresident for this row's player.
            UIWindow.AddMouseClickEvent(FindChild("TurnBtn", tmpObj), (object o, EventArgs e) =>
            {
                if (PropStatic.propStage.guildData.Wealth >= 10000)
                {
                    AG_TcpManager.Singleton.SendAppointPresident(data.PlayerID);
                }
                else
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(862), 1.5f);
                }

            });

        }


        // Lays out the rows, then resets the scroll position and keeps the content inside the
        // view's bounds.
        mGrid.Reposition();
        mScrollView.ResetPosition();
        mScrollView.RestrictWithinBounds(false);
    }
    #region 事件消息

    /// <summary>
    /// Only the close button is linked here. Row buttons get their handlers in RefreshUI.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }
    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
    #endregion
}
#endregion
