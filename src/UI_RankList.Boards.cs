/*
 * Shows three server rank boards, with ids 11001, 11002 and 11003, each behind a tab. It also
 * shows a bottom strip with the player's own figures for the chosen board, and a MoBai button that
 * sends SendRankWorship for that board. LoadSelf creates the single window; OnInit finds the
 * widgets and, on a local server, requests all three lists. Each list reply reaches
 * OnPropertyNetChanged, which stores that board's Worship and Rank values, redraws the strip
 * through RefreshUI, fills the board's grid once and keeps one random row. The worship reply marks
 * the board done and opens UI_RankResult with that row.
 */
using System;
using System.Diagnostics;
using UnityEngine;
public partial class UI_RankList
{
    /// <summary>
    /// Stored only when LoadSelf creates the instance, so a later call with a different argument
    /// changes nothing while the window exists. OnInit reads it to pick the tab group and to decide
    /// whether to request the lists.
    /// </summary>
    private static bool mIsLocal;
	static public UI_RankList LoadSelf(bool isLocalServer)
	{
		// The flag is set before LoadUI, so it is already in place whenever OnInit runs for this
		// instance.
		if (_instance == null){
            mIsLocal = isLocalServer;
			_instance = UIManager.Singleton.LoadUI<UI_RankList>("Prefabs/UI/Palace/UI_RankList.prefab", false, false);
		}
		return _instance;
	}
    private GameObject ServerTabs = null;
    private GameObject CrossTabs = null;

    private UIToggle ServerShiLi;

    private UIToggle ServerLevel;

    private UIToggle ServerQinMi;

    private UILabel ServerShiLiLab;

    private UILabel ServerLevelLab;

    private UILabel ServerQinMiLab;


    private GameObject ServerShiLiView;
    private GameObject ServerShiLiTitle;
    private GameObject ServerShiLiTmp;
    private UIScrollView ServerShiLiScroll;
    private UIGrid ServerShiLiGrid;


    private GameObject ServerLevelView;
    private GameObject ServerLevelTitle;
    private GameObject ServerLevelTmp;
    private UIScrollView ServerLevelScroll;
    private UIGrid ServerLevelGrid;

    private GameObject ServerQinMiView;
    private GameObject ServerQinMiTitle;
    private GameObject ServerQinMiTmp;
    private UIScrollView ServerQinMiScroll;
    private UIGrid ServerQinMiGrid;


    private GameObject MoBaiBtn;

    private GameObject MoBaiResult;

    /// <summary>
    /// The selected board: 1, 2 or 3. RefreshUI uses it to pick the matching Worship and Rank pair,
    /// and OnMoBaiBtn maps it to rank id 11001, 11002 or 11003. It starts at 1, the ShiLi board.
    /// </summary>
    private int type = 1;

    private UILabel NickName;
    private UILabel Rank;
    private UILabel GuanPin;
    private UILabel ShiLi;

    /// <summary>
    /// Worship and Rank per board are copied from that board's list reply. A Worship value of zero
    /// makes RefreshUI show the MoBai button, and any other value shows MoBaiResult instead. Rank
    /// stays 0 until the reply arrives.
    /// </summary>
    private int Worship1 = 0;
    private UInt32 Rank1 = 0;

    private int Worship2 =0;
    private UInt32 Rank2 = 0;


    private int Worship3 = 0;
    private UInt32 Rank3 = 0;

    /// <summary>
    /// One per board: the row picked at random from that board's last list reply, which goes to
    /// the result window with that board's name.
    /// </summary>
    private GameServer_Player_Messages.RankPlayerListInfo mRreply1, mRreply2, mRreply3;
    /// <summary>
    /// Reset to 0 by each worship reply, and set to reply.Miracle only when RetCode is 0.
    /// </summary>
    public ushort mMiracle;
    /// <summary>
    /// Nickname of the randomly kept row per board. It stays empty if that board's list reply never
    /// arrives or is empty.
    /// </summary>
    private string name1 = string.Empty;
    private string name2 = string.Empty;
    private string name3 = string.Empty;

