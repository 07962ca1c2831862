/*
 * Shows another player's profile on the main layer, filled from a server reply. LoadSelf loads the
 * window and sends SendGetPlayerInfo for the given id. AttachEvent subscribes
 * OnPropertyNetChanged, which on the player info reply either shows the window and runs RefreshUI
 * or removes the window. RefreshUI looks up each widget by name and fills in the name, VIP,
 * office, portrait, attributes, stage and owned titles from the reply's PlayerInfo.
 */
using UnityEngine;

public class UI_PlayerOtherInfo : UIWindow
{
    /// <summary>
    /// Single open instance, cleared by Cleanup and OnDestroy.
    /// </summary>
    private static UI_PlayerOtherInfo _instance = null;

	public UI_PlayerOtherInfo()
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

    public static UI_PlayerOtherInfo GetInstance()
    {
        return _instance;
    }

    public static UI_PlayerOtherInfo LoadSelf(uint pid)
    {
        if (_instance == null)
        {
            // The second argument is false here, so the window stays hidden until the reply
            // handler calls ShowWindow.
            _instance = UIManager.Singleton.LoadUI<UI_PlayerOtherInfo>("Prefabs/UI/UI_PlayerOtherInfo.prefab", false, false);
            // The request is sent only when a new window is made. If one is already open, pid is
            // ignored and no new reply is requested.
            AG_TcpManager.Singleton.SendGetPlayerInfo(pid);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
    }
        
    public void RefreshUI(ref GameServer_Player_Messages.GetPlayerInfoReply repl)
	{
        // Each call finds all widgets again and rebuilds the title list, so a second reply
        // overwrites the first.
        GameServer_Player_Messages.PlayerInfo playerInfo = repl.Player.Value;

        UILabel titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_TitleLabel, LangTable.TextBai);

        ShowNetImage UserPic = this.FindChildComponent<ShowNetImage>("UserPic");
        ShowNetImage UserHead = this.FindChildComponent<ShowNetImage>("UserHead");
        UILabel name = this.FindChildComponent<UILabel>("name");
        UILabel office = this.FindChildComponent<UILabel>("office");
        UILabel bianHao = this.FindChildComponent<UILabel>("bianHao");
        UISprite vipPic = this.FindChildComponent<UISprite>("VipPic");
        UILabel myForceLab = this.FindChildComponent<UILabel>("MyForceLab");   //战力
        UILabel wuLiLab = this.FindChildComponent<UILabel>("wuLiLab");
        UILabel zhiLiLab = this.FindChildComponent<UILabel>("zhiLiLab");
        UILabel zhengZhiLab = this.FindChildComponent<UILabel>("zhengZhiLab");
        UILabel meiLiLab = this.FindChildComponent<UILabel>("meiLiLab");
        UILabel zhengJiLab = this.FindChildComponent<UILabel>("zhengJiLab");
        UILabel yinLiangLab = this.FindChildComponent<UILabel>("yinLiangLab");
        UILabel liangCaoLab = this.FindChildComponent<UILabel>("liangCaoLab");
        UILabel shiBingLab = this.FindChildComponent<UILabel>("shiBingLab");
        UISprite guanPin = this.FindChildComponent<UISprite>("GuanPin");

        // Plain fields are wrapped between LangTable.TextBai and LangTable.E by hand, while keyed
        // texts go through ColorLang.
        name.text = LangTable.TextBai + playerInfo.Nickname + LangTable.E;
        vipPic.spriteName = "vip" + playerInfo.VIP;
        // The level and title lookups index the tables directly, so the reply's level and every
        // title id must exist in their tables, unlike the stage id below.
        PlayerExpConfig playerExpConfig = TableManager.PlayerExpTable.dic[(int)playerInfo.Level];
        office.text = TableManager.LangTable.ColorLang(playerExpConfig.PlayerLvDes, LangTable.TextBai);
        bianHao.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMarriage_BianHao) + playerInfo.PlayerID + LangTable.E;

        // A title above 0 sets that title's icon and its portrait skin. With no title, the icon is
        // cleared and the portrait uses the cloth for the player's level.
        if (playerInfo.Title > 0)
        {
            TitleConfig titleConfig = TableManager.titleTable.dic[(int)playerInfo.Title];
            guanPin.spriteName = titleConfig.Icon;
            UserPic.StartCorTexture(titleConfig.Skin);
        }
        else
        {
            guanPin.spriteName = string.Empty;
            UserPic.StartCorTexture(playerExpConfig.Cloth);
        }

