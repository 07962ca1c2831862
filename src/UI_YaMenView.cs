/*
 * Arena main screen: shows the hero currently assigned to the player, a cooldown or recovery
 * panel, the first kill-board entry and an expandable full board. RequestData hides the window,
 * may pop a win or loss alert, and asks the server for arena info and the board. RefreshUI and
 * UpdateKillList redraw from the data held in PropStatic.propCollection, and RefreshUI shows the
 * window again. The arena info's RetCode decides which panel appears, and while it is 512 OnUpdate
 * polls the cooldown every frame. Showing the screen switches to the PVP music, and Cleanup
 * restores the main screen's music.
 */
using System;
using UnityEngine;

public class UI_YaMenView : UIWindow
{
    private static UI_YaMenView _instance;
    private UILabel messageLab;
    private UILabel rankLab;
    private UISprite newMsg;
    private UILabel newMsgLab;
    private UILabel listOneName;
    private UILabel listOneDesc;
    private UILabel conditionLab;

    private GameObject KillListPanel;
    private UIScrollView KScrollView;
    private UIGrid KGrid;
    private GameObject KillCell;

    private GameObject HeroObj;
    private ShowNetImage heroPic;
    private UILabel heroTalk;
    private UISprite coolingSp;
    private UILabel coolingLab;
    private UIButton coolingSpBtn;

    /// <summary>
    /// Starts as an empty object so that OnUpdate and the button handlers have something to read
    /// before RefreshUI replaces it with the shared PropStatic data.
    /// </summary>
    private ArenaGetInfoData arenaInfo = new ArenaGetInfoData();

