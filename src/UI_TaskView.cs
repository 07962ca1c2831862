using System;
using System.Collections.Generic;
using AG;
using GameData;
using GameObjectPool;
using GameServer_Hero_Messages;
using GameServer_Player_Messages;
using GameServer_Task_Messages;
using SPELLGame_RU.WorldObj.logic;
using UnityEngine;

/// <summary>
/// Daily task window that shows the task list, the activity bar and five reward chests. The list is
/// rebuilt from PropStatic.propCollection.dailyTaskData.
/// </summary>
public class UI_TaskView : UIWindow
{
    /// <summary>
    /// One chest button; boxIndex is 1-based (1 to 5), matching the order the chests are built in
    /// OnInit.
    /// </summary>
    public class BoxItem
    {
        private UISprite box;
        private UISpriteAnimation lightAnimation;
        private UISprite receive;
        private TweenRotation boxTween;

        private int boxIndex;

        public void InitBoxItem(GameObject boxObj, int index)
        {
            box = UnityUtil.FindChild(boxObj.transform, "box").GetComponent<UISprite>();
            lightAnimation = UnityUtil.FindChild(boxObj.transform, "light").GetComponent<UISpriteAnimation>();
            receive = UnityUtil.FindChild(boxObj.transform, "receive").GetComponent<UISprite>();
            boxTween = UnityUtil.FindChild(boxObj.transform, "box").GetComponent<TweenRotation>();
            boxIndex = index;
        }


        /// <summary>
        /// isReceive is 0 when the chest is locked, 1 when it has been claimed and 2 when it can be
        /// claimed. The shake tween is switched off first so that it only runs in state 2.
        /// </summary>
        public void UpdateBoxItem(int isReceive)
        {
            boxTween.enabled = false;
            if (isReceive == 0)
            {
                box.spriteName = "baoxiang";
                lightAnimation.gameObject.SetActive(false);
                receive.enabled = false;
            }else if (isReceive == 1)
            {
                box.spriteName = "baoxiang_2";
                lightAnimation.gameObject.SetActive(false);
                receive.enabled = true;
            }
            else
            {
                box.spriteName = "baoxiang";
                lightAnimation.gameObject.SetActive(true);
                receive.enabled = false;
                boxTween.enabled = true;
            }


            // Claimable chests send a claim with their 1-based index; every other state opens the
            // preview at boxIndex - 1, because dropList is zero-based.
            AddMouseClickEvent(box.gameObject, (object sender, EventArgs e) =>
            {
                if (isReceive==2)
                {
                    AG_TcpManager.Singleton.SendDailyTaskBonus((uint)boxIndex);
                }
                else
                {
                    UI_RewardPreView.LoadSelf(boxIndex - 1).ShowWindow();
                }
            });
        }

    }


    /// <summary>
    /// One row of the task list. Status 0 means go to the feature, 1 means the task is done and 2
    /// means the reward can be claimed.
    /// </summary>
    public class taskCellItem
    {
        private UISprite activityIcon;
        
        private UILabel TitleLabel;
        private UILabel aimsLab;
        private UILabel rewardLab;
        private UISprite btn;
        private UILabel btnLabel;
        private UISprite complete;


        public void InitTaskCellItem(GameObject obj, AwardInfoData awardData)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            activityIcon = UnityUtil.FindChild(obj.transform, "activityIcon").GetComponent<UISprite>();
            TitleLabel = UnityUtil.FindChild(obj.transform, "TitleLabel").GetComponent<UILabel>();
            aimsLab = UnityUtil.FindChild(obj.transform, "aimsLab").GetComponent<UILabel>();
            rewardLab = UnityUtil.FindChild(obj.transform, "rewardLab").GetComponent<UILabel>();
            btn = UnityUtil.FindChild(obj.transform, "btn").GetComponent<UISprite>();
            btnLabel = UnityUtil.FindChild(obj.transform, "btnLabel").GetComponent<UILabel>();
            complete = UnityUtil.FindChild(obj.transform, "complete").GetComponent<UISprite>();
            // Throws if the task id from the server has no entry in the daily task table.
            DailyTaskConfig taskConfig = TableManager.DailyTaskTable.dailyTaskDic[(int)awardData.ID];

            TitleLabel.text = TableManager.LangTable.GetLang(taskConfig.Explain);
            activityIcon.spriteName = taskConfig.Icon.ToString();

