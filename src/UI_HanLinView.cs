/*
 * Shows one team's details: the chairman card, a numbered log list, one slot per participant and a
 * countdown to the team's end time. RequestGetTeamInfo and RequestCreatTeamInfo hide the window
 * and send a request. The matching reply reaches OnNetPropertyChanged, which stores
 * teamDetailData, sets isData, shows the window again and calls RefreshUI to rebuild the logs and
 * slots. OnUpdate then runs every frame, updating the countdown and every slot until the time runs
 * out. Each XPlayerItem reads teamDetailData, isJoin and isCooding through the static _instance,
 * so slots only work while this window exists.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GameServer_Player_Messages;

public class UI_HanLinView : UIWindow
{
    /// <summary>
    /// Destroys the window and clears the static reference. The main background sound is restored
    /// only when UI_HanLinList is not open, which is the same condition OnShowWindow uses before it
    /// switches to its own track.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
		if (UI_HanLinList.GetInstance() == null)
		{
			UIMain.GetInstance().PlayMainBgSound();
		}
    }

    /// <summary>
    /// Clears the static reference when the window is destroyed any other way, so GetInstance
    /// returns null and the next LoadSelf loads a fresh prefab.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    static UI_HanLinView _instance = null;
    public static UI_HanLinView GetInstance()
    {
        return _instance;
    }
    public static UI_HanLinView LoadSelf()
    {
        // Loads the prefab only when there is no instance, so repeated calls return the same
        // window.
        if (_instance == null) _instance = UIManager.Singleton.LoadUI<UI_HanLinView>("Prefabs/UI/NeiGeHanLin/UI_HanLinView.prefab", true, false);
        return _instance;
    }

    public UI_HanLinView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    private UILabel naviLab;
    private UILabel ruleLab;
    private GameObject MainPlayer;
    private ShowNetImage mUserPic;
    private ShowNetImage mUserHead;
    private UILabel mExpLab;
    private UILabel mlvLab;
    private UILabel mNameLab;

    private UILabel tNameLab;
    private UILabel tEffectLab;
    private UILabel tTimeLab;
    private UILabel DescLabel;
    private UIScrollView ScrollView;
    private GameObject annalItem;
    private UIGrid mGrid;

    private GameObject xplayer;
    private UIGrid xGrid;
    /// <summary>
    /// Replaced as a whole by each successful reply. It is read by RefreshUI, by OnUpdate for the
    /// end time, and by every XPlayerItem through _instance.
    /// </summary>
    public GameServer_Player_Messages.SocietyTeamDetailInfo teamDetailData = new SocietyTeamDetailInfo();
    /// <summary>
    /// Set to the defending slot's player when the PK button is clicked. The join reply later
    /// passes it to UI_HLPkView for both the fit_suc and fit_fail outcomes.
    /// </summary>
    public GameServer_Player_Messages.SocietyTeamPlayerInfo oldPlayerInfo;
    /// <summary>
    /// 0 means the user is not in this team, 1 means the user is a participant, and 2 means the
    /// user is the chairman. RefreshUI recomputes it before the slots are built, because the slots
    /// use it to decide which click actions to offer.
    /// </summary>
    private int isJoin;
    /// <summary>
    /// Read by XPlayerItem as one of the conditions for enabling the PK button.
    /// </summary>
    private bool isCooding;
    /// <summary>
    /// One entry per participant slot, in the same order as teamDetailData.Participant. It is
    /// rebuilt by CreatXPlaerItem and refreshed every frame by UpdateXPlayerItem.
    /// </summary>
    private List<XPlayerItem> xPlayers = new List<XPlayerItem>();
    /// <summary>
    /// Stays false until the first successful reply, so OnUpdate does nothing before any team data
    /// exists.
    /// </summary>
    private bool isData;
    /// <summary>
    /// Makes sure the expiry message opens only once, even though OnUpdate keeps finding the time
    /// expired on every later frame.
    /// </summary>
    private bool showDone;

    /// <summary>
    /// Caches the child widgets.
    /// </summary>
    public override void OnInit()
    {
        naviLab = FindChildComponent<UILabel>("naviLab");

        MainPlayer = FindChild("MainPlayer");
        mUserPic = FindChildComponent<ShowNetImage>("mUserPic");
        mUserHead = FindChildComponent<ShowNetImage>("mUserHead");
        mExpLab = FindChildComponent<UILabel>("mExpLab");
        mlvLab = FindChildComponent<UILabel>("mlvLab");
        mNameLab = FindChildComponent<UILabel>("mNameLab");
        ruleLab = FindChildComponent<UILabel>("ruleLab");

        tNameLab = FindChildComponent<UILabel>("tNameLab");
        tEffectLab = FindChildComponent<UILabel>("tEffectLab");
        tTimeLab = FindChildComponent<UILabel>("tTimeLab");
        DescLabel = FindChildComponent<UILabel>("DescLabel");

        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        annalItem = FindChild("annalItem");
        // The row template stays hidden. Only the clones made in CreatAnnalItem are activated.
        annalItem.SetActive(false);
        mGrid = FindChildComponent<UIGrid>("mGrid");

        xplayer = FindChild("xplayer");
        // The slot template stays hidden. InitXPlayerItem activates each clone.
        xplayer.SetActive(false);
        xGrid = FindChildComponent<UIGrid>("xGrid");

		ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
    }

	/// <summary>
	/// Switches to this screen's music only when UI_HanLinList is not open. When the list is open,
	/// the audio is left unchanged.
	/// </summary>
	public override void OnShowWindow()
	{
		if (UI_HanLinList.GetInstance() == null)
		{
			SoundManage.Instance.PlayBGSound ("Audio/hanlin.mp3");
		}
		base.OnShowWindow ();
	}

    //获取帮派数据
    public void RequestGetTeamInfo(uint playerId)
    {
        // The window stays hidden until a successful reply calls ShowWindow. Replies with an error
        // code other than the level check call Cleanup instead.
        HideWindow();
        AG_TcpManager.Singleton.SendSocietyGetTeamInfo(playerId);
    }

    public void RequestCreatTeamInfo()
    {
        // Works like RequestGetTeamInfo. A successful create reply also updates the item count and
        // closes UI_HanLinList.
        HideWindow();
        AG_TcpManager.Singleton.SendSocietyCreateTeam();
    }

    /// <summary>
    /// Each frame, an empty string from GetDiffTimeStr is treated as the team's time having run
    /// out. While time remains, the countdown label and every slot are refreshed. Once it has run
    /// out, a single message opens, and its confirm button closes this window.
    /// </summary>
    public override void OnUpdate()
    {
        base.OnUpdate();
        if (isData)
        {
            string str = PropStatic.GetDiffTimeStr(teamDetailData.AvailableTime);
            if (!string.IsNullOrEmpty(str))
            {
                tTimeLab.text = str;
                // Refreshing every slot keeps each participant's protection countdown in step with
                // the team countdown.
                UpdateXPlayerItem();
            }
            else
            {
                if (!showDone)
                {
                    // Set before the message opens, so the frames that follow do not stack more
                    // dialogs.
                    showDone = true;
                    UIMessage.ShowOne(TableManager.LangTable.GetLang(632), TableManager.LangTable.GetLang(LangKey.UI_Confirm), (string btnText) =>
                {
                    Cleanup();
                    return true;
                });
                }
            }
        }
    }
    /// <summary>
    /// Fills the chairman card from teamDetailData. If the chairman has a title, the picture uses
    /// that title's skin; otherwise it uses the level table's cloth. isJoin is worked out before
    /// CreatXPlaerItem runs, because every slot reads it while it is being built.
    /// </summary>
    public void RefreshUI()
    {
        naviLab.text = TableManager.LangTable.GetLang(625);
        GameServer_Player_Messages.SocietyTeamPlayerInfo chairman = teamDetailData.Chairman.Value;
        mUserHead.StartCorTexture(chairman.Avatar);
        if (chairman.Title > 0)
        {
            TitleConfig tConfig = TableManager.titleTable.dic[(int)chairman.Title];
            mUserPic.StartCorTexture(tConfig.Skin);
        }
        else
        {
            // Scans every level entry without stopping at the first match. If several entries
            // match, the last one enumerated wins; if none match, the picture is left as it was.
            foreach (int key in TableManager.PlayerExpTable.dic.Keys)
            {
                PlayerExpConfig levelConfig = TableManager.PlayerExpTable.dic[key];
                if (chairman.Level == levelConfig.Lv)
                {
                    mUserPic.StartCorTexture(levelConfig.Cloth);
                }
            }
        }

        // Reset on every refresh. The chairman check comes after the participant scan, so a
        // chairman who is also listed as a participant ends up as 2, not 1.
        isJoin = 0;
        for (int i = 0; i < teamDetailData.ParticipantLength; i++)
        {
            GameServer_Player_Messages.SocietyTeamPlayerInfo item = teamDetailData.Participant(i).Value;
            if (item.PlayerID == PropStatic.userInfo.PlayerID)
            {
                //是否是参加者
                isJoin = 1;
            }
        }
        if (chairman.PlayerID == PropStatic.userInfo.PlayerID)
        {
            isJoin = 2;
        }

        // This lookup uses the level directly as the key, unlike the scan above, which compares
        // the Lv field.
        PlayerExpConfig lvConfig = TableManager.PlayerExpTable.dic[(int)chairman.Level];
        tNameLab.text = string.Format("{0}: {1}", chairman.Nickname, TableManager.LangTable.GetLang(lvConfig.PlayerLvDes));
        tEffectLab.text = TableManager.LangTable.GetLang(633, lvConfig.StudyExp);
        // The bonus is shown as a percentage above 100. For example, an Addtion of 2500 gives 2500
        // / 100 + 100 = 125.
        mExpLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(634, chairman.Score, (chairman.Addtion / 100 + 100));
        mlvLab.text = TableManager.LangTable.GetLang(lvConfig.PlayerLvDes);
        mNameLab.text = chairman.Nickname;
        DescLabel.text = TableManager.LangTable.GetLang(635);

        // The log rows are rebuilt first, then the participant slots.
        CreatAnnalItem();
        CreatXPlaerItem();
    }


    public override void AttachEvent()
    {
        // Registers for network property notifications; replies to the requests sent from this
        // window arrive through OnNetPropertyChanged.
        this.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);

    }

    /// <summary>
    /// Handles four reply types, and each one first hides the waiting indicator. On success, the
    /// handler stores res.Team, sets isData and refreshes. res_lack_user_level only logs and leaves
    /// the window as it is. Any other unhandled code logs and closes the window.
    /// </summary>
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.SocietyGetTeamInfoReply:
                {
                    UICWaiting.HideWaiting();
                    GameServer_Player_Messages.SocietyGetTeamInfoReply res = (GameServer_Player_Messages.SocietyGetTeamInfoReply)eventObj;
                    if (res.RetCode == (uint)ResultID.res_succeed)
                    {
                        teamDetailData = res.Team.Value;
                        isData = true;
                        // Shows the window that RequestGetTeamInfo hid, before its contents are
                        // rebuilt.
                        ShowWindow();
                        RefreshUI();
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_lack_user_level)
                    {
                        Debug.LogError("用户等级不够");
                        return;
                    }
                    Debug.LogError("SocietyGetTeamInfoRe Error: " + res.RetCode);
                    Cleanup();
                }
                break;
            case NetworkConfig.SocietyCreateTeamReply:
                {
                    UICWaiting.HideWaiting();
                    GameServer_Player_Messages.SocietyCreateTeamReply res = (GameServer_Player_Messages.SocietyCreateTeamReply)eventObj;
                    if (res.RetCode == (uint)ResultID.res_succeed)
                    {
                        teamDetailData = res.Team.Value;
                        GameServer_Player_Messages.ItemInfo item = res.Item.Value;
                        // Updates the local item count from the item info the server returned with
                        // the new team.
                        PropStatic.propItem.SetItemCount(ref item);
                        isData = true;
                        ShowWindow();
                        RefreshUI();
                        // After a team is created, the list window is no longer needed, so it is
                        // closed.
                        UI_HanLinList.Cleanup();
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_lack_user_level)
                    {
                        Debug.LogError("用户等级不够");
                        return;
                    }
                    Debug.LogError("SocietyCreateTeamReply Error: " + res.RetCode);
                    Cleanup();
                }
                break;
            // The protect request is sent from a slot inside the visible window, so this case
            // refreshes without calling ShowWindow. Two extra codes, not being in the team and
            // lacking the item, show a 1.5-second notice and keep the window open.
            case NetworkConfig.SocietyProtectReply:
                {
                    UICWaiting.HideWaiting();
                    GameServer_Player_Messages.SocietyProtectReply res = (GameServer_Player_Messages.SocietyProtectReply)eventObj;
                    if (res.RetCode == (uint)ResultID.res_succeed)
                    {
                        teamDetailData = res.Team.Value;
                        GameServer_Player_Messages.ItemInfo item = res.Item.Value;
                        PropStatic.propItem.SetItemCount(ref item);
                        isData = true;
                        RefreshUI();
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_lack_user_level)
                    {
                        Debug.LogError("用户等级不够");
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_user_not_in_team)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(636), 1.5f, true);
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_item_num_not_enough)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
                        return;
                    }
                    Debug.LogError("SocietyProtectReply Error: " + res.RetCode);
                    Cleanup();
                }
                break;
            // On success, Status picks the follow-up. join_suc closes the list. fit_suc closes the
            // list and opens the PK view with true. fit_fail opens the PK view with false and
            // leaves the list open. RefreshUI runs in all three cases.
            case NetworkConfig.SocietyJoinTeamReply:
                {
                    UICWaiting.HideWaiting();
                    GameServer_Player_Messages.SocietyJoinTeamReply res = (GameServer_Player_Messages.SocietyJoinTeamReply)eventObj;
                    if (res.RetCode == (uint)ResultID.res_succeed)
                    {
                        teamDetailData = res.Team.Value;
                        isData = true;
                        if (res.Status == (int)(JoinResultT.join_suc))
                        {
                            UI_HanLinList.Cleanup();
                        }
                        else if (res.Status == (int)(JoinResultT.fit_suc))
                        {
                            //入侵成功
                            UI_HanLinList.Cleanup();
                            // oldPlayerInfo was stored by the PK click just before the join
                            // request was sent.
                            UI_HLPkView.LoadSelf(oldPlayerInfo, true).ShowWindow();
                            Debug.Log("打压成功");
                        }
                        else if (res.Status == (int)(JoinResultT.fit_fail))
                        {
                            //入侵失败
                            UI_HLPkView.LoadSelf(oldPlayerInfo, false).ShowWindow();
                            Debug.Log("打压失败");
                        }
                        RefreshUI();
                        return;
                    }
                    if (res.RetCode == (uint)ResultID.res_lack_user_level)
                    {
                        Debug.LogError("用户等级不够");
                        return;
                    }
                    Debug.LogError("SocietyJoinTeamReply Error: " + res.RetCode);
                    Cleanup();
					if (UI_HanLinList.GetInstance() == null)
					{
						UIMain.GetInstance().PlayMainBgSound ();
					}
                }
                break;
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnRuleBtn(object sender, EventArgs e)
    {
        UI_Rule.LoadSelf(2).ShowWindow();
    }

    /// <summary>
    /// Destroys the old slot objects and clears xPlayers, then clones one slot per participant,
    /// including empty ones whose PlayerID is 0. The grid is repositioned once all the clones are
    /// parented.
    /// </summary>
    public void CreatXPlaerItem()
    {
        NGUITools.DestroyChildren(xGrid.transform);
        xPlayers.Clear();
        for (int i = 0; i < teamDetailData.ParticipantLength; i++)
        {
            GameObject item = Instantiate(xplayer) as GameObject;
            item.transform.SetParent(xGrid.transform);
            XPlayerItem xPlayerItem = new XPlayerItem();
            xPlayerItem.InitXPlayerItem(item, i);
            xPlayers.Add(xPlayerItem);
        }
        xGrid.Reposition();
    }

    /// <summary>
    /// Each item reads its data again by index from _instance.teamDetailData, so a slot picks up a
    /// replaced teamDetailData without being rebuilt.
    /// </summary>
    public void UpdateXPlayerItem()
    {
        foreach (var one in xPlayers)
        {
            one.RefreshXplayerItemUI();
        }
    }

    /// <summary>
    /// Builds one row per log entry, numbered from 1, with the text and colour chosen by LogType.
    /// For example, the entry at i = 0 with LogType 1 becomes "[FEF3BBFF]1." followed by the lang
    /// 9002 text. Types outside 0 to 4 leave the clone's template text unchanged. Afterwards the
    /// grid is repositioned and the scroll view is moved back to its start.
    /// </summary>
    public void CreatAnnalItem()
    {
        NGUITools.DestroyChildren(mGrid.transform);
        for (int i = 0; i < teamDetailData.LogLength; i++)
        {
            GameObject aItem = Instantiate(annalItem) as GameObject;
            aItem.transform.SetParent(mGrid.transform);
            aItem.SetActive(true);
            aItem.transform.localPosition = Vector3.zero;
            aItem.transform.localScale = Vector3.one;
            UILabel ContentLab = UnityUtil.FindChild(aItem.transform, "contentLab").GetComponent<UILabel>();//内容
            UILabel TimeLab = UnityUtil.FindChild(aItem.transform, "timeLab").GetComponent<UILabel>();//日志时间

            GameServer_Player_Messages.SocietyLogInfo societyLog = teamDetailData.Log(i).Value;
            if (societyLog.LogType == 0)
            {//赶走了 id xxx 请示
                // Fills item 221's localized name into the lang 9001 text together with
                // LogPlayer1.
                ItemConfig iCon = TableManager.ItemTable.ItemDic[221];
                string str1 = TableManager.LangTable.GetLang(iCon.Name);
                string str2 = TableManager.LangTable.GetLang(9001, societyLog.LogPlayer1, str1);
                ContentLab.text = string.Format("[FEF3BBFF]{0}.{1}", i + 1, str2);
                TimeLab.text = "[FEF3BBFF]" + PropStatic.GetTimeHHStr(societyLog.LogTime);
            }
            else if (societyLog.LogType == 1)
            {//请示 id xxx 退出了帮派 请示
                string str = TableManager.LangTable.GetLang(9002, societyLog.LogPlayer1);
                ContentLab.text = string.Format("[FEF3BBFF]{0}.{1}", i + 1, str);
                TimeLab.text = "[FEF3BBFF]" + PropStatic.GetTimeHHStr(societyLog.LogTime);
            }
            else if (societyLog.LogType == 2)
            {//xxx 使用了 n 个 xxx。 请示
                ItemConfig iConfig = TableManager.ItemTable.ItemDic[222];
                string itemName = TableManager.LangTable.GetLang(iConfig.Name);
                string str1 = TableManager.LangTable.GetLang(9005, societyLog.LogPlayer1, itemName);
                ContentLab.text = string.Format("[FEF3BBFF]{0}.{1} ", i + 1, str1);
                TimeLab.text = "[FEF3BBFF]" + PropStatic.GetTimeHHStr(societyLog.LogTime);
            }
            else if (societyLog.LogType == 3)
            {//xxx 入侵了 xxx 的帮派 请示
                string str1 = TableManager.LangTable.GetLang(9003, societyLog.LogPlayer1, societyLog.LogPlayer2);
                // Type 3 rows use the red colour code, while every other log type uses the pale
                // one.
                ContentLab.text = string.Format("[ce473a]{0}.{1}", i + 1, str1);
                TimeLab.text = "[ce473a]" + PropStatic.GetTimeHHStr(societyLog.LogTime);
            }
            else if (societyLog.LogType == 4)
            {//xxx 入侵 xxx 的帮派失败 请示
                string str = TableManager.LangTable.GetLang(9004, societyLog.LogPlayer1, societyLog.LogPlayer2);
                ContentLab.text = string.Format("[FEF3BBFF]{0}.{1}", i + 1, str);
                TimeLab.text = "[FEF3BBFF]" + PropStatic.GetTimeHHStr(societyLog.LogTime);
            }
        }
        mGrid.Reposition();
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Holds the widgets of one cloned slot and its index into teamDetailData.Participant. All its
    /// data and flags come from UI_HanLinView._instance, so it needs that instance to exist.
    /// </summary>
    public class XPlayerItem
    {
        public void InitXPlayerItem(GameObject itemObj, int index)
        {
            itemObj.SetActive(true);
            // SetParent keeps the clone's world transform, so its local position and scale are
            // reset to sit properly inside the grid.
            itemObj.transform.localPosition = Vector3.zero;
            itemObj.transform.localScale = Vector3.one;
            this.player = UnityUtil.FindChild(itemObj.transform, "player").gameObject;
            this.xUserPic = UnityUtil.FindChild(itemObj.transform, "xUserPic").GetComponent<ShowNetImage>();
            this.xUserHead = UnityUtil.FindChild(itemObj.transform, "xUserHead").GetComponent<ShowNetImage>();
            this.xexpLab = UnityUtil.FindChild(itemObj.transform, "xexpLab").GetComponent<UILabel>();
            this.xlvLab = UnityUtil.FindChild(itemObj.transform, "xlvLab").GetComponent<UILabel>();
            this.xNameLab = UnityUtil.FindChild(itemObj.transform, "xNameLab").GetComponent<UILabel>();
            this.time = UnityUtil.FindChild(itemObj.transform, "time").GetComponent<UISprite>();
            this.xTimeLab = UnityUtil.FindChild(itemObj.transform, "xTimeLab").GetComponent<UILabel>();
            this.Prot = UnityUtil.FindChild(itemObj.transform, "Prot").GetComponent<UISprite>();
            this.PK = UnityUtil.FindChild(itemObj.transform, "PK").GetComponent<UISprite>();
            this.Arrow = UnityUtil.FindChild(itemObj.transform, "Arrow").GetComponent<UISprite>();
            this.protEff = UnityUtil.FindChild(itemObj.transform, "protEff").gameObject;
            // Hidden at first. RefreshXplayerItemUI shows it only while the slot's player has
            // protection time left.
            this.protEff.SetActive(false);
            this.indexPath = index;
            this.itemObject = itemObj;
            RefreshXplayerItemUI();
        }

        /// <summary>
        /// Redraws the slot from Participant(indexPath). A non-zero PlayerID is an occupied slot.
        /// On the user's own slot, the protect button may be offered. On other players' slots, a PK
        /// button may be offered. An empty slot offers joining. Finally, when the user is the
        /// chairman, all of these actions are hidden.
        /// </summary>
        public void RefreshXplayerItemUI()
        {
            GameServer_Player_Messages.SocietyTeamPlayerInfo societyTeamPlayer = UI_HanLinView._instance.teamDetailData.Participant(this.indexPath).Value;
            xUserHead.StartCorTexture(societyTeamPlayer.Avatar);
            if (societyTeamPlayer.Title > 0)
            {
                TitleConfig tConfig = TableManager.titleTable.dic[(int)societyTeamPlayer.Title];
                xUserPic.StartCorTexture(tConfig.Skin);
            }
            else
            {
                foreach (int key in TableManager.PlayerExpTable.dic.Keys)
                {
                    PlayerExpConfig levelConfig = TableManager.PlayerExpTable.dic[key];
                    if (societyTeamPlayer.Level == levelConfig.Lv)
                    {
                        xUserPic.StartCorTexture(levelConfig.Cloth);
                    }
                }
            }

            if (societyTeamPlayer.PlayerID != 0)
            {
                //是否是参加者 或者没有参加 还是队伍的队长
                player.SetActive(true);
                Arrow.enabled = false;
                PK.enabled = false;
                PlayerExpConfig lvConfig = TableManager.PlayerExpTable.dic[(int)societyTeamPlayer.Level];
                if (societyTeamPlayer.Addtion > 0)
                {
                    // Shows the score with the bonus percentage when Addtion is positive;
                    // otherwise lang 637 shows the score alone.
                    xexpLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(634, societyTeamPlayer.Score, (societyTeamPlayer.Addtion / 100 + 100));
                }
                else
                {
                    xexpLab.text = TableManager.LangTable.GetLang(637, societyTeamPlayer.Score);
                }
                xlvLab.text = TableManager.LangTable.GetLang(lvConfig.PlayerLvDes);
                xNameLab.text = societyTeamPlayer.Nickname;
                xTimeLab.text = string.Empty;
                string timeInt = PropStatic.GetDiffTimeStrNew(societyTeamPlayer.Protection);
                bool isHas = false;
                // An empty string from GetDiffTimeStrNew means no protection time is left. In that
                // case the timer and protection effect are hidden, and isHas stays false so the PK
                // check below can still pass.
                if (string.IsNullOrEmpty(timeInt))
                {
                    time.gameObject.SetActive(false);
                }
                else
                {
                    time.gameObject.SetActive(true);
                    xTimeLab.text = TableManager.LangTable.GetLang(638, timeInt);
                    isHas = true;
                }
                protEff.SetActive(isHas);

                if (societyTeamPlayer.PlayerID == PropStatic.userInfo.PlayerID)
                {
                    /* 主角 */
                    if (societyTeamPlayer.Protection >= UI_HanLinView._instance.teamDetailData.AvailableTime)
                    {
                        Prot.enabled = false;
                    }
                    else
                    {
                        Prot.enabled = true;
                        AddMouseClickEvent(Prot.gameObject, (sender, e) =>
                        {
                            ItemConfig iconfig = TableManager.ItemTable.ItemDic[222];
                            string itemName = TableManager.LangTable.GetLang(iconfig.Name);
                            string str1 = TableManager.LangTable.GetLang(639, itemName);
                            string yes = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                            string cancle = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                            UIMessage.ShowTwo(iconfig.ID, str1, yes, cancle, (str) =>
                            {
                                AG_TcpManager.Singleton.SendSocietyProtect();
                                return true;
                            }, (str) =>
                            {
                                return true;
                            }
                            );

                        });
                    }
                }
                else
                {
                    /* 参加者 */
                    Prot.enabled = false;
                    PK.enabled = false;
                    // PK is offered only against an unprotected player, when the user is not in
                    // this team, not in cooldown, and the slot's level does not exceed the user's.
                    // For example, a level 30 user gets no PK button on a level 32 slot.
                    if (!isHas && UI_HanLinView._instance.isJoin == 0 && !UI_HanLinView._instance.isCooding && societyTeamPlayer.Level <= PropStatic.userInfo.Level)
                    {
                        PK.enabled = true;
                        GameServer_Player_Messages.SocietyTeamPlayerInfo Chairman = UI_HanLinView._instance.teamDetailData.Chairman.Value;
                        AddMouseClickEvent(PK.gameObject, (sender, e) => {
                            // The server gets a 1-based slot number, so slot 0 is sent as 1,
                            // alongside the chairman's PlayerID.
                            int index = indexPath + 1;
                            UI_HanLinView._instance.oldPlayerInfo = societyTeamPlayer;
                            AG_TcpManager.Singleton.SendSocietyJoinTeam(Chairman.PlayerID, (ushort)index);
                        });
                    }
                }
            }
            else
            {
                /* 空格子 */
                player.SetActive(false);
                Prot.enabled = false;
                PK.enabled = false;
                Arrow.enabled = true;
                time.gameObject.SetActive(false);

                GameServer_Player_Messages.SocietyTeamPlayerInfo Chairman = UI_HanLinView._instance.teamDetailData.Chairman.Value;
                // An empty slot can be clicked to join only by a user who is not in the team and
                // is not its chairman.
                if (UI_HanLinView._instance.isJoin == 0 && Chairman.PlayerID != PropStatic.userInfo.PlayerID)
                {
                    AddMouseClickEvent(itemObject, (sender, e) => {
                        int index = indexPath + 1;
                        AG_TcpManager.Singleton.SendSocietyJoinTeam(Chairman.PlayerID, (ushort)index);
                    });
                }
            }

            // Applied last, so for a chairman this hides every action on every slot, whichever
            // branch ran above.
            if (UI_HanLinView._instance.isJoin == 2)
            {
                /* 主角是队长 */
                Arrow.enabled = false;
                PK.enabled = false;
                Prot.enabled = false;
                time.gameObject.SetActive(false);
            }
        }
        private GameObject player;
        private ShowNetImage xUserPic;
        private ShowNetImage xUserHead;
        private GameObject protEff;
        private UILabel xexpLab;
        private UILabel xlvLab;
        private UILabel xNameLab;
        private UILabel xTimeLab;
        private UISprite time;
        private UISprite Prot;
        private UISprite PK;
        private UISprite Arrow;
        /// <summary>
        /// Position in the Participant list. It is sent to the server plus one as the slot number.
        /// </summary>
        private int indexPath;
        private GameObject itemObject;
    }
}
