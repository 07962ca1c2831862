/*
 * Shows an alliance's name, level, exp toward the level threshold, wealth, force, slogan and
 * member count against the cap, plus a list of members with their offices. Two paths fill the same
 * widgets. RefreshUI reads the player's own guild from PropStatic.propStage. OnPropertyNetChanged
 * handles a GetGuildInfoReply, shows the window, and fills the widgets from the reply. The handler
 * is registered in AttachEvent through AddPropChangedNotify with the UI receiver type. Both paths
 * take the exp threshold and the member cap from TableManager.geTable.dic, keyed by guild level.
 */
using System;
using UnityEngine;

public class UI_AllianceInfo : UIWindow
{
    static private UI_AllianceInfo _instance;
    
    public UI_AllianceInfo()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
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

    static public UI_AllianceInfo GetInstance()
    {
        return _instance;
    }

    static public UI_AllianceInfo LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceInfo>("Prefabs/UI/Alliance/UI_AllianceInfo.prefab", true, false);
        }
        return _instance;
    }
    /// <summary>
    /// No widgets are cached, because each fill path looks up its labels and list widgets itself.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
    }

    public void RefreshUI()
    {
        var titleLabel = FindChildComponent<UILabel>("titleLabel");
        var InfoTitle = FindChildComponent<UILabel>("InfoTitle");
        var ExpLab = FindChildComponent<UILabel>("ExpLab");
        var MoneyLab = FindChildComponent<UILabel>("MoneyLab");
        var ShiLiLab = FindChildComponent<UILabel>("ShiLiLab");
        var DescLab = FindChildComponent<UILabel>("DescLab");

        // The config for the current level gives the exp denominator and the member cap used
        // below.
        GuildExpConfig expCfg = TableManager.geTable.dic[(int)PropStatic.propStage.guildData.Level];

        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Info, LangTable.TitleLiang);
        // Two colour tags open here, TitleLiang and then TextGold, so the string closes with two E
        // tags.
        string guildInfoStr = LangTable.TitleLiang + PropStatic.propStage.guildData.GuildName + LangTable.TextGold + "(" + TableManager.LangTable.GetLang(LangKey.UILevel_DengJi,PropStatic.propStage.guildData.Level) + ")" + LangTable.E + LangTable.E;
        InfoTitle.text = guildInfoStr;
        // Exp is shown against the level threshold. For example, Exp 120 with expCfg.Exp 500 shows
        // 120/500.
        ExpLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Exp, LangTable.TextBai) + LangTable.TextBai + PropStatic.propStage.guildData.Exp + "/" + expCfg.Exp + LangTable.E;
        MoneyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMoney, LangTable.TextBai) + LangTable.TextBai + PropStatic.propStage.guildData.Wealth + LangTable.E;
        ShiLiLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ShiLi, LangTable.TextBai) + LangTable.TextBai + PropStatic.propStage.guildData.Force + LangTable.E;
        DescLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoWai, LangTable.TextBai) + LangTable.TextBai + PropStatic.propStage.guildData.Slogan + LangTable.E;

        var memTitle = FindChildComponent<UILabel>("MemTitle");
        var NickNameT = FindChildComponent<UILabel>("NickNameT");
        var OfficeT = FindChildComponent<UILabel>("OfficeT");

        // The member count is shown against the cap from the same level config, so Members 18 with
        // Number 30 shows 18/30.
        memTitle.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNum, LangTable.TextBai) + LangTable.TextGold + PropStatic.propStage.guildData.Members + "/" + expCfg.Number + LangTable.E;
        NickNameT.text = TableManager.LangTable.GetLang(LangKey.UIFuBen_WanJiaNick);
        OfficeT.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Office);

        var mScrollView = FindChildComponent<UIScrollView>("ScrollView");
        var mGrid = FindChildComponent<UIGrid>("Grid");

        var mItemTmp = FindChild("PlayerTmp");
        // The PlayerTmp template is hidden so only its clones show as rows.
        mItemTmp.SetActive(false);

        // Removes the rows from any earlier fill so that calling this again does not duplicate
        // members.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < PropStatic.propStage.members.Count; i++)
        {
            var member = PropStatic.propStage.members[i];
            GameObject itemObj = UnityEngine.Object.Instantiate<GameObject>(mItemTmp);
            itemObj.SetActive(true);
            itemObj.transform.SetParent(mGrid.gameObject.transform);
            itemObj.transform.localScale = Vector3.one;
            itemObj.transform.localPosition = Vector3.zero;

            var NickName = FindChildComponent<UILabel>("NickName", itemObj);
            var Office = FindChildComponent<UILabel>("Office", itemObj);

            NickName.text = LangTable.TextBai + member.Nickname + LangTable.E;
            // The member's Title value is turned into display text by
            // UI_AllianceMain.GetAlianceOffice.
            Office.text = LangTable.TextBai + UI_AllianceMain.GetAlianceOffice(member.Title) + LangTable.E;
        }
        // The grid lays out its rows first, so the scroll view then resets to the start with
        // current bounds and is clamped with instant set to false.
        mGrid.Reposition();
        mScrollView.ResetPosition();
        mScrollView.RestrictWithinBounds(false);


    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        // Registers the handler that receives network property events for this UI, which is how
        // GetGuildInfoReply reaches this window.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, new PropertyNotifyManager.OnPropertyChanged(OnPropertyNetChanged));
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject objj, System.Object eventObj)
    {
        // Only GetGuildInfoReply is handled, and every other event type is ignored.
        switch (eventType)
        {
            case NetworkConfig.GetGuildInfoReply:
            {
                GameServer_Player_Messages.GetGuildInfoReply reply = (GameServer_Player_Messages.GetGuildInfoReply)eventObj;
                // RetCode 0 takes the fill path. Any other code is only logged, and the window is
                // not shown.
                if (reply.RetCode == 0)
                {
                    // The window is shown before its widgets are filled from the reply.
                    ShowWindow();
                    var titleLabel = FindChildComponent<UILabel>("titleLabel");
                    var InfoTitle = FindChildComponent<UILabel>("InfoTitle");
                    var ExpLab = FindChildComponent<UILabel>("ExpLab");
                    var MoneyLab = FindChildComponent<UILabel>("MoneyLab");
                    var ShiLiLab = FindChildComponent<UILabel>("ShiLiLab");
                    var DescLab = FindChildComponent<UILabel>("DescLab");
                    
                    // The guild comes from the reply rather than PropStatic, so this path can show
                    // an alliance other than the player's own. Its name uses TextHui, not
                    // TitleLiang.
                    var guild = reply.Guild.Value;
                    GuildExpConfig expCfg = TableManager.geTable.dic[(int)guild.Level];

                    titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Info, LangTable.TitleLiang);
                    string guildInfoStr = LangTable.TextHui + guild.GuildName + LangTable.TextGold + "(" + TableManager.LangTable.GetLang(LangKey.UILevel_DengJi, guild.Level) + ")" + LangTable.E + LangTable.E;
                    InfoTitle.text = guildInfoStr;
                    ExpLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Exp, LangTable.TextBai) + LangTable.TextBai + guild.Exp + "/" + expCfg.Exp + LangTable.E;
                    MoneyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoMoney, LangTable.TextBai) + LangTable.TextBai + guild.Wealth + LangTable.E;
                    ShiLiLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ShiLi, LangTable.TextBai) + LangTable.TextBai + guild.Force + LangTable.E;
                    DescLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoWai, LangTable.TextBai) + LangTable.TextBai + guild.Slogan + LangTable.E;

                    var memTitle = FindChildComponent<UILabel>("MemTitle");
                    var NickNameT = FindChildComponent<UILabel>("NickNameT");
                    var OfficeT = FindChildComponent<UILabel>("OfficeT");

                    memTitle.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_InfoNum, LangTable.TextBai) + LangTable.TextGold + guild.Members + "/" + expCfg.Number + LangTable.E;
                    NickNameT.text = TableManager.LangTable.GetLang(LangKey.UIFuBen_WanJiaNick);
                    OfficeT.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Office);

                    var mScrollView = FindChildComponent<UIScrollView>("ScrollView");
                    var mGrid = FindChildComponent<UIGrid>("Grid");
                    
                    var mItemTmp = FindChild("PlayerTmp");
                    mItemTmp.SetActive(false);

                    NGUITools.DestroyChildren(mGrid.gameObject.transform);
                    // Members are read from the reply by index up to MembersLength, with the same
                    // row setup as RefreshUI.
                    for (int i = 0; i < reply.MembersLength; i++)
                    {
                        var member = reply.Members(i).Value;
                        GameObject itemObj = UnityEngine.Object.Instantiate<GameObject>(mItemTmp);
                        itemObj.SetActive(true);
                        itemObj.transform.SetParent(mGrid.gameObject.transform);
                        itemObj.transform.localScale = Vector3.one;
                        itemObj.transform.localPosition = Vector3.zero;

                        var NickName = FindChildComponent<UILabel>("NickName", itemObj);
                        var Office = FindChildComponent<UILabel>("Office", itemObj);

                        NickName.text = LangTable.TextBai + member.Nickname + LangTable.E;
                        Office.text = LangTable.TextBai + UI_AllianceMain.GetAlianceOffice(member.Title) + LangTable.E;
                    }
                    mGrid.Reposition();
                    mScrollView.ResetPosition();
                    mScrollView.RestrictWithinBounds(false);
                }
                else
                {
                    Debug.Log("GetGuildInfoReply Code: " + reply.RetCode);
                }
            }
            break;
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        // Destroys the window and clears the shared instance, so the next LoadSelf loads the
        // prefab again.
        Cleanup();
    }
}
