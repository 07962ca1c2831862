/*
 * Drives the alliance ranking window, one shared instance loaded by LoadSelf. OnInit wires two
 * toggles that switch between the alliance list panel and the battle list panel, and sends a
 * ranking request for list 12001. AttachEvent subscribes to property notifications for id 2. When
 * a RankGetGuildListReply with RetCode 0 arrives, the window is shown, and for list 12001 its
 * header labels and alliance rows are rebuilt from the reply. Each alliance row offers a join
 * button to players without a guild and opens the guild's details on a name click.
 */
using System;
using UnityEngine;
using GameServer_Player_Messages;

public class UI_AllianceRank : UIWindow
{
    /// <summary>
    /// Property object id passed to AddPropChangedNotify. Notifications for it are handled in
    /// OnPropertyNetChanged.
    /// </summary>
    const int GameServerPropertyID = 2;

    /// <summary>
    /// Set by LoadSelf and cleared by Cleanup and OnDestroy.
    /// </summary>
    static UI_AllianceRank _instance;

    UILabel titleLabel;
    UIToggle AlianceRank;
    UILabel AlianceRankLab;
    UIToggle BattleRank;
    UILabel BattleRankLab;

    GameObject AlianceView;
    GameObject AlianceBtm;
    UILabel AlianceVal;
    UILabel RankVal;
    GameObject BattleView;
    GameObject BattleBtm;
    UILabel MyAliance;
    UILabel AreaVal;
    UILabel CurRank;
    UILabel BtlScore;

    public UI_AllianceRank()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// 清理UI
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    /// <summary>
    /// Clears the instance whenever the window is destroyed, so LoadSelf never returns a destroyed
    /// window.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    // 单例模式
    public static UI_AllianceRank GetInstance()
    {
        return _instance;
    }