    public UI_RankList()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public override void OnInit()
    {
        base.OnInit();
        #region Local
        ServerTabs = this.FindChild("ServerTabs");
        CrossTabs = this.FindChild("CrossTabs");
        // Exactly one tab group is active: the server tabs for a local server, the cross tabs
        // otherwise.
        ServerTabs.SetActive(mIsLocal);
        CrossTabs.SetActive(!mIsLocal);
        if (mIsLocal)
        {
            // The replies come back through OnPropertyNetChanged. The cross-server path sends no
            // request here.
            AG_TcpManager.Singleton.SendRankGetPlayerList(11001);
            AG_TcpManager.Singleton.SendRankGetPlayerList(11002);
            AG_TcpManager.Singleton.SendRankGetPlayerList(11003);
        }
        #region Btm
        GameObject ServerBtm = this.FindChild("ServerBtm");
        this.NickName = this.FindChildComponent<UILabel>("NickName", ServerBtm);
        this.Rank = this.FindChildComponent<UILabel>("Rank", ServerBtm);
        this.GuanPin = this.FindChildComponent<UILabel>("GuanPin", ServerBtm);
        this.ShiLi = this.FindChildComponent<UILabel>("ShiLi", ServerBtm);
        this.MoBaiResult = this.FindChild("MoBaiResult");
        this.MoBaiBtn = this.FindChild("MoBaiBtn");
        #endregion


        #region ShiLi
        this.ServerShiLi = this.FindChildComponent<UIToggle>("ServerShiLi");
        this.ServerLevel = this.FindChildComponent<UIToggle>("ServerLevel");
        this.ServerQinMi = this.FindChildComponent<UIToggle>("ServerQinMi");
        // All three toggles share OnSelect, which tells them apart through UIToggle.current.
        EventDelegate.Add(ServerShiLi.onChange, OnSelect);
        EventDelegate.Add(ServerLevel.onChange, OnSelect);
        EventDelegate.Add(ServerQinMi.onChange, OnSelect);
        this.ServerShiLiLab = this.FindChildComponent<UILabel>("ServerShiLiLab");
        this.ServerLevelLab = this.FindChildComponent<UILabel>("ServerLevelLab");
        this.ServerQinMiLab = this.FindChildComponent<UILabel>("ServerQinMiLab");
        this.ServerShiLiLab.text = TableManager.LangTable.ColorLang(LangKey.UIRank_ShiLiBang, LangTable.BtnHei);
        this.ServerLevelLab.text = TableManager.LangTable.ColorLang(LangKey.UIRank_LevelBang, LangTable.BtnHei);
        this.ServerQinMiLab.text = TableManager.LangTable.ColorLang(LangKey.UIRank_QinMiBang, LangTable.BtnHei);
        this.ServerShiLiView = this.FindChild("ServerShiLiView");
        this.ServerShiLiTitle = this.FindChild("ServerShiLiTitle");
        this.ServerShiLiTmp = this.FindChild("ServerShiLiTmp");
        // The row templates stay hidden; the Refresh methods clone them and activate each clone.
        this.ServerShiLiTmp.SetActive(false);
        this.ServerShiLiScroll = this.FindChildComponent<UIScrollView>("ServerShiLiScroll");
        this.ServerShiLiGrid = this.FindChildComponent<UIGrid>("ServerShiLiGrid");
        #endregion

        #region Level
        this.ServerLevelView = this.FindChild("ServerLevelView");
        this.ServerLevelTitle = this.FindChild("ServerLevelTitle");
        this.ServerLevelTmp = this.FindChild("ServerLevelTmp");
        this.ServerLevelTmp.SetActive(false);
        this.ServerLevelScroll = this.FindChildComponent<UIScrollView>("ServerLevelScroll");
        this.ServerLevelGrid = this.FindChildComponent<UIGrid>("ServerLevelGrid");
        #endregion


        #region QinMi
        this.ServerQinMiView = this.FindChild("ServerQinMiView");
        this.ServerQinMiTitle = this.FindChild("ServerQinMiTitle");
        this.ServerQinMiTmp = this.FindChild("ServerQinMiTmp");
        this.ServerQinMiTmp.SetActive(false);
        this.ServerQinMiScroll = this.FindChildComponent<UIScrollView>("ServerQinMiScroll");
        this.ServerQinMiGrid = this.FindChildComponent<UIGrid>("ServerQinMiGrid");
        #endregion
        this.FindChildComponent<UILabel>("MoBaiTip").text = TableManager.LangTable.ColorLang(LangKey.UIRank_MoBaiTip, LangTable.TextBai);
        this.FindChildComponent<UILabel>("MoBaiLab").text = TableManager.LangTable.ColorLang(LangKey.UIPalace_MoBai, LangTable.BtnHei);
        this.FindChildComponent<UILabel>("BTip").text = TableManager.LangTable.ColorLang(LangKey.UIRank_BTip, LangTable.TextBai);

        #endregion
    }