        UserHead.StartCorTexture(playerInfo.Avatar);

        // The total is the sum of the four attributes, for example 120 + 80 + 60 + 40 = 300.
        myForceLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_AllShiLi, LangTable.TextHui, (playerInfo.Attack + playerInfo.Intelligence + playerInfo.Policy + playerInfo.Charm));
        wuLiLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_WuLi, LangTable.TextBai, playerInfo.Attack);
        // These three labels join the colored key text and a separately colored value, instead of
        // passing the value to ColorLang.
        string des = LangTable.TextBai + playerInfo.Intelligence + LangTable.E;
        zhiLiLab.text = TableManager.LangTable.ColorLang(LangKey.UIHero_ZhiLi, LangTable.TextBai) + des;
        des = LangTable.TextBai + playerInfo.Policy + LangTable.E;
        zhengZhiLab.text = TableManager.LangTable.ColorLang(LangKey.UIHero_ZhengZhi, LangTable.TextBai) + des;
        des = LangTable.TextBai + playerInfo.Charm + LangTable.E;
        meiLiLab.text = TableManager.LangTable.ColorLang(LangKey.UIHero_MeiLi, LangTable.TextBai) + des;
        zhengJiLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_LianMeng, LangTable.TextBai, playerInfo.GuildName);
        yinLiangLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_ZhengJi, LangTable.TextBai, playerInfo.Exp);
        liangCaoLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_QinMi, LangTable.TextBai, playerInfo.Intimacy);

        // A stage ID that is not in the stage table is shown as MAX, as in the ranking list.
        StageConfig stageConfig;
        string stageName = TableManager.StageTable.dic.TryGetValue((int)playerInfo.StageID, out stageConfig) ? TableManager.LangTable.GetLang(stageConfig.Name) : "MAX";
        shiBingLab.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_GuanQia, LangTable.TextBai, stageName);

        UIScrollView chengHaoScroll = this.FindChildComponent<UIScrollView>("ChengHaoScroll");
        UIGrid chengHaoGrid = this.FindChildComponent<UIGrid>("ChengHaoGrid");
        // The hidden template is cloned once per title. Old clones are destroyed first so repeated
        // replies do not pile up.
        GameObject chengHaoTmp = this.FindChild("ChengHaoTmp");
        chengHaoTmp.SetActive(false);
        NGUITools.DestroyChildren(chengHaoGrid.gameObject.transform);

        for (int i = 0; i < playerInfo.TitleListLength; i++)
        {
            uint titleId = playerInfo.TitleList(i);
            GameObject chengHaoObj = GameObject.Instantiate(chengHaoTmp) as GameObject;
            chengHaoObj.SetActive(true);
            chengHaoObj.transform.SetParent(chengHaoGrid.gameObject.transform);
            chengHaoObj.transform.localScale = Vector3.one;
            chengHaoObj.transform.localPosition = Vector3.zero;
            // Searches inside the new clone, so each icon is set on its own copy.
            UISprite chengHaoPic = this.FindChildComponent<UISprite>("ChengHaoPic", chengHaoObj);
            TitleConfig titleConfig = TableManager.titleTable.dic[(int)titleId];
            chengHaoPic.spriteName = titleConfig.Icon;
        }
        // Arranges the clones after all are added. An empty title list leaves the grid empty.
        chengHaoGrid.Reposition();
	}
    
    public override void AttachEvent()
    {
        base.AttachEvent();
        // The reply arrives as a property change notification. Only a zero RetCode shows the
        // window; any other code logs and unloads the hidden window.
        AddPropChangedNotify(2, OnPropertyNetChanged);
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    /// <summary>
    /// 玩家属性网络更新消息被触发
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Only the player info reply is handled. Other event types change nothing.
        switch (eventType)
        {
            case NetworkConfig.Msg_G_GetPlayerInfoReply:
                GameServer_Player_Messages.GetPlayerInfoReply repl = (GameServer_Player_Messages.GetPlayerInfoReply)eventObj;
                if (repl.RetCode == 0)
                {
                    ShowWindow();
                    RefreshUI(ref repl);
                }
                else
                {
                    Debug.Log("GetPlayerInfoReply Code: " + repl.RetCode);
                    Cleanup();
                }
                break;
        }
    }
    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        // Destroys the window and clears the instance so the next LoadSelf sends a fresh request.
        Cleanup();
    }
}