    public static UI_AllianceRank LoadSelf()
    {
        if (_instance == null)
        {
            // The prefab is loaded only when no instance exists. Later calls reuse the same
            // window.
            _instance = UIManager.Singleton.LoadUI<UI_AllianceRank>("Prefabs/UI/Alliance/UI_AllianceRank.prefab");
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        AlianceRank = FindChildComponent<UIToggle>("AlianceRank");
        AlianceRankLab = FindChildComponent<UILabel>("AlianceRankLab");
        BattleRank = FindChildComponent<UIToggle>("BattleRank");
        BattleRankLab = FindChildComponent<UILabel>("BattleRankLab");
        AlianceView = FindChild("AlianceView");
        AlianceBtm = FindChild("AlianceBtm");
        AlianceVal = FindChildComponent<UILabel>("AlianceVal");
        RankVal = FindChildComponent<UILabel>("RankVal");
        BattleView = FindChild("BattleView");
        BattleBtm = FindChild("BattleBtm");
        MyAliance = FindChildComponent<UILabel>("MyAliance");
        AreaVal = FindChildComponent<UILabel>("AreaVal");
        CurRank = FindChildComponent<UILabel>("CurRank");
        BtlScore = FindChildComponent<UILabel>("BtlScore");

        // Both toggles share OnSelect, which tells them apart through UIToggle.current.
        EventDelegate.Add(AlianceRank.onChange, OnSelect);
        EventDelegate.Add(BattleRank.onChange, OnSelect);

        // The request is sent once, when the window is built, not on each show. The window becomes
        // visible only when a successful reply reaches OnPropertyNetChanged.
        AG_TcpManager.Singleton.SendRankGetGuildList(12001);
    }

    private void OnSelect()
    {
        // onChange fires for a toggle switching off as well as on, so only the toggle turning on
        // acts. Each branch shows its own view and bottom bar and hides the other pair.
        if (UIToggle.current.value)
        {
            if (UIToggle.current == AlianceRank)
            {
                AlianceView.SetActive(true);
                AlianceBtm.SetActive(true);
                BattleView.SetActive(false);
                BattleBtm.SetActive(false);
            }
            else if (UIToggle.current == BattleRank)
            {
                AlianceView.SetActive(false);
                AlianceBtm.SetActive(false);
                BattleView.SetActive(true);
                BattleBtm.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Rebuilds the alliance rows from the reply. The scroll view, grid and template are looked up
    /// on each call rather than cached. The template is hidden and old rows are destroyed first, so
    /// each reply replaces the list.
    /// </summary>
    private void RefreshAlianceView(ref RankGetGuildListReply reply)
    {
        UIScrollView AlianceScroll = FindChildComponent<UIScrollView>("AlianceScroll");
        UIGrid AlianceGrid = FindChildComponent<UIGrid>("AlianceGrid");
        GameObject AlianceTmp = FindChild("AlianceTmp");
        AlianceTmp.SetActive(false);

        NGUITools.DestroyChildren(AlianceGrid.gameObject.transform);

        for (int i = 0; i < reply.RankListLength; i++)
        {
            // RankList(i) returns a nullable value, and .Value is read directly for every index
            // below RankListLength.
            RankGuildListInfo info = reply.RankList(i).Value;

            GameObject obj = GameObject.Instantiate(AlianceTmp);
            obj.SetActive(true);
            obj.transform.SetParent(AlianceGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UILabel Index = FindChildComponent<UILabel>("Index", obj);
            UISprite IndexPic = FindChildComponent<UISprite>("IndexPic", obj);

            UILabel AlianceName = FindChildComponent<UILabel>("AlianceName", obj);
            UILabel MasterName = FindChildComponent<UILabel>("MasterName", obj);
            UILabel AlianceNum = FindChildComponent<UILabel>("AlianceNum", obj);
            UILabel ShiLi = FindChildComponent<UILabel>("ShiLi", obj);
            GameObject ApplyBtn = FindChild("ApplyBtn", obj);
            UILabel ApplyLab = FindChildComponent<UILabel>("ApplyLab", obj);

            // The first three places get the sprites "jin", "yin" and "tong" and hide the number.
            // From fourth place on, the number is shown and the sprite hidden; for example, i = 3
            // shows 4.
            if (i == 0)
            {
                Index.gameObject.SetActive(false);
                IndexPic.spriteName = "jin";
            }
            else if (i == 1)
            {
                Index.gameObject.SetActive(false);
                IndexPic.spriteName = "yin";
            }
            else if (i == 2)
            {
                Index.gameObject.SetActive(false);
                IndexPic.spriteName = "tong";
            }
            else
            {
                Index.text = LangTable.TitleLiang + (i + 1).ToString() + LangTable.E;
                IndexPic.gameObject.SetActive(false);
            }

            // The name is shown with its level, for example "Name(Lv:5)".
            string name = info.Guildname + "(Lv:" + info.Level + ")";
            AlianceName.text = LangTable.TextBai + name + LangTable.E;
            MasterName.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Master, LangTable.TextBai, info.PresidentNickname);

            // The member cap comes from the GuildExpConfig for the guild's level, so a level-5
            // guild shows Members over the Number of the level-5 entry.
            GuildExpConfig gecfg = TableManager.geTable.dic[(int)info.Level];
            AlianceNum.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Num, LangTable.TextBai, info.Members + "/" + gecfg.Number);
            ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIRank_ZongShiLi, LangTable.TextBai, info.Force);

            // Copied into a local declared inside the loop, so each row's click handlers capture
            // their own guild id.
            uint gid = info.GuildID;

            // Players already in a guild, with GuildID above 0, get no apply button.
            if (PropStatic.userInfo.GuildID > 0)
            {
                ApplyBtn.SetActive(false);
            }
            else
            {
                ApplyBtn.SetActive(true);
                ApplyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_ApplyInto, LangTable.BtnHei);
                AddMouseClickEvent(ApplyBtn, (object o, EventArgs e) => {
                    // Joining is refused with a 1.5-second notice while UI_AllianceFirst exists
                    // and GetDiffTimeStr of its mEndTime is non-empty. Otherwise the join request
                    // is sent and the button hidden, so the same row cannot send it twice.
                    if (UI_AllianceFirst.GetInstance() != null && PropStatic.GetDiffTimeStr(UI_AllianceFirst.GetInstance().mEndTime) != string.Empty)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(869), 1.5f);
                        return;
                    }
                    AG_TcpManager.Singleton.SendJoinGuild(gid);
                    ApplyBtn.SetActive(false);
                });
            }

            // Clicking a guild's name requests that guild's details by id.
            AddMouseClickEvent(FindChild("AlianceName", obj), (object o, EventArgs e) => {
                UI_AllianceInfo.LoadSelf().HideWindow();
                AG_TcpManager.Singleton.SendGetGuildInfo(gid);
            });
        }