    public UI_YaMenView()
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
        // Runs whether or not a window existed, undoing the PVP track that OnShowWindow starts.
        UIMain.GetInstance().PlayMainBgSound();
    }

    public static UI_YaMenView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    static public UI_YaMenView LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YaMenView>("Prefabs/UI/YaMen/UI_YaMenView.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        messageLab = FindChildComponent<UILabel>("messageLab");
        rankLab = FindChildComponent<UILabel>("rankLab");
        newMsg = FindChildComponent<UISprite>("newMsg");
        newMsgLab = FindChildComponent<UILabel>("newMsgLab");
        listOneName = FindChildComponent<UILabel>("listOneName");
        listOneDesc = FindChildComponent<UILabel>("listOneDesc");
        conditionLab = FindChildComponent<UILabel>("conditionLab");
        // Shown only while OnMoreBtn has the full board expanded.
        conditionLab.enabled = false;

        HeroObj = FindChild("HeroObj");
        heroPic = FindChildComponent<ShowNetImage>("heroPic");
        heroTalk = FindChildComponent<UILabel>("heroTalk");
        coolingSp = FindChildComponent<UISprite>("coolingSp");
        coolingLab = FindChildComponent<UILabel>("coolingLab");
        // The same coolingSp child acts as both a sprite and a button. The button stays disabled
        // until RefreshUI sees RetCode 796 or 776.
        coolingSpBtn = FindChildComponent<UIButton>("coolingSp");
        coolingSpBtn.isEnabled = false;

        KScrollView = FindChildComponent<UIScrollView>("KScrollView");
        KGrid = FindChildComponent<UIGrid>("KGrid");
        KillListPanel = FindChild("KillListPanel");
        KillListPanel.SetActive(false);
        KillCell = FindChild("KillCell");
        // KillCell is a hidden template that AddKillCell clones. Each clone is activated in
        // InitKillCellItem, while the template itself stays inactive.
        KillCell.SetActive(false);

        messageLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Message);
        rankLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Ranking);
        conditionLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ListedCondition);
        listOneName.text = string.Empty;
        listOneDesc.text = string.Empty;
        coolingLab.text = string.Empty;
    }

    public override void OnShowWindow()
    {
        SoundManage.Instance.PlayBGSound("Audio/PVP.mp3");
        base.OnShowWindow();
    }

    public void RequestData(int showType)
    {
        // The screen stays hidden while the replies are pending, and RefreshUI calls ShowWindow
        // again.
        HideWindow();

        // Type 0 or an unknown value shows no alert. Types 1 to 3 pass the HeroID from arenaInfo
        // as it stood before the requests below are answered.
        switch (showType)
        {
            case 0:
                break;
            case 1:  //获取胜利消息提示
                UI_YMArrestAlert.LoadSelf().ShowAlert(ArrestEnum.ArrestEnumWin, (int)arenaInfo.HeroID, () => { });
                break;
            case 2:  //战败围捕中
                UI_YMArrestAlert.LoadSelf().ShowAlert(ArrestEnum.ArrestEnumLose1, (int)arenaInfo.HeroID, () => { });
                break;
            case 3:  //战败冷却剩余时间
                UI_YMArrestAlert.LoadSelf().ShowAlert(ArrestEnum.ArrestEnumLose0, (int)arenaInfo.HeroID, () => { });
                break;
            default:
                break;
        }

        AG_TcpManager.Singleton.SendArenaGetInfo();
        AG_TcpManager.Singleton.SendArenaGetBoard();
    }

    /// <summary>
    /// Ensures that an expired cooldown triggers only one info request, not one per frame.
    /// RefreshUI clears it when a 512 reply still has available times.
    /// </summary>
    private bool timeOP = false;
    public override void OnUpdate()
    {
        // Polls only in the 512 state, and only while TimesAvailable is above 0 and below
        // TimesLimited. With a limit of 3, for example, values 1 and 2 poll, while 0 or 3 leave
        // the panel as RefreshUI drew it.
        if (arenaInfo.RetCode == 512 && arenaInfo.OperationInfo.TimesAvailable > 0 && arenaInfo.OperationInfo.TimesAvailable < arenaInfo.OperationInfo.TimesLimited)
        {
            string coolingTime = PropStatic.GetDiffTimeStrNew(arenaInfo.OperationInfo.AvailableTime);
            // An empty countdown string counts as the wait being over, so one refresh is
            // requested. Otherwise the countdown is shown, with literal "\n" sequences from the
            // language text turned into real line breaks.
            if (string.IsNullOrEmpty(coolingTime))
            {
                if (!timeOP)
                {
                    AG_TcpManager.Singleton.SendArenaGetInfo();
                    timeOP = true;
                }
            }
            else
            {
                HeroObj.SetActive(false);
                coolingSp.gameObject.SetActive(true);
                coolingLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Resting, coolingTime).Replace("\\n", "\n");
            }
        }
    }

    public void RefreshUI()
    {
        ShowWindow();
        // Takes the latest arena info from PropStatic. OnUpdate, OnHeroPic and OnCoolingBtn all
        // read this value later.
        arenaInfo = PropStatic.propCollection.arenaInfoData;

        // The button starts disabled on every refresh, and only the 796 and 776 branches enable
        // it.
        coolingSpBtn.isEnabled = false;
        // RetCode 0 shows the hero, 512 shows a cooldown, and 796 and 776 show the recovery panel.
        // Any other code leaves the widgets unchanged, apart from the disabled button.
        if (arenaInfo.RetCode == 0)
        {
            HeroObj.SetActive(true);
            HeroConfig heroInfo = TableManager.HeroTable.GetHeroInfoOnId((int)arenaInfo.HeroID);
            // Hero 1004 is placed at y -76 and every other hero at y -31. The x position is kept.
            if (arenaInfo.HeroID == 1004)
            {
                HeroObj.transform.localPosition = new Vector3(HeroObj.transform.localPosition.x, -76);
            }
            else
            {
                HeroObj.transform.localPosition = new Vector3(HeroObj.transform.localPosition.x, -31);
            }

            heroPic.StartCorTexture(heroInfo.Icon2);
            // When Launched is 1, the talk line uses the in-battle text; otherwise it uses the
            // visit text. Both insert the hero's localized name.
            if (arenaInfo.Launched == 1)
            {
                string name = TableManager.LangTable.GetLang(heroInfo.Name);
                heroTalk.text = TableManager.LangTable.GetLang(LangKey.UIYM_InBattle, name);
            }
            else
            {
                string name = TableManager.LangTable.GetLang(heroInfo.Name);
                string str2 = TableManager.LangTable.GetLang(LangKey.UIYM_SubordinateVisit, name);
                heroTalk.text = str2;
            }
            coolingSp.gameObject.SetActive(false);
            coolingLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Cooling);
        }
        else if (arenaInfo.RetCode == 512)
        {
            HeroObj.SetActive(false);
            coolingSp.gameObject.SetActive(true);
            // Resetting timeOP lets OnUpdate request once more when this new cooldown ends.
            // OnUpdate also writes the countdown text.
            if (arenaInfo.OperationInfo.TimesAvailable > 0)
            {
                timeOP = false;
            }
        }
        else if (arenaInfo.RetCode == 796)
        {
            coolingSp.gameObject.SetActive(true);
            coolingSpBtn.isEnabled = true;
            HeroObj.SetActive(false);
            // Shows the available and limit counts while recovery times remain, otherwise the full
            // text. OnCoolingBtn likewise does nothing when TimesAvailable is 0 or less.
            if (arenaInfo.RecoveryInfo.TimesAvailable > 0)
            {
                coolingLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_CompletedToday, arenaInfo.RecoveryInfo.TimesAvailable, arenaInfo.RecoveryInfo.TimesLimited);
            }
            else
            {
                coolingLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_BattlesIsFull);
            }
        }
        else if (arenaInfo.RetCode == 776)
        {
            coolingSp.gameObject.SetActive(true);
            coolingSpBtn.isEnabled = true;
            HeroObj.SetActive(false);
            coolingLab.text = TableManager.LangTable.GetLang(877);
        }
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);

        AddChildMouseClickEvent("Message", OnMessageBtn);  //消息
        AddChildMouseClickEvent("RankBtn", OnRankBtn);  //排行
        AddChildMouseClickEvent("moreBtn", OnMoreBtn);  //更多

        AddChildMouseClickEvent("heroPic", OnHeroPic);
        AddChildMouseClickEvent("coolingSp", OnCoolingBtn);
    }
    
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Only event 6155 is handled, and it carries an ArenaRecoveryReply. The waiting indicator
        // is hidden first. On success, the returned item count is written back to the inventory
        // and arena info is requested again. Code 1284 is not logged, and any other nonzero code
        // is logged as an error.
        if (eventType == 6155)
        {
            UICWaiting.HideWaiting();
            GameServer_Player_Messages.ArenaRecoveryReply reply = (GameServer_Player_Messages.ArenaRecoveryReply)eventObj;
            if (reply.RetCode == 0)
            {
                GameServer_Player_Messages.ItemInfo info = reply.Item.Value;
                PropStatic.propItem.SetItemCount(ref info);

                AG_TcpManager.Singleton.SendArenaGetInfo(); 
            }
            else if (reply.RetCode != 1284)
            {
                Debug.LogError("ArenaRecoveryReply Error: " + reply.RetCode);
            }
        }
    }

    /// <summary>
    /// Acts only in the 796 state with recovery times left. With at least one of item 52, a prompt
    /// naming the item sends the recovery request on confirm, and cancel does nothing. With none, a
    /// 1.5-second HUD message appears.
    /// </summary>
    public void OnCoolingBtn(object sender, EventArgs e)
    {
        if (arenaInfo.RetCode == 796)
        {
            if (arenaInfo.RecoveryInfo.TimesAvailable <= 0)
            {
                return;
            }
            ItemConfig itemCfg = TableManager.ItemTable.ItemDic[52];
            int itemCount = PropStatic.propItem.MyItemCountForId(52);
            if (itemCount >= 1)
            {
                string name = TableManager.LangTable.GetLang(itemCfg.Name);
                string str1 = TableManager.LangTable.GetLang(870, name);
                string str2 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                string str3 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

                UIMessage.ShowTwo(52, str1, str2, str3, (sss) => 
                {
                    AG_TcpManager.Singleton.SendArenaRecovery();
                    return true;
                }, (sss) => 
                {
                    return true;
                });
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f, true);
            }
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnRuleBtn(object sender, EventArgs e)
    {
        UI_Rule.LoadSelf(9).ShowWindow();
    }

    public void OnMessageBtn(object sender, EventArgs e)
    {
        UI_YMVisitAlert.LoadSelf().RequestData();
    }

    public void OnRankBtn(object sender, EventArgs e)
    {
        UI_YMRankListAlert.LoadSelf().ShowWindow();
    }

    /// <summary>
    /// Toggles between the one-entry summary and the full board. Expanding shows the panel and the
    /// condition label and hides the summary labels; collapsing reverses all three.
    /// </summary>
    public void OnMoreBtn(object sender, EventArgs e)
    {
        if (KillListPanel.activeSelf)
        {
            KillListPanel.SetActive(false);
            conditionLab.enabled = false;
            listOneName.enabled = true;
            listOneDesc.enabled = true;
        }
        else
        {
            KillListPanel.SetActive(true);
            conditionLab.enabled = true;
            listOneName.enabled = false;
            listOneDesc.enabled = false;
        }
    }

    public void OnHeroPic(object sender, EventArgs e)
    {
        // When Launched is 1, the chase view opens directly. Otherwise the start alert appears
        // first, and the chase view opens from its callback.
        if (arenaInfo.Launched == 1)
        {
            UI_YMChaseView.LoadSelf(false).ShowWindow();
        }
        else
        {
            //开始追捕提示
            UI_YMArrestAlert.LoadSelf().ShowAlert(ArrestEnum.ArrestEnumPlay, (int)arenaInfo.HeroID, () => 
            {
                UI_YMChaseView.LoadSelf(false).ShowWindow();
            });
        }
    }

    /// <summary>
    /// The first board entry fills the summary labels using the same three-way text rule as the
    /// cells, and an empty board clears them. The grid is then rebuilt: old rows are destroyed, one
    /// row is added per entry in board order, the grid is repositioned and the scroll view is
    /// reset.
    /// </summary>
    public void UpdateKillList()
    {
        if (PropStatic.propCollection.arenaBoards.Count > 0)
        {
            GameServer_Player_Messages.ArenaBoardInfo info = PropStatic.propCollection.arenaBoards[0];
            listOneName.text = TableManager.LangTable.GetLang(LangKey.UIYM_Numbering, info.Nickname, info.PlayerID);
            HeroConfig heroInfo = TableManager.HeroTable.heroDic[(int)info.HeroID];
            string name = TableManager.LangTable.GetLang(heroInfo.Name);
            // Type 3 uses text 776 whatever AllKilled is. Otherwise AllKilled 0 picks 774 and any
            // other value picks 775. Every variant receives the hero name, the target's nickname
            // and the kill count.
            if (info.Type == 3)
            {
                listOneDesc.text = TableManager.LangTable.GetLang(776, name, info.TargetNickname, info.Kills);
            }
            else if (info.AllKilled == 0)
            {
                listOneDesc.text = TableManager.LangTable.GetLang(774, name, info.TargetNickname, info.Kills);
            }
            else
            {
                listOneDesc.text = TableManager.LangTable.GetLang(775, name, info.TargetNickname, info.Kills);
            }
        }
        else
        {
            listOneName.text = string.Empty;
            listOneDesc.text = string.Empty;
        }

        NGUITools.DestroyChildren(KGrid.gameObject.transform);
        for (int i = 0; i < PropStatic.propCollection.arenaBoards.Count; i++)
        {
            AddKillCell(i);
        }
        KGrid.Reposition();
        KScrollView.ResetPosition();
    }

    /// <summary>
    /// Clones the template under the grid. The KillCellObj only fills and wires the clone and is
    /// not stored; the click handler it attaches is what remains.
    /// </summary>
    public void AddKillCell(int index)
    {
        GameObject t_ob = GameObject.Instantiate(KillCell) as GameObject;
        t_ob.transform.SetParent(KGrid.gameObject.transform);
        KillCellObj t_sropInfo = new KillCellObj();
        t_sropInfo.InitKillCellItem(t_ob, index);
    }

    /// <summary>
    /// Binds one cloned board row to the board entry at its index and wires that row's challenge
    /// button.
    /// </summary>
    public class KillCellObj
    {
        private UISprite DareBtn;
        private UILabel DareLab;
        private UILabel NumLab;
        private UILabel NameLab;
        private UILabel killDescLab;
        private UILabel timeLab;
        private UISprite titleSp;

        public KillCellObj() { }

        public void InitKillCellItem(GameObject obj, int index)
        {
            obj.SetActive(true);
            // SetParent keeps the world transform by default, so scale and position are reset
            // here; the grid's Reposition then places the row.
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            DareBtn = UnityUtil.FindChild(obj.transform, "DareBtn").GetComponent<UISprite>();
            DareLab = UnityUtil.FindChild(obj.transform, "DareLab").GetComponent<UILabel>();
            NumLab = UnityUtil.FindChild(obj.transform, "NumLab").GetComponent<UILabel>();
            NameLab = UnityUtil.FindChild(obj.transform, "NameLab").GetComponent<UILabel>();
            killDescLab = UnityUtil.FindChild(obj.transform, "killDescLab").GetComponent<UILabel>();
            timeLab = UnityUtil.FindChild(obj.transform, "timeLab").GetComponent<UILabel>();
            titleSp = UnityUtil.FindChild(obj.transform, "titleSp").GetComponent<UISprite>();
            titleSp.enabled = false;

            // Ranks are shown 1-based, so index 0 displays "1".
            NumLab.text = string.Format("{0}", (index + 1));
            GameServer_Player_Messages.ArenaBoardInfo boardInfo = PropStatic.propCollection.arenaBoards[index];
            NameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Numbering, boardInfo.Nickname, boardInfo.PlayerID);
            HeroConfig heroInfo = TableManager.HeroTable.heroDic[(int)boardInfo.HeroID];
            string name = TableManager.LangTable.GetLang(heroInfo.Name);
            if (boardInfo.Type == 3)
            {
                killDescLab.text = TableManager.LangTable.GetLang(776, name, boardInfo.TargetNickname, boardInfo.Kills);
            }
            else if (boardInfo.AllKilled == 0)
            {
                killDescLab.text = TableManager.LangTable.GetLang(774, name, boardInfo.TargetNickname, boardInfo.Kills);
            }
            else
            {
                killDescLab.text = TableManager.LangTable.GetLang(775, name, boardInfo.TargetNickname, boardInfo.Kills);
            }
            timeLab.text = PropStatic.GetTimeStr(boardInfo.Time);
            DareLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Challenge);
            // The challenge button is hidden on the player's own row.
            if (boardInfo.PlayerID == PropStatic.userInfo.PlayerID)  //自己
            {
                DareBtn.gameObject.SetActive(false);
            }
            else
            {
                DareBtn.gameObject.SetActive(true);
            }

            // The challenge opens hero selection in mode 2 with this row's nickname. On a pick, it
            // collapses the full board on the live screen through _instance and sends a special
            // launch with the chosen hero and this row's PlayerID. boardInfo is captured per row,
            // so each button targets its own entry.
            AddMouseClickEvent(DareBtn.gameObject, (object sender, EventArgs e) =>
            {
                UI_YMHeroSelect.LoadSelf().HeroSelectShow(2, boardInfo.Nickname, delegate (uint heroId)
                {
                    _instance.KillListPanel.SetActive(false);
                    _instance.conditionLab.enabled = false;
                    _instance.listOneName.enabled = true;
                    _instance.listOneDesc.enabled = true;
                    AG_TcpManager.Singleton.SendArenaSpecialLaunch(2, heroId, boardInfo.PlayerID);
                });
            });
        }
    }
}
