/*
 * Shows one player's profile for a palace room: name, id, four stats and their sum, rank,
 * experience, intimacy, stage, title icon and a room-dependent portrait. LoadSelf loads the window
 * hidden and requests the player's info. UI_PalaceMain shows the window and passes the matching
 * GetPlayerInfoReply to RefreshUI, or destroys the window on an error code. All labels are looked
 * up by child name on each refresh rather than cached.
 */
using GameServer_Player_Messages;
using System;
using UnityEngine;

public class UI_PalaceInfoDetail : UIWindow
{
    #region MemberVariables
    /// <summary>
    /// Single open instance, cleared by Cleanup and OnDestroy so that the next LoadSelf loads a
    /// fresh window.
    /// </summary>
    private static UI_PalaceInfoDetail _instance;

    /// <summary>
    /// The room the detail was opened from; it is used only to choose the portrait skin.
    /// </summary>
    uint roomId;
    /// <summary>The player whose info this window asked for; other player-info replies are not its own.</summary>
    public uint pid;

    #endregion

    public UI_PalaceInfoDetail()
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

    public static UI_PalaceInfoDetail GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Only the first call sends the request and stores pid and roomId. While the window exists,
    /// later calls return it unchanged, so replies are still matched against the first pid.
    /// </summary>
    public static UI_PalaceInfoDetail LoadSelf(uint pid, uint roomId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PalaceInfoDetail>("Prefabs/UI/Palace/UI_PalaceInfoDetail.prefab", false, false);
            AG_TcpManager.Singleton.SendGetPlayerInfo(pid);
            _instance.roomId = roomId;
            _instance.pid = pid;
        }

        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public override void OnInit()
    {
        base.OnInit();
    }

    public void RefreshUI(ref GetPlayerInfoReply repl)
    {   
        var info = repl.Player.Value;


        UILabel titleLabel = FindChildComponent<UILabel>("titleLabel");
        UILabel MyName = FindChildComponent<UILabel>("MyName");
        UISprite VipPic = FindChildComponent<UISprite>("VipPic");
        UILabel BianHao = FindChildComponent<UILabel>("BianHao");
        UILabel MyForceLab = FindChildComponent<UILabel>("MyForceLab");

        UILabel wuLiLab = FindChildComponent<UILabel>("wuLiLab");
        UILabel zhiLiLab = FindChildComponent<UILabel>("zhiLiLab");
        UILabel zhengZhiLab = FindChildComponent<UILabel>("zhengZhiLab");
        UILabel meiLiLab = FindChildComponent<UILabel>("meiLiLab");

        UILabel GuanPinLab = FindChildComponent<UILabel>("GuanPinLab");
        UILabel ZhengJiLab = FindChildComponent<UILabel>("ZhengJiLab");
        UILabel QinMiLab = FindChildComponent<UILabel>("QinMiLab");
        UILabel GuanQiaLab = FindChildComponent<UILabel>("GuanQiaLab");

        UISprite ChengHao = FindChildComponent<UISprite>("ChengHao");

        // info.Title must be a key of the title table.
        TitleConfig titleCfg = TableManager.titleTable.dic [(int)info.Title];
        ChengHao.spriteName = titleCfg.Icon;

        titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIPlayerInfo_TitleLabel, LangTable.TitleLiang);
        VipPic.spriteName = "vip" + PropStatic.userInfo.VIP;


        MyName.text = LangTable.TextBai + info.Nickname + LangTable.E;
        BianHao.text = LangTable.TextBai + TableManager.LangTable.GetLang (LangKey.UIMarriage_BianHao) + info.PlayerID + LangTable.E;
        // Total strength is the sum of the four stats, for example 10 + 20 + 30 + 40 = 100.
        ulong allshili = info.Attack + info.Intelligence + info.Policy + info.Charm;
        MyForceLab.text = TableManager.LangTable.ColorLang (LangKey.UIPlayerInfo_AllShiLi, LangTable.TextBai, allshili);
        wuLiLab.text = TableManager.LangTable.ColorLang (LangKey.UILevel_WuLi, LangTable.TextBai, info.Attack);
        zhiLiLab.text = LangTable.TextBai + TableManager.LangTable.GetLang (LangKey.UIHero_ZhiLi) + info.Intelligence + LangTable.E;
        zhengZhiLab.text = LangTable.TextBai + TableManager.LangTable.GetLang (LangKey.UIHero_ZhengZhi) + info.Policy + LangTable.E;
        meiLiLab.text = LangTable.TextBai + TableManager.LangTable.GetLang (LangKey.UIHero_MeiLi) + info.Charm + LangTable.E;

        // Level must exist in its table or the dictionary lookup throws; a StageID that is not in the
        // stage table is shown as MAX, as in the ranking list.
        PlayerExpConfig pc = TableManager.PlayerExpTable.dic [(int)info.Level];

        string playerLvDes = TableManager.LangTable.GetLang (pc.PlayerLvDes);
        GuanPinLab.text = TableManager.LangTable.ColorLang (LangKey.UIPalace_GuanPin, LangTable.TextBai, playerLvDes);
        ZhengJiLab.text = TableManager.LangTable.ColorLang (LangKey.UIPlayerInfo_ZhengJi, LangTable.TextBai, info.Exp);
        QinMiLab.text = TableManager.LangTable.ColorLang (LangKey.UIPlayerInfo_QinMi, LangTable.TextBai, info.Intimacy);
        StageConfig sc;

        string stageName = TableManager.StageTable.dic.TryGetValue ((int)info.StageID, out sc) ? TableManager.LangTable.GetLang (sc.Name) : "MAX";
        GuanQiaLab.text = TableManager.LangTable.ColorLang (LangKey.UIPlayerInfo_GuanQia, LangTable.TextBai, stageName);
        ShowNetImage UserPic = FindChildComponent<ShowNetImage>("UserPic");
        ShowNetImage UserHead = FindChildComponent<ShowNetImage>("UserHead");




        // Uses the same room-to-title mapping as UI_PalaceInfo.SetCurPic, so a room shows the same
        // portrait in both windows. A missing key leaves UserPic unchanged.
        uint urlR = roomId % 1000 + 20000;
        if (urlR == 20002)
        {
            urlR = 20001;
        }else if (urlR == 20001)
        {
            urlR = 20002;
        }

        if (TableManager.titleTable.dic.ContainsKey((int)urlR))
        {
            TitleConfig tc = TableManager.titleTable.dic[(int)urlR];
            UserPic.StartCorTexture(tc.Skin);
        }
        

        // The head image comes from the reply's avatar, not from the room.
        UserHead.StartCorTexture(info.Avatar);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