        // Layout runs only after all rows exist. RestrictWithinBounds(false) lets the view move
        // back inside its bounds gradually rather than snap.
        AlianceGrid.Reposition();
        AlianceScroll.ResetPosition();
        AlianceScroll.RestrictWithinBounds(false);
    }

    private void RefreshBattleView()
    {
        // Sets the battle list header captions, then empties BattleGrid and lays it out again.
        GameObject BattleTitle = FindChild("BattleTitle");
        UILabel Rank = FindChildComponent<UILabel>("Rank", BattleTitle);
        UILabel Name = FindChildComponent<UILabel>("Name", BattleTitle);
        UILabel Area = FindChildComponent<UILabel>("Area", BattleTitle);
        UILabel Score = FindChildComponent<UILabel>("Score", BattleTitle);

        Rank.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Rank);
        Name.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Name);
        Area.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Area);
        Score.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Score);

        UIScrollView BattleScroll = FindChildComponent<UIScrollView>("BattleScroll");
        UIGrid BattleGrid = FindChildComponent<UIGrid>("BattleGrid");
        GameObject BattleTmp = FindChild("BattleTmp");
        BattleTmp.SetActive(false);


        NGUITools.DestroyChildren(BattleGrid.gameObject.transform);


        for (int i = 0; i < 0; i++)
        {
            GameObject obj = GameObject.Instantiate(BattleTmp);
            obj.SetActive(true);
            obj.transform.SetParent(BattleGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UILabel Index = FindChildComponent<UILabel>("Rank", obj);
            UILabel AlianceName = FindChildComponent<UILabel>("Name", obj);
            UILabel AlianceNum = FindChildComponent<UILabel>("Area", obj);
            UILabel ShiLi = FindChildComponent<UILabel>("Score", obj);

            Index.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Rank, LangTable.TextBai);
            AlianceName.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Name, LangTable.TextBai);
            AlianceNum.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Area, LangTable.TextBai);
            ShiLi.text = TableManager.LangTable.GetLang(LangKey.UIAliance_Score, LangTable.TextBai);
        }

        BattleGrid.Reposition();
        BattleScroll.ResetPosition();
        BattleScroll.RestrictWithinBounds(false);
    }

    /// <summary>
    /// Fills the tab captions and both bottom bars. The alliance bar shows the player's guild name
    /// from PropStatic and reply.Rank only when GuildID is above 0, and is blanked otherwise. The
    /// battle bar always gets the same fixed values.
    /// </summary>
    public void RefreshUI(ref RankGetGuildListReply reply)
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_titleLabel, LangTable.TitleLiang);
        AlianceRankLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_AlianceRankLab, LangTable.BtnHei);
        BattleRankLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_BattleRankLab, LangTable.BtnHei);

        string textStr;

        if (PropStatic.userInfo.GuildID > 0)
        {
            textStr = LangTable.Green + PropStatic.propStage.guildData.GuildName + LangTable.E;
            AlianceVal.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_AlianceVal, LangTable.TextBai, textStr);

            textStr = LangTable.Green + reply.Rank + LangTable.E;
            RankVal.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_RankVal, LangTable.TextBai, textStr);

        }
        else
        {
            AlianceVal.text = string.Empty;
            RankVal.text = string.Empty;
        }



        textStr = LangTable.Green + "联盟名字" + LangTable.E;
        MyAliance.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_MyAliance, LangTable.TextBai, textStr);

        textStr = LangTable.Green + "区服" + LangTable.E;
        AreaVal.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_AreaVal, LangTable.TextBai, textStr);

        textStr = LangTable.Green + "10000" + LangTable.E;
        CurRank.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_CurRank, LangTable.TextBai, textStr);

        textStr = LangTable.Green + "0" + LangTable.E;
        BtlScore.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_BtlScore, LangTable.TextBai, textStr);


    }

    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("closeBtn", OnCloseBtn);

        AddPropChangedNotify(GameServerPropertyID, OnPropertyNetChanged);
    }

    /// <summary>
    /// Only RankGetGuildListReply is acted on, and a nonzero RetCode is only logged. On success the
    /// window is shown for any rank list, but labels and rows are refreshed only when RankID is
    /// 12001, the list OnInit requests.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.RankGetGuildListReply:
                {
                    var reply = (GameServer_Player_Messages.RankGetGuildListReply)eventObj;

                    if (reply.RetCode == 0)
                    {
                        ShowWindow();
                        if(reply.RankID == 12001)
                        {
                            RefreshUI(ref reply);
                            RefreshAlianceView(ref reply);
                        }
                    }
                    else
                    {
                        Debug.Log("RankGetGuildListReply Code: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        // Destroys the window and clears the instance, so the next LoadSelf loads the prefab
        // again.
        Cleanup();
    }
}