	private void OnSelect()
	{
		// onChange also fires for the toggle that is switched off, so only the toggle turning on
		// changes the view. This avoids a second RefreshUI for the old tab.
		if (UIToggle.current.value)
		{
			// Each branch shows one view, hides the other two, sets type and redraws the bottom
			// strip for that board.
			if (UIToggle.current == this.ServerShiLi)
			{
				this.ServerShiLiView.SetActive(true);
				this.ServerLevelView.SetActive(false);
				this.ServerQinMiView.SetActive(false);
                this.type = 1;
                RefreshUI();
            }
            else if (UIToggle.current == this.ServerLevel)
			{
				this.ServerShiLiView.SetActive(false);
				this.ServerLevelView.SetActive(true);
				this.ServerQinMiView.SetActive(false);
                this.type = 2;
                RefreshUI();
            }
            else if (UIToggle.current == this.ServerQinMi)
			{
				this.ServerShiLiView.SetActive(false);
				this.ServerLevelView.SetActive(false);
				this.ServerQinMiView.SetActive(true);
                this.type = 3;
                RefreshUI();
            }
		}
	}

    /// <summary>
    /// Builds the ShiLi board from a list reply, but only once. If the grid already has rows, it
    /// returns, so a later 11001 reply does not rebuild the list until the window is recreated.
    /// </summary>
    private void RefreshServerShiLi(ref GameServer_Player_Messages.RankGetPlayerListReply reply) {
        if (ServerShiLiGrid.gameObject.transform.childCount > 0)
        {
            return;
        }
        {
        // The header labels are filled only on this first build.
        var Rank = FindChildComponent<UILabel>("Rank", ServerShiLiTitle);
        var Name = FindChildComponent<UILabel>("Name", ServerShiLiTitle);
        var GuanPin = FindChildComponent<UILabel>("GuanPin", ServerShiLiTitle);
        var ShiLi = FindChildComponent<UILabel>("ShiLi", ServerShiLiTitle);
        Rank.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Rank, LangTable.TextYellow);
        Name.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
        GuanPin.text = TableManager.LangTable.ColorLang(LangKey.UIRank_GuanPin, LangTable.TextYellow);
        ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIRank_ShiLi, LangTable.TextYellow);
        }
        NGUITools.DestroyChildren(ServerShiLiGrid.gameObject.transform);


        // Row i shows place i + 1. Rows 0 to 2 get a medal sprite, the first-row background and
        // yellow text. From row 3 on, the number label, the other background and white text are
        // used. For example, i = 0 shows sprite "jin" and hides the label that holds "1".
        for (int i = 0; i < reply.RankListLength; ++i)        
        {
            // msg is declared inside the loop, so each click handler captures its own row's
            // PlayerID rather than the last one.
            GameServer_Player_Messages.RankPlayerListInfo msg = reply.RankList(i).Value;      
            var obj = UnityEngine.GameObject.Instantiate(ServerShiLiTmp) as GameObject;
            obj.SetActive(true);
            obj.transform.SetParent(ServerShiLiGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UIWindow.AddMouseClickEvent(obj, (o,e) =>
            {
                // A click loads UI_PlayerOtherInfo for the clicked row's PlayerID, then calls
                // HideWindow on it.
                UI_PlayerOtherInfo.LoadSelf(msg.PlayerID).HideWindow();
            });
            UISprite RankPic = FindChildComponent<UISprite>("RankPic", obj);
            UILabel Rank = FindChildComponent<UILabel>("Rank", obj);
            UILabel Name = FindChildComponent<UILabel>("Name", obj);
            UILabel GuanPin = FindChildComponent<UILabel>("GuanPin", obj);
            UILabel ShiLi = FindChildComponent<UILabel>("ShiLi", obj);
            GameObject bgLast = FindChild("bgLast", obj);
            GameObject bgFirst = FindChild("bgFirst", obj);
            if (i <= 2)
            {
                RankPic.gameObject.SetActive(true);
                RankPic.spriteName = GetMySpriteName(i);
                Rank.gameObject.SetActive(false);
                bgFirst.SetActive(true);
                bgLast.SetActive(false);
                // The number text is still written while its label is hidden, so the label is
                // correct if it is shown again.
                Rank.text = LangTable.TextYellow + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextYellow + msg.Nickname + LangTable.E;
                // The row's level is the key into PlayerExpTable. Its PlayerLvDes key then goes
                // through GetLang to give the GuanPin text.
                PlayerExpConfig ExpConfig = TableManager.PlayerExpTable.dic[(int)msg.Level];
                string Lv = TableManager.LangTable.GetLang(ExpConfig.PlayerLvDes);
                GuanPin.text = LangTable.TextYellow + Lv + LangTable.E;
                // Score is shown as a raw number on this board.
                ShiLi.text = LangTable.TextYellow + msg.Score + LangTable.E;
            }
            else
            {
                RankPic.gameObject.SetActive(false);
                Rank.gameObject.SetActive(true);
                bgFirst.SetActive(false);
                bgLast.SetActive(true);
                Rank.text = LangTable.TextBai + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextBai + msg.Nickname + LangTable.E;
                PlayerExpConfig ExpConfig = TableManager.PlayerExpTable.dic[(int)msg.Level];
                string Lv = TableManager.LangTable.GetLang(ExpConfig.PlayerLvDes);
                GuanPin.text = LangTable.TextBai + Lv + LangTable.E;
                ShiLi.text = LangTable.TextBai + msg.Score + LangTable.E;
            }
        }
        // After all rows are added, Reposition lays out the grid. The two scroll calls then move
        // the view back to its start and keep it inside its bounds.
        ServerShiLiGrid.Reposition();
        ServerShiLiScroll.ResetPosition();
        ServerShiLiScroll.RestrictWithinBounds(true);
    }


    /// <summary>
    /// Builds the Level board in the same way and with the same build-once guard. Here Score is
    /// read as a stage ID and shown as that stage's name.
    /// </summary>
    private void RefreshServerLevel(ref GameServer_Player_Messages.RankGetPlayerListReply reply)
    {
        if (ServerLevelGrid.gameObject.transform.childCount > 0)
        {
            return;
        }
        {
        var Rank = FindChildComponent<UILabel>("Rank", ServerLevelTitle);
        var Name = FindChildComponent<UILabel>("Name", ServerLevelTitle);
        var GuanQia = FindChildComponent<UILabel>("GuanQia", ServerLevelTitle);
        Rank.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Rank, LangTable.TextYellow);
        Name.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
        GuanQia.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Level, LangTable.TextYellow);
        }
        NGUITools.DestroyChildren(ServerLevelGrid.gameObject.transform);


        for (int i = 0; i < reply.RankListLength; ++i)
        {
            GameServer_Player_Messages.RankPlayerListInfo msg = reply.RankList(i).Value;
            var obj = UnityEngine.GameObject.Instantiate(ServerLevelTmp) as GameObject;
            obj.SetActive(true);
            obj.transform.SetParent(ServerLevelGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UIWindow.AddMouseClickEvent(obj, (o, e) =>
            {
                UI_PlayerOtherInfo.LoadSelf(msg.PlayerID).HideWindow();
            });
            UISprite RankPic = FindChildComponent<UISprite>("RankPic", obj);
            UILabel Rank = FindChildComponent<UILabel>("Rank", obj);
            UILabel Name = FindChildComponent<UILabel>("Name", obj);
            UILabel Level = FindChildComponent<UILabel>("GuanQia", obj);
            GameObject bgLast = FindChild("bgLast", obj);
            GameObject bgFirst = FindChild("bgFirst", obj);
            if (i <= 2)
            {
                RankPic.gameObject.SetActive(true);
                RankPic.spriteName = GetMySpriteName(i);
                Rank.gameObject.SetActive(false);
                bgFirst.SetActive(true);
                bgLast.SetActive(false);
                Rank.text = LangTable.TextYellow + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextYellow + msg.Nickname + LangTable.E;
                // If Score is a StageTable key, the stage's Name is shown through ColorLang. Any
                // other value shows "MAX", so a score with no stage entry reads MAX.
                if (TableManager.StageTable.dic.ContainsKey((int)msg.Score))
                {
                    StageConfig config = TableManager.StageTable.dic[(int)msg.Score];
                    Level.text = TableManager.LangTable.ColorLang(config.Name, LangTable.TextYellow);
                }
                else
                {
                    Level.text = LangTable.TextYellow + "MAX" + LangTable.E;
                }

            }
            else
            {
                RankPic.gameObject.SetActive(false);
                Rank.gameObject.SetActive(true);
                bgFirst.SetActive(false);
                bgLast.SetActive(true);
                Rank.text = LangTable.TextBai + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextBai + msg.Nickname + LangTable.E;
                if (TableManager.StageTable.dic.ContainsKey((int)msg.Score))
                {
                    StageConfig config = TableManager.StageTable.dic[(int)msg.Score];
                    Level.text = TableManager.LangTable.ColorLang(config.Name, LangTable.TextBai);
                }
                else
                {
                    Level.text = LangTable.TextBai + "MAX" + LangTable.E;
                }
            }
        }
        ServerLevelGrid.Reposition();
        ServerLevelScroll.ResetPosition();
        ServerLevelScroll.RestrictWithinBounds(true);
    }


    /// <summary>
    /// Builds the QinMi board with the same build-once guard and medal rules. The row's Score is
    /// shown as a raw number.
    /// </summary>
    private void RefreshServerQinMi(ref GameServer_Player_Messages.RankGetPlayerListReply reply)
    {
        if (ServerQinMiGrid.gameObject.transform.childCount > 0)
        {
            return;
        }
        {
        var Rank = FindChildComponent<UILabel>("Rank", ServerQinMiTitle);
        var Name = FindChildComponent<UILabel>("Name", ServerQinMiTitle);
        var QinMi = FindChildComponent<UILabel>("QinMi", ServerQinMiTitle);
        Rank.text = TableManager.LangTable.ColorLang(LangKey.UIRank_Rank, LangTable.TextYellow);
        Name.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
        QinMi.text = TableManager.LangTable.ColorLang(LangKey.UIRank_QinMiDu, LangTable.TextYellow);
        }
        NGUITools.DestroyChildren(ServerQinMiGrid.gameObject.transform);


        for (int i = 0; i < reply.RankListLength; ++i)
        {
            GameServer_Player_Messages.RankPlayerListInfo msg = reply.RankList(i).Value;
            var obj = UnityEngine.GameObject.Instantiate(ServerQinMiTmp) as GameObject;
            obj.SetActive(true);
            obj.transform.SetParent(ServerQinMiGrid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UIWindow.AddMouseClickEvent(obj, (o, e) =>
            {
                UI_PlayerOtherInfo.LoadSelf(msg.PlayerID).HideWindow();
            });
            UISprite RankPic = FindChildComponent<UISprite>("RankPic", obj);
            UILabel Rank = FindChildComponent<UILabel>("Rank", obj);
            UILabel Name = FindChildComponent<UILabel>("Name", obj);
            UILabel QinMi = FindChildComponent<UILabel>("QinMi", obj);
            GameObject bgLast = FindChild("bgLast", obj);
            GameObject bgFirst = FindChild("bgFirst", obj);
            if (i <= 2)
            {
                RankPic.gameObject.SetActive(true);
                RankPic.spriteName = GetMySpriteName(i);
                Rank.gameObject.SetActive(false);
                bgFirst.SetActive(true);
                bgLast.SetActive(false);
                Rank.text = LangTable.TextYellow + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextYellow + msg.Nickname + LangTable.E;
                QinMi.text = LangTable.TextYellow + msg.Score + LangTable.E;

            }
            else
            {
                RankPic.gameObject.SetActive(false);
                Rank.gameObject.SetActive(true);
                bgFirst.SetActive(false);
                bgLast.SetActive(true);
                Rank.text = LangTable.TextBai + (i + 1).ToString() + LangTable.E;
                Name.text = LangTable.TextBai + msg.Nickname + LangTable.E;
                QinMi.text = LangTable.TextBai + msg.Score + LangTable.E;
            }
        }
        ServerQinMiGrid.Reposition();
        ServerQinMiScroll.ResetPosition();
        ServerQinMiScroll.RestrictWithinBounds(true);
    }

    /// <summary>
    /// Maps places 0, 1 and 2 to the sprite names "jin", "yin" and "tong". Any other index gives an
    /// empty string, but the callers only pass 0 to 2.
    /// </summary>
    private string GetMySpriteName(int i)
    {
        if (i == 0)
        {
            return "jin";
        }
        else if (i == 1)
        {
            return "yin";
        }
        else if (i == 2)
        {
            return "tong";
        }
        return string.Empty;
    }

    /// <summary>
    /// Hooks the close and MoBai buttons and subscribes OnPropertyNetChanged. That handler is how
    /// list and worship replies reach this window.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("MoBaiBtn", OnMoBaiBtn);
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }
    /// <summary>
    /// 膜拜按钮回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnMoBaiBtn(object sender,EventArgs e)
    {
        // The request goes to the board that is selected now. Type 1 sends 11001, 2 sends 11002
        // and 3 sends 11003.
        if (this.type == 1)
        {
            AG_TcpManager.Singleton.SendRankWorship(11001);
        }
        else if(this.type == 2)
        {
            AG_TcpManager.Singleton.SendRankWorship(11002);
        }
        else if (this.type == 3)
        {
            AG_TcpManager.Singleton.SendRankWorship(11003);
        }
        // The button is swapped for MoBaiResult at once, before any reply. If the reply fails, the
        // board's Worship value stays 0, so the next RefreshUI for that board shows the button
        // again.
        MoBaiBtn.SetActive(false);
        MoBaiResult.SetActive(true);
    }

    /// <summary>
    /// Redraws the bottom strip for the selected board only. Each list reply calls it, so an 11002
    /// reply arriving while type is 1 just redraws board 1. The fourth label, ShiLi, holds the
    /// player's ShiLi value on board 1, the stage name on board 2 and Intimacy on board 3.
    /// </summary>
    public void RefreshUI()
    {
        if(type == 1)
        {
            if (this.Worship1 == 0)
            {
                this.MoBaiBtn.SetActive(true);
                this.MoBaiResult.SetActive(false);
            }
            else
            {
                this.MoBaiBtn.SetActive(false);
                this.MoBaiResult.SetActive(true);
            }
            // Nickname and GuanPin come from the local player data, not from the reply, so they
            // are the same on all three boards.
            NickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NickName,LangTable.TextBai,PropStatic.userInfo.Nickname);
            // Rank1 is the player's place from the 11001 reply. It shows 0 until that reply has
            // arrived.
            string num = LangTable.Green + Rank1.ToString() + LangTable.E;
            this.Rank.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_PaiMing, LangTable.TextBai,num);
            PlayerExpConfig ExpConfig = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
            string Lv = TableManager.LangTable.GetLang(ExpConfig.PlayerLvDes);
            GuanPin.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_GuanPin, LangTable.TextBai,Lv);
            num = LangTable.Green + PropStatic.userInfo.GetShiLi() + LangTable.E;
            ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIRank_ShiLiExt, LangTable.TextBai, num);
        }
        else if(type == 2)
        {
            if (this.Worship2 == 0)
            {
                this.MoBaiBtn.SetActive(true);
                this.MoBaiResult.SetActive(false);
            }
            else
            {
                this.MoBaiBtn.SetActive(false);
                this.MoBaiResult.SetActive(true);
            }
            NickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NickName, LangTable.TextBai, PropStatic.userInfo.Nickname);
            // Rank2 comes from the 11002 reply and shows 0 until that reply arrives.
            string num = LangTable.Green + Rank2.ToString() + LangTable.E;
            this.Rank.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_PaiMing, LangTable.TextBai, num);
            PlayerExpConfig ExpConfig = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
            string Lv = TableManager.LangTable.GetLang(ExpConfig.PlayerLvDes);
            GuanPin.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_GuanPin, LangTable.TextBai, Lv);
            // A stage ID that is not in the table is shown as MAX, as in the list.
            StageConfig config;
            num = LangTable.Green + (TableManager.StageTable.dic.TryGetValue((int)PropStatic.userInfo.StageID, out config) ? TableManager.LangTable.GetLang(config.Name) : "MAX") + LangTable.E;
            ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIPlayerInfo_GuanQia, LangTable.TextBai, num);
        }
        else if(type == 3)
        {
            if (this.Worship3 == 0)
            {
                this.MoBaiBtn.SetActive(true);
                this.MoBaiResult.SetActive(false);
            }
            else
            {
                this.MoBaiBtn.SetActive(false);
                this.MoBaiResult.SetActive(true);
            }
            NickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NickName, LangTable.TextBai, PropStatic.userInfo.Nickname);
            // Rank3 comes from the 11003 reply and shows 0 until that reply arrives.
            string num = LangTable.Green + Rank3.ToString() + LangTable.E;
            this.Rank.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_PaiMing, LangTable.TextBai, num);
            PlayerExpConfig ExpConfig = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
            string Lv = TableManager.LangTable.GetLang(ExpConfig.PlayerLvDes);
            GuanPin.text = TableManager.LangTable.ColorLang(LangKey.UIPalace_GuanPin, LangTable.TextBai, Lv);
            num = LangTable.Green + PropStatic.userInfo.Intimacy + LangTable.E;
            ShiLi.text = TableManager.LangTable.ColorLang(LangKey.UIRank_QinMiExt, LangTable.TextBai, num);
        }
    }

    /// <summary>
    /// Handles the two rank replies. eventType decides which message type eventObj is cast to, and
    /// other event types fall through the switch untouched.
    /// </summary>
    void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj) {
        switch (eventType) {
            case NetworkConfig.RankGetPlayerListReply:
            {
                GameServer_Player_Messages.RankGetPlayerListReply reply = (GameServer_Player_Messages.RankGetPlayerListReply)eventObj;

                if (reply.RetCode == 0) {

                    // The window is shown only when an 11001 reply with RetCode 0 arrives. Replies
                    // for 11002 and 11003 update their data but never show it.
                    if (reply.RankID == 11001) {
                        ShowWindow();
                        // The values are stored before RefreshUI, so the strip reads the new
                        // figures if this board is the one selected.
                        this.Worship1 = reply.Worship;
                        this.Rank1 = reply.Rank;
                        RefreshUI();
                        RefreshServerShiLi(ref reply);
                        if (reply.RankListLength > 0)
                        {
                            // Random.Range with int bounds excludes the upper bound, so a list of
                            // 5 picks an index from 0 to 4. The length check skips lists with no
                            // rows, and then the earlier pick and name stay.
                            mRreply1 = reply.RankList(UnityEngine.Random.Range(0, reply.RankListLength)).Value;
                            name1 = mRreply1.Nickname;
                        }
                    }
                    else if (reply.RankID == 11002) {	
                        this.Worship2 = reply.Worship;
                        this.Rank2 = reply.Rank;
                        RefreshUI();
                        RefreshServerLevel(ref reply);
                        if (reply.RankListLength > 0)
                        {
                            mRreply2 = reply.RankList(UnityEngine.Random.Range(0, reply.RankListLength)).Value;
                            name2 = mRreply2.Nickname;
                        }
                    }
                    else if (reply.RankID == 11003) {
                        this.Worship3 = reply.Worship;
                        this.Rank3 = reply.Rank;
                        RefreshUI();
                        RefreshServerQinMi(ref reply);
                        if(reply.RankListLength > 0)
                        {
                            mRreply3 = reply.RankList(UnityEngine.Random.Range(0, reply.RankListLength)).Value;
                            name3 = mRreply3.Nickname;
                        }
                    }
                    else {
                        // A reply with an unknown rank id is only logged; no state changes.
                        UnityEngine.Debug.Log("RankGetPlayerListReply RankID: " + reply.RankID);
                    }
                }
                else {
                    UnityEngine.Debug.Log("RankGetPlayerListReply Code: " + reply.RetCode);
                }
                break;
            }
            case NetworkConfig.RankWorshipReply:
            {
                GameServer_Player_Messages.RankWorshipReply reply = (GameServer_Player_Messages.RankWorshipReply)eventObj;
                // Cleared before the RetCode check, so a failed reply leaves it 0.
                mMiracle = 0;
                if (reply.RetCode == 0) {
                    mMiracle = reply.Miracle;
                    UInt64 Money = 0;
                    // Each item is added to the inventory, and every ItemAmount is summed into
                    // Money whatever the item kind is. For example, amounts 100 and 50 give Money
                    // = 150.
                    for (int i = 0; i < reply.ItemsLength; ++i) {
                        GameServer_Player_Messages.ItemInfo item = reply.Items(i).Value;
                        PropStatic.propItem.AddItemCount(ref item);
                        Money += item.ItemAmount;
                    }
                    // The main window is redrawn once, after all items are added.
                    UIMain.GetInstance().RefreshUI();

                    if (reply.RankID == 11001) {
                        // Worship1, 2 and 3 are set to 1, 2 and 3. RefreshUI only tests for zero,
                        // so each of these hides the button for its board.
                        this.Worship1 = 1;                        
                        UI_RankResult.LoadSelf().ShowWindow();
                        // UI_RankResult gets 0, the summed Money, and this board's stored nickname
                        // and row. If the list was empty, the name is empty and the row is
                        // whatever was last kept for this board.
                        UI_RankResult.LoadSelf().RefreshUI(0,Money,name1,ref mRreply1);
                    }
                    else if (reply.RankID == 11002) {
                        this.Worship2 = 2;
                        UI_RankResult.LoadSelf().ShowWindow();
                        UI_RankResult.LoadSelf().RefreshUI(0, Money,name2,ref mRreply2);
                    }
                    else if (reply.RankID == 11003) {
                        this.Worship3 = 3;
                        UI_RankResult.LoadSelf().ShowWindow();
                        UI_RankResult.LoadSelf().RefreshUI(0, Money,name3,ref mRreply3);
                    }
                    else {
                        UnityEngine.Debug.LogError("RankWorshipReply RankID: " + reply.RankID);
                    }
                    // UI_ShenJi is refreshed only when Miracle equals 1, and only on a successful
                    // reply.
                    if (reply.Miracle == 1) {
                        UI_ShenJi.LoadSelf().RefreshUI(2205, 2225);
                    }
                    // 更新每日运营活动-膜拜
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(27, true, 1);
                    // These daily-task updates run on every successful worship reply, including
                    // one whose rank id only logs an error.
                    PropStatic.propCollection.DailyTaskChanged(27, 1);
                }
                else {
                    UnityEngine.Debug.LogError("RankWorshipReply Code: " + reply.RetCode);
                }
                break;
            }
        }
    }

    /// <summary>
    /// 关闭按钮回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnCloseBtn(object sender,EventArgs e)
    {
        // Cleanup destroys the window and clears the instance. The next LoadSelf then builds a new
        // one, takes its isLocalServer again and requests the lists anew.
        UI_RankList.Cleanup();
    }
}