            aimsLab.text = TableManager.LangTable.GetLang(LangKey.UITask_Aims, awardData.Value, taskConfig.NeedNum);
            // RewardType 1 shows activity plus experience; any other type uses the diamond text,
            // but still passes PlayerExp as its value.
            if (taskConfig.RewardType==1)
            {
                rewardLab.text = TableManager.LangTable.GetLang(LangKey.UITask_RewardActiveAndExp, taskConfig.Number,
                    taskConfig.PlayerExp);
            }
            else
            {
                rewardLab.text = TableManager.LangTable.GetLang(LangKey.UITask_RewardActiveAndDiamond, 
                    taskConfig.Number, taskConfig.PlayerExp);
            }


            if (awardData.Status==0)
            {
                btn.gameObject.SetActive(true);
                complete.enabled = false;
                btn.spriteName = "anniu_2";
                btnLabel.text = TableManager.LangTable.GetLang(LangKey.UIMianTask_QianWang);
                AddMouseClickEvent(btn.gameObject, (object sender, EventArgs e) =>
                {
                    // Each branch closes this window before it opens the feature's own screen or
                    // sends its request. Task types without a case do nothing on click.
                    switch (taskConfig.TaskType)
                    {
                        case 5:
                            UI_TaskView.Cleanup();
                            AG_TcpManager.Singleton.SendGetStage();
                            break;
                        case 6:
                            UI_TaskView.Cleanup();

                            UI_ProduceView.LoadSelf().HideWindow();
                            break;
                        case 7:
                            UI_TaskView.Cleanup();

                            UI_ProduceView.LoadSelf().HideWindow();
                            break;
                        case 8:
                            UI_TaskView.Cleanup();

                            UI_ProduceView.LoadSelf().HideWindow();
                            break;
                        case 9:
                            UI_TaskView.Cleanup();

                            UI_ArrairView.LoadSelf().HideWindow();
                            break;
                        case 11:
                            UI_TaskView.Cleanup();

                            // The hero count must be at least 15 before this feature opens;
                            // otherwise a hint is shown.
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
                            UI_TaskView.Cleanup();

                            UI_CollegeView.LoadSelf().RequestData();
                            break;
                        case 13:
                            UI_TaskView.Cleanup();

                            UI_WardView.LoadSelf().ShowWindow();
                            break;
                        case 15:
                            UI_TaskView.Cleanup();

                            UI_GirlListView.LoadSelf().ShowWindow();
                            break;
                        case 16:
                            UI_TaskView.Cleanup();

                            if (PropStatic.userInfo.Level >= 3)
                            {
                                UI_VisitView.LoadSelf().ShowWindow();
                            }
                            else
                            {
                                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(724), 1.5f, true);
                            }
                            break;
                        case 20:
                            UI_TaskView.Cleanup();

                            if (PropStatic.userInfo.Level >= 5)
                            {
                                UI_PartyList.LoadSelf().HideWindow();
                            }
                            else
                            {
                                // The hint names the player rank stored for level 5, which is the
                                // level this check requires.
                                PlayerExpConfig guildLevelConfig = TableManager.PlayerExpTable.dic[5];
                                string guildLvName = TableManager.LangTable.GetLang(guildLevelConfig.PlayerLvDes);
                                string str1 = TableManager.LangTable.GetLang(884, guildLvName);
                                UI_ProgressHUD.ShowHud(str1, 1.5f, true);
                            }
                            break;
                        case 26:
                            UI_TaskView.Cleanup();

                            UI_ChildList.LoadSelf().RequestSend();
                            break;
                        case 27:
                            UI_TaskView.Cleanup();

                            UI_RankMain.LoadSelf().ShowWindow();
                            break;
                        case 28:
                            UI_TaskView.Cleanup();

                            UI_PalaceMain.LoadSelf().ShowWindow();
                            break;
                        case 37:
                            UI_TaskView.Cleanup();

                            if (PropStatic.userInfo.Level < 6)
                            {
                                PlayerExpConfig guildLevelConfig = TableManager.PlayerExpTable.dic[6];
                                string guildLvName = TableManager.LangTable.GetLang(guildLevelConfig.PlayerLvDes);
                                string str1 = TableManager.LangTable.GetLang(859, guildLvName);
                                UI_ProgressHUD.ShowHud(str1, 1.5f, true);

                            }
                            else
                            {
                                AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
                            }

                            break;
                        case 39:
                            UI_TaskView.Cleanup();

                            UI_WelfareView.LoadSelf().OnMonthCard();
                            break;
                        case 40:
                            UI_TaskView.Cleanup();

                            UI_WelfareView.LoadSelf().OnYearCard();
                            break;
                        case 42:
                            UI_TaskView.Cleanup();

                            UI_HeroList.LoadSelf().ShowWindow();
                            break;
                        case 43:
                            UI_TaskView.Cleanup();

                            UI_HeroList.LoadSelf().ShowWindow();
                            break;
                    }
                });
            }else if (awardData.Status == 1)
            {
                btn.gameObject.SetActive(false);
                complete.enabled = true;
            }else 
            {
                btn.gameObject.SetActive(true);
                complete.enabled = false;
                btn.spriteName = "anniu_1";
                btnLabel.text = TableManager.LangTable.GetLang(LangKey.UIAch_LingQu);
                AddMouseClickEvent(btn.gameObject, (object sender, EventArgs e) =>
                {
                    // Only sends the claim. The row is changed later, when UpdateCellIndexPath
                    // calls UpdateTaskFinish.
                    AG_TcpManager.Singleton.SendDailyTaskFinish(awardData.ID);
                });
            }
        }

        /// <summary>
        /// Switches the row to its completed look without rebuilding the list.
        /// </summary>
        public void UpdateTaskFinish(int indexpath)
        {
            UnityEngine.Debug.Log(indexpath);
            btn.gameObject.SetActive(false);
            complete.enabled = true;

        }
    }


    public GetDailyTaskData dailyTaskData = new GetDailyTaskData();

    public List<BoxItem> boxItems = new List<BoxItem>();


    /// <summary>
    /// Task rows keyed by task id, so that a claim reply can update its own row.
    /// </summary>
    public Dictionary<int, taskCellItem> taskCellDic = new Dictionary<int, taskCellItem>();

    private static UI_TaskView _instance = null;

    private UILabel naviLab;
    private UILabel ruleLab;
    private UIScrollView ScrollView;
    private GameObject taskCell;
    private UIGrid mGrid;
    private UILabel activityLab;
    private UISlider actovitySlider;

    private GameObject boxObj;
    private GameObject boxObj1;
    private GameObject boxObj2;
    private GameObject boxObj3;
    private GameObject boxObj4;

    private BoxItem boxItem;
    private BoxItem boxItem1;
    private BoxItem boxItem2;
    private BoxItem boxItem3;
    private BoxItem boxItem4;

    public UI_TaskView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy();
            _instance = null;
        }
    }


    public static UI_TaskView GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_TaskView LoadSelf()
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_TaskView>(
                "Prefabs/UI/TaskReward/UI_TaskView.prefab", 
                needManage: false);
        }

        // Always asks the server for fresh data, even when the window is reused. The list is
        // rebuilt when that data arrives.
        _instance.RequestData();

        return _instance;
    }

    public override void OnInit()
    {
        // Cleared first so the five chests are not added twice if the window is initialised again.
        boxItems.Clear();
        naviLab = this.FindChildComponent<UILabel>("naviLab");

        ruleLab = this.FindChildComponent<UILabel>("ruleLab");
        ScrollView = this.FindChildComponent<UIScrollView>("ScrollView");
        taskCell = this.FindChild("taskCell");
        taskCell.SetActive(false);
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
        activityLab = this.FindChildComponent<UILabel>("activityLab");
        actovitySlider = this.FindChildComponent<UISlider>("actovitySlider");

        boxObj = this.FindChild("boxObj");
        boxObj1 = this.FindChild("boxObj1");
        boxObj2 = this.FindChild("boxObj2");
        boxObj3 = this.FindChild("boxObj3");
        boxObj4 = this.FindChild("boxObj4");


        // The numbers passed here are 1-based chest indices, used both in claim requests and,
        // minus one, as indices into dropList.
        boxItem = new BoxItem();
        boxItem.InitBoxItem(boxObj, 1);

        boxItem1 = new BoxItem();
        boxItem1.InitBoxItem(boxObj1, 2);

        boxItem2 = new BoxItem();
        boxItem2.InitBoxItem(boxObj2, 3);

        boxItem3 = new BoxItem();
        boxItem3.InitBoxItem(boxObj3, 4);
        boxItem4 = new BoxItem();
        boxItem4.InitBoxItem(boxObj4, 5);

        boxItems.Add(boxItem);
        boxItems.Add(boxItem1);
        boxItems.Add(boxItem2);
        boxItems.Add(boxItem3);
        boxItems.Add(boxItem4);

        RefreshUI();

        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
    }

    public void RequestData()
    {
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UITask_DailyTask);
        AG_TcpManager.Singleton.SendGetDailyTask();
    }

    public void RefreshUI()
    {
        dailyTaskData = PropStatic.propCollection.dailyTaskData;
        // A full bar stands for 140 points; for example, 70 points fills it halfway.
        actovitySlider.value = dailyTaskData.Point/140f;
        activityLab.text = TableManager.LangTable.GetLang(688, dailyTaskData.Point);

        // Assumes dropList and Bonus each hold at least one entry per chest, and in the same
        // order.
        for (int i = 0; i < boxItems.Count; i++)
        {
            DailyTaskDropConfig taskDropConfig = TableManager.DailyTaskDropTable.dropList[i];
            ushort tempData = dailyTaskData.Bonus[i];
            BoxItem boxItem = boxItems[i];
            // A Bonus of 0 means the chest is unclaimed. Once the points reach the chest's
            // Integral it is shown as claimable (state 2).
            if (tempData == 0)
            {
                if (dailyTaskData.Point < taskDropConfig.Integral)
                {
                    boxItem.UpdateBoxItem(tempData);
                }
                else
                {
                    boxItem.UpdateBoxItem(2);
                }

            }
            else
            {
                boxItem.UpdateBoxItem(tempData);
            }

        }
    }


    public override void AttachEvent()
    {
        AddChildMouseClickEvent("backBtn", OnBackBtn);
    }


    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }


    public void CreatTableView()
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        taskCellDic.Clear();
        List<AwardInfoData> tempListData = new List<AwardInfoData>();
        // The lists hold status 0 (go), 1 (done) and 2 (claimable) tasks, in that order. Any other
        // status is left out of the list.
        List<AwardInfoData> daiqu = new List<AwardInfoData>();
        List<AwardInfoData> yiqu = new List<AwardInfoData>();
        List<AwardInfoData> yiwan = new List<AwardInfoData>();

        for (int i = 0; i < dailyTaskData.Task.Count; i++)
        {
            if (dailyTaskData.Task[i].Status == 0)
            {
                daiqu.Add(dailyTaskData.Task[i]);
            }
            if (dailyTaskData.Task[i].Status == 1)
            {
                yiqu.Add(dailyTaskData.Task[i]);

            }
            if (dailyTaskData.Task[i].Status == 2)
            {
                yiwan.Add(dailyTaskData.Task[i]);
            }
        }

        // Claimable tasks come first, then tasks still in progress, then finished ones.
        tempListData.AddRange(yiwan);
        tempListData.AddRange(daiqu);
        tempListData.AddRange(yiqu);

        for (int i = 0; i < tempListData.Count; i++)
        {
            AddCell(tempListData[i]);
        }

        mGrid.Reposition();
        // Called after Reposition, so the scroll view fits the final layout and starts back at the
        // top.
        ScrollView.ResetPosition();
    }

    public void AddCell(AwardInfoData awardData)
    {
        GameObject item = UnityEngine.Object.Instantiate<GameObject>(taskCell);
        item.transform.SetParent(mGrid.gameObject.transform);
        taskCellItem itemobj = new taskCellItem();
        itemobj.InitTaskCellItem(item, awardData);
        // The indexer overwrites any earlier row with the same id, so a duplicate id keeps only
        // the last row.
        taskCellDic[(int)awardData.ID] = itemobj;
    }

    /// <summary>
    /// indexPath is a task id, not a row position. It must exist in both the task table and
    /// taskCellDic, or the lookup throws.
    /// </summary>
    public void UpdateCellIndexPath(int indexPath, ref ItemInfo itemData)
    {
        // Refreshes the chests and the activity bar first, because the claim changes the activity
        // points.
        RefreshUI();
        DailyTaskConfig taskConfig = TableManager.DailyTaskTable.dailyTaskDic[indexPath];
        string str1 = TableManager.LangTable.GetLang(LangKey.UITask_ActiveAndExp, taskConfig.Number);
        ItemConfig itemConfig = TableManager.ItemTable.ItemDic[(int)itemData.ItemID];


        // Builds the prompt as the activity text, a comma, then the item name, a plus sign and the
        // amount.
        string str2 = string.Format("{0},{1}+{2}", str1, TableManager.LangTable.GetLang(itemConfig.Name),
            itemData.ItemAmount);

        HUDTextManager.Instance.AddSystemPrompt_Str(str2);
        taskCellItem boxItem = taskCellDic[indexPath];
        boxItem.UpdateTaskFinish(indexPath);
    }
}
