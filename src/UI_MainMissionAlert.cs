/*
 * Shows the player's current main-line task: its name, description, progress against the target
 * and up to three reward items, plus a button that either claims the reward or jumps to where the
 * task is done. RefreshUI reads the task ID and progress from
 * PropStatic.propCollection.mainLineData and the task's config from TableManager.MainTaskTable,
 * then rebuilds the reward cells through UpdateItem and AddItemCell. OnGoBtn repeats the progress
 * calculation to choose between calling SendMainLineFinish and routing by TaskType. The finish
 * reply is handled in OnNetPropertyChanged, which stores the next task, applies its rewards and
 * refreshes this window and UIMain.
 */
using UnityEngine;
using GameServer_Player_Messages;

public class UI_MainMissionAlert : UIWindow
{
    /// <summary>
    /// Wraps one reward cell. InitItemObject activates the cloned object, fills it through a
    /// UI_Item from reward slot 0, 1 or 2, and opens the item description when clicked.
    /// </summary>
    public class ItemObject
    {
        UI_Item uiItem = null;
        public ItemObject()
        {
           
        }

        public void InitItemObject(GameObject obj, int index, MainTaskConfig taskConf)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            uiItem = UI_Item.LoadSelf();
            // The index picks which ItemId/Number pair of the config is shown. An index above 2
            // matches no branch.
            if (index == 0)
            {
                uiItem.InitItem(taskConf.ItemId1, taskConf.Number1, obj);
            }
            else if (index == 1)
            {
                uiItem.InitItem(taskConf.ItemId2, taskConf.Number2, obj);
            }
            else if(index == 2)
            {
                uiItem.InitItem(taskConf.ItemId3, taskConf.Number3, obj);
            }
            uiItem.m_clickCallBack = (UI_Item itemObj) =>
            {
                UI_BagItemDesc.LoadSelf(itemObj.mItemId);
                
            };
            uiItem.SetEffect(true);
        }
    }
    /// <summary>
    /// The one shared alert. Cleanup and OnDestroy set it back to null.
    /// </summary>
    static UI_MainMissionAlert _instance;
    
    UILabel titleLabel;
    UILabel nameLab;
    UILabel taskDescLab;
    UILabel aimsLab;
    UILabel rewardLab;
    
    UIGrid mGrid;
    GameObject ItemObj;
    
    UISprite goBtn;
    UILabel goBtnLab;

    UISprite complete;

    /// <summary>
    /// Holds the config of the task on screen. RefreshUI replaces it, and OnGoBtn and UpdateItem
    /// read it, so RefreshUI must run before either of them.
    /// </summary>
    MainTaskConfig taskConfig = new MainTaskConfig();
    public UI_MainMissionAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
    }
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }
    public static UI_MainMissionAlert GetInstance()
    {
        return _instance;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    
    public static UI_MainMissionAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_MainMissionAlert>("Prefabs/UI/TaskReward/UI_MainMissionAlert.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        nameLab = FindChildComponent<UILabel>("nameLab");
        taskDescLab = FindChildComponent<UILabel>("taskDescLab");
        aimsLab = FindChildComponent<UILabel>("aimsLab");
        rewardLab = FindChildComponent<UILabel>("rewardLab");

        mGrid = FindChildComponent<UIGrid>("mGrid");
        ItemObj = FindChild("ItemObj");
        // ItemObj is a hidden template. Its clones are activated by InitItemObject.
        ItemObj.SetActive(false);
        complete = FindChildComponent<UISprite>("complete");
        goBtnLab = FindChildComponent<UILabel>("goBtnLab");
        goBtn = FindChildComponent<UISprite>("goBtn");
        complete.enabled = false;
        // Content is filled at init. Later updates come from RefreshUI being called again in the
        // finish reply handler.
        RefreshUI();
    }

    public void RefreshUI()
    {
        int lineId = (int)PropStatic.propCollection.mainLineData.MainLineID;
        ulong LineValue = PropStatic.propCollection.mainLineData.Value;
        // The task ID must exist in taskDic, because the indexer throws for a missing key.
        taskConfig = TableManager.MainTaskTable.taskDic[lineId];
        nameLab.text = string.Format("{0}.{1}", lineId, TableManager.LangTable.GetLang(taskConfig.TaskName));
        string taskDes = TableManager.LangTable.GetLang(taskConfig.TaskDes);
        taskDescLab.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_RenWu, taskDes);
        
        // For most task types, progress is mainLineData.Value. Type 2 uses the player level
        // instead, and type 36 uses 1 when GuildID is nonzero and 0 otherwise. OnGoBtn repeats
        // this rule, so the two must change together.
        if (taskConfig.TaskType == 2)
        {
            LineValue = PropStatic.userInfo.Level;
        }
        else if(taskConfig.TaskType == 36)
        {
            if (PropStatic.userInfo.GuildID == 0)
            {
                LineValue = 0;
            }
            else
                LineValue = 1;
        }
        
        // With Value2 = 10, progress 10 shows " [8ac52f]10/10". Progress 4 shows "[ce473a](4/10)",
        // which adds parentheses and uses the other color code.
        if (LineValue >= (ulong)taskConfig.Value2)
        {
            aimsLab.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_MuBiao) + string.Format(" [8ac52f]{0}/{1}", LineValue, taskConfig.Value2);
        }
        else
        {
            aimsLab.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_MuBiao) + string.Format("[ce473a]({0}/{1})", LineValue, taskConfig.Value2);
        }
        rewardLab.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_JiangLi);
        UpdateItem(lineId);
        // When the target is reached the button gets the UIAch_LingQu text. Otherwise it gets the
        // UIMianTask_QianWang text, and type 4 hides the button, matching the empty case 4 in
        // OnGoBtn.
        if (LineValue >= (ulong)taskConfig.Value2)
        {
            goBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIAch_LingQu);
            goBtn.gameObject.SetActive(true);
        }
        else
        {
            goBtnLab.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_QianWang);
            switch (taskConfig.TaskType)
            {
                case 4:
                    goBtn.gameObject.SetActive(false);
                    break;
                default:
                    goBtn.gameObject.SetActive(true);
                    break;
            }
        }
    }

    public override void AttachEvent()
    {
        // Listens for UI-receiver property events, which carry MainLineFinishReply, and wires the
        // close and go buttons.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("goBtn", OnGoBtn);

    }
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Recomputes progress with the same rule as RefreshUI. If the target is met it asks the server
    /// to finish the task and leaves the window open for the reply. Otherwise it routes by
    /// TaskType.
    /// </summary>
    public void OnGoBtn(object sender, System.EventArgs e)
    {
        ulong LineValue = PropStatic.propCollection.mainLineData.Value;
        if (taskConfig.TaskType == 2)
        {
            LineValue = PropStatic.userInfo.Level;
        }
        else if (taskConfig.TaskType == 36)
        {
            LineValue = PropStatic.userInfo.GuildID == 0 ? 0UL : 1UL;
        }
        if (LineValue >= (ulong)taskConfig.Value2)
        {
            AG_TcpManager.Singleton.SendMainLineFinish();
        }
        else
        {
            // Most cases call Cleanup and then open, request or call HideWindow on another view.
            // Types 10, 21 and 41 only close the window. Type 4, types 14 and 19, and any type not
            // listed do nothing.
            switch (taskConfig.TaskType)
            {
                case 1:
                    Cleanup();
                    UI_WelfareView.LoadSelf().ShowWindow();
                    break;
                case 2:
                    Cleanup();
                    UI_PlayerInfo.LoadSelf().ShowWindow();
                   
                    break;
                case 3:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
                case 4:

                    break;
                case 5:
                    Cleanup();
                    AG_TcpManager.Singleton.SendGetStage();
                    break;
                case 6:
                    Cleanup();
                    UI_ProduceView.LoadSelf().HideWindow();
                    break;
                case 7:
                    Cleanup();
                    UI_ProduceView.LoadSelf().HideWindow();
                    break;
                case 8:
                    Cleanup();
                    UI_ProduceView.LoadSelf().HideWindow();
                    break;
                case 9:
                    Cleanup();
                    UI_ArrairView.LoadSelf().HideWindow();
                    break;
                case 10:
                    Cleanup();
                    break;
                case 11:
                    Cleanup();
                    // Opens UI_YaMenView only when at least 15 heroes are owned. Otherwise it
                    // shows lang entry 874 as a HUD.
                    if (PropStatic.propHero.heroDic.Count >= 15)
                    {
                        UI_YaMenView.LoadSelf().RequestData(0);
                    }
                    else
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(874), 1.5f, true);
                    }
                    break;
                case 12:
                    Cleanup();
                    UI_CollegeView.LoadSelf().RequestData();
                    break;
                case 13:
                    Cleanup();
                    UI_WardView.LoadSelf().ShowWindow();
                    break;
                case 15:
                    Cleanup();
                    UI_GirlListView.LoadSelf().ShowWindow();
                    break;
                case 16:
                    Cleanup();
                    // The level 3 gate also guards the visit branch of type 24. Players below it
                    // see lang entry 724.
                    if (PropStatic.userInfo.Level >= 3)
                    {
                        UI_VisitView.LoadSelf().ShowWindow();
                    }
                    else
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(724), 1.5f, true);
                    }
                    break;
                case 17:
                    Cleanup();
                    UI_GirlListView.LoadSelf().ShowWindow();
                    break;
                case 18:
                    Cleanup();
                    UI_MarriageView.LoadSelf().RequestData();
                    break;
                case 20:
                    {
                        Cleanup();
                        // Below level 5, the HUD text embeds level 5's PlayerLvDes name taken from
                        // PlayerExpTable.
                        if (PropStatic.userInfo.Level >= 5)
                        {
                            UI_PartyList.LoadSelf().HideWindow();
                        }
                        else
                        {
                            PlayerExpConfig expCfg = TableManager.PlayerExpTable.dic[5];
                            string name = TableManager.LangTable.GetLang(expCfg.PlayerLvDes);
                            string msg = TableManager.LangTable.GetLang(884, name);
                            UI_ProgressHUD.ShowHud(msg, 1.5f, true);
                        }
                    }
                    break;
                case 21:
                    Cleanup();
                    break;
                case 22:
                    Cleanup();
                    // Value1 is treated as a hero key. If it is not in heroDic, the full hero list
                    // is requested from the server instead.
                    if (PropStatic.propHero.heroDic.ContainsKey(taskConfig.Value1))
                    {
                        UI_HeroView.LoadSelf(PropStatic.propHero.heroDic[taskConfig.Value1]).ShowWindow();
                    }
                    else
                    {
                        AG_TcpManager.Singleton.SendGetPlayerAllHero();
                    }
                    break;
                case 23:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
                case 24:
                    Cleanup();
                    // Value1 chooses the destination: 12, 27, 53 and 45 each route somewhere, and
                    // 27 and 53 reuse the gates of types 16 and 11. Any other value only closes
                    // the window.
                    if (taskConfig.Value1 == 12)
                    {
                        UI_ArrairView.LoadSelf().HideWindow();
                    }
                    else if (taskConfig.Value1 == 27)
                    {
                        //拜访
                        if (PropStatic.userInfo.Level >= 3)
                        {
                            UI_VisitView.LoadSelf().ShowWindow();
                        }
                        else
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(724), 1.5f, true);
                        }
                    }
                    else if (taskConfig.Value1 == 53)
                    {
                        //万神殿
                        if (PropStatic.propHero.heroDic.Count >= 15)
                        {
                            UI_YaMenView.LoadSelf().RequestData(0);
                        }
                        else
                        {
                            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(874), 1.5f, true);
                        }
                    }
                    else if (taskConfig.Value1 == 45)
                    { 
                        UI_ChildList.LoadSelf().RequestSend();
                    }
                    break;
                case 25:
                    Cleanup();
                    UI_GirlListView.LoadSelf().ShowWindow();
                    break;
                case 26:
                    Cleanup();
                    UI_ChildList.LoadSelf().RequestSend();
                    break;
                case 27:
                    Cleanup();
                    UI_RankMain.LoadSelf().ShowWindow();
                    break;
                case 28:
                    Cleanup();
                    UI_PalaceMain.LoadSelf().ShowWindow();
                    break;
                case 29:
                    Cleanup();
                    UI_GirlListView.LoadSelf().ShowWindow();
                    break;
                case 30:
                    Cleanup();
                    UI_ChildList.LoadSelf().RequestSend();
                    break;
                case 31:
                    Cleanup();
                    UI_CollegeView.LoadSelf().RequestData();
                    break;
                case 32:
                    Cleanup();
                    UI_MainShop.LoadSelf();
                    break;
                case 33:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
                case 34:
                    Cleanup();
                    UI_GirlListView.LoadSelf().ShowWindow();
                    break;
                case 35:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
                case 36:
                    {
                        Cleanup();
                        // Types 36 to 38 share this gate. Below level 6 a HUD names level 6's
                        // description and the method returns. Otherwise guild info is requested.
                        if (PropStatic.userInfo.Level < 6)
                        {
                            PlayerExpConfig expCfg = TableManager.PlayerExpTable.dic[6];
                            string name = TableManager.LangTable.GetLang(expCfg.PlayerLvDes);
                            string msg = TableManager.LangTable.GetLang(859, name);
                            UI_ProgressHUD.ShowHud(msg, 1.5f, true);
                            return;
                        }
                        AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
                    }
                    break;
                case 37:
                    {
                        Cleanup();
                        if (PropStatic.userInfo.Level < 6)
                        {
                            PlayerExpConfig expCfg = TableManager.PlayerExpTable.dic[6];
                            string name = TableManager.LangTable.GetLang(expCfg.PlayerLvDes);
                            string msg = TableManager.LangTable.GetLang(859, name);
                            UI_ProgressHUD.ShowHud(msg, 1.5f, true);
                            return;
                        }
                        AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
                    }
                    break;
                case 38:
                    {
                        Cleanup();
                        if (PropStatic.userInfo.Level < 6)
                        {
                            PlayerExpConfig expCfg = TableManager.PlayerExpTable.dic[6];
                            string name = TableManager.LangTable.GetLang(expCfg.PlayerLvDes);
                            string msg = TableManager.LangTable.GetLang(859, name);
                            UI_ProgressHUD.ShowHud(msg, 1.5f, true);
                            return;
                        }
                        AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
                    }
                    break;
                case 39:
                    Cleanup();
                    UI_WelfareView.LoadSelf().OnMonthCard();

                    break;
                case 40:
                    Cleanup();
                    UI_WelfareView.LoadSelf().OnYearCard();
                    break;
                case 41:
                    Cleanup();
                    break;
                case 42:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
                case 43:
                    Cleanup();
                    UI_HeroList.LoadSelf().ShowWindow();
                    break;
            }
        }
    }

    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.MainLineFinishReply:
                {
                    // On RetCode 0, the next task ID and value are stored before RefreshUI runs,
                    // so the window shows the new task. An optional hero is added and announced,
                    // and each reward item is added with a prompt.
                    MainLineFinishReply reply = (MainLineFinishReply)eventObj;
                    if (reply.RetCode == 0)
                    {
                        PropStatic.propCollection.mainLineData.MainLineID = reply.NextMainLineID;
                        PropStatic.propCollection.mainLineData.Value = reply.NextValue;
                        if (reply.Hero.HasValue)
                        {
                            HeroInfo info = reply.Hero.Value;
                            HeroData hero = PropStatic.propHero.UpdateOneHero(ref info);
                            UI_HeroGetAlert.LoadSelf().ShowNewHero((int)info.HeroID, -1);
                            AchievementTable.achievementRedNoti.AchievementChanged(4, 1);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(4, true, 1);
                        }
                        for (int i = 0; i < reply.ItemLength; i++)
                        {
                            ItemInfo itemVlaue = reply.Item(i).Value;
                            PropStatic.propItem.AddItemCount(ref itemVlaue);
                            HUDTextManager.Instance.AddSystemPrompt_Item((int)itemVlaue.ItemID, (int)itemVlaue.ItemAmount);
                        }
                        _instance.RefreshUI();
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }
                        // The next task's config must exist in taskDic. Its TaskType and the new
                        // value update the main-task red notification.
                        MainTaskConfig cfg1 = TableManager.MainTaskTable.taskDic[(int)reply.NextMainLineID];

                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(cfg1.TaskType, false, reply.NextValue);
                    }
                    else if (reply.RetCode == 804)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(875), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("MainLineFinishReply Error: " + reply.RetCode);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Clears the old reward cells and rebuilds them from taskConfig. The count follows nonzero
    /// item IDs in order: ItemId2 = 0 gives one cell, ItemId2 set with ItemId3 = 0 gives two, and
    /// both set gives three. ItemId3 is ignored whenever ItemId2 is 0.
    /// </summary>
    public void UpdateItem(int lineId)
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        // lineId only decides whether cells are built. The cells themselves come from taskConfig,
        // which RefreshUI set for the same ID.
        if (TableManager.MainTaskTable.taskDic.ContainsKey(lineId))
        {
            int count = 1;
            if (taskConfig.ItemId2 != 0)
            {
                count = 2;
                if (taskConfig.ItemId3 != 0)
                {
                    count = 3;
                }
            }
            for (int i = 0; i < count; i++)
            {
                AddItemCell(i, taskConfig);
            }
        }

        mGrid.Reposition();
    }
    public void AddItemCell(int index,MainTaskConfig taskConf)
    {
        // Each cell clones the hidden template. ItemObject activates and fills it, and UpdateItem
        // repositions the grid after all cells are added.
        GameObject obj = GameObject.Instantiate(ItemObj);
        obj.transform.SetParent(mGrid.gameObject.transform);
        ItemObject it = new ItemObject();
        it.InitItemObject(obj, index, taskConf);
    }
}
