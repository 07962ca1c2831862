using UnityEngine;
using package;
using System.Collections.Generic;
using System;

/// <summary>
/// Recharge reward window with up to three tabs. Each tab is picked by the activity's ActivityUi
/// style and filled from one server info reply. The window stays hidden until the first usable
/// reply arrives.
/// </summary>
public class UI_ChargeReward : UIWindow {
    private static UI_ChargeReward _instance = null;

    /// <summary>
    /// Holds the widgets of one tab together with its config. The constructor needs the config's
    /// description text to hold at least two non-empty parts separated by '|'. The first part goes
    /// to topString, the second to oneLineString.
    /// </summary>
    public class ViewObject {
        public ActivityConfig cfg;
        public GameObject viewObj;
        public UILabel tabLable;
        public UIScrollView scroll;
        public UIGrid grid;
        public GameObject oneLine;
        public string topString;
        public string oneLineString;
        public ViewObject(ActivityConfig cfg, GameObject viewObj, UILabel tabLable,
                            UIScrollView scroll, UIGrid grid, GameObject oneLine) {
            this.cfg = cfg;
            this.viewObj = viewObj;
            this.tabLable = tabLable;
            this.scroll = scroll;
            this.grid = grid;
            this.oneLine = oneLine;

            // RemoveEmptyEntries drops empty parts. "a||b" gives two entries, and text with no '|'
            // gives one, which makes p[1] throw.
            string[] p = TableManager.LangTable.GetLang(cfg.Describe).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            this.topString = p[0];
            this.oneLineString = p[1];
        }
    }

    /// <summary>
    /// What a reward row's button does: open the recharge window, claim the reward, or show it as
    /// already claimed.
    /// </summary>
    public enum ButtonState {
        None,
        Add_Click_Recharge, // 前往充值
        Add_Click_Recv, // 领取完成
        Show_Recved, // 已领取
    };
    
    UIToggle reward1Tab;
    UIToggle reward2Tab;
    UIToggle reward3Tab;
    UILabel topLab1;
    UILabel topLab2;
    UILabel topLab3;


    UIScrollView scroll1;
    UIGrid grid1;

    UIScrollView scroll2;
    UIGrid grid2;

    UIScrollView scroll3;
    UIGrid grid3;

    GameObject today1;
    GameObject today2;
    GameObject today3;

    UIGrid toptopBtnGrid;
    GameObject topBtn1;
    GameObject topBtn2;
    GameObject topBtn3;

    UILabel tabLable1;
    UILabel tabLable2;
    UILabel tabLable3;

    GameObject view1;
    GameObject view2;
    GameObject view3;

    List<ActivityConfig> activityConfigs = new List<ActivityConfig>();

    int replyCount = 0;
    bool show = false;
    Dictionary<int, ActivityConfig> serverReplyConfigDic = new Dictionary<int, ActivityConfig>();
    // rewardLines[activityID][TaskID] = rewardLineObj
    Dictionary<int, Dictionary<int, GameObject>> rewardLines = new Dictionary<int, Dictionary<int, GameObject>>();
    public UI_ChargeReward() {
        WindowLayer = UIManager.LayerID.main; 
    }

    // 清理
    public static void Cleanup() {
        if (_instance != null) {
            _instance.Destroy();
            _instance = null;
        }
    }
    public static UI_ChargeReward GetInstance() {
        return _instance;
    }
    /// <summary>
    /// On the first call it builds the window, stores the configs, hides the window and sends one
    /// info request per config. Later calls ignore cfgs and return the existing window.
    /// </summary>
    public static UI_ChargeReward LoadSelf(List<ActivityConfig> cfgs) {
        if (_instance == null) {
            _instance = UIManager.Singleton.LoadUI<UI_ChargeReward>("Prefabs/UI/Activity/UI_ChargeReward.prefab", true, false);
            _instance.activityConfigs = cfgs;
            _instance.HideWindow();
            _instance.RequestServer(cfgs);
        }
        return _instance;
    }

    public override void OnInit() {
        base.OnInit();

        reward1Tab = FindChildComponent<UIToggle>("toggle_1");
        reward2Tab = FindChildComponent<UIToggle>("toggle_2");
        reward3Tab = FindChildComponent<UIToggle>("toggle_3");
        EventDelegate.Add(reward1Tab.onChange, OnSelect);
        EventDelegate.Add(reward2Tab.onChange, OnSelect);
        EventDelegate.Add(reward3Tab.onChange, OnSelect);

        topLab1 = FindChildComponent<UILabel>("top_label_1");
        topLab2 = FindChildComponent<UILabel>("top_label_2");
        topLab3 = FindChildComponent<UILabel>("top_label_3");


        scroll1 = FindChildComponent<UIScrollView>("scrollview_1");
        scroll2 = FindChildComponent<UIScrollView>("scrollview_2");
        scroll3 = FindChildComponent<UIScrollView>("scrollview_3");

        // Each grid is looked up under its own scroll view, because all three share the child name
        // "grid_1".
        grid1 = FindChildComponent<UIGrid>("grid_1", scroll1.gameObject);
        grid2 = FindChildComponent<UIGrid>("grid_1", scroll2.gameObject);
        grid3 = FindChildComponent<UIGrid>("grid_1", scroll3.gameObject);


        // The today objects are row templates, so they are hidden at start and cloned for each
        // task.
        today1 = FindChild("today_1");
        today1.SetActive(false);
        today2 = FindChild("today_2");
        today2.SetActive(false);
        today3 = FindChild("today_3");
        today3.SetActive(false);

        toptopBtnGrid = FindChildComponent<UIGrid>("BtnsObj");
        topBtn1 = FindChild("toggle_1");
        topBtn2 = FindChild("toggle_2");
        topBtn3 = FindChild("toggle_3");
        // Tab buttons stay hidden until a reply fills their tab, so only tabs with data appear.
        topBtn1.SetActive(false);
        topBtn2.SetActive(false);
        topBtn3.SetActive(false);

        tabLable1 = FindChildComponent<UILabel>("t1_lable");
        tabLable2 = FindChildComponent<UILabel>("t2_lable");
        tabLable3 = FindChildComponent<UILabel>("t3_lable");

        view1 = FindChild("view1");
        view2 = FindChild("view2");
        view3 = FindChild("view3");
        
        // Resets the show flag so the first reply can open the window.
        replyCount = 0;
        show = false;
    }

    /// <summary>
    /// Loops over the count of the activityConfigs field but reads from the list passed in. Every
    /// current caller passes the field itself.
    /// </summary>
    void RequestServer(List<ActivityConfig> activictyConfigs) {
        for (int i = 0; i < activityConfigs.Count; ++i) {
            ActivityConfig cfg = activictyConfigs[i];
            Debug.Log("request SendActivityTaskGetInfo id = " + (UInt32)cfg.ID);
            AG_TcpManager.Singleton.SendActivityTaskGetInfo((UInt32)cfg.ID);
        }
    }

    /// <summary>
    /// NGUI raises onChange both for the toggle being turned off and for the one turned on. Only
    /// the one turned on switches the views.
    /// </summary>
    void OnSelect() {
        if (UIToggle.current.value) {
            if (UIToggle.current == reward1Tab) {
                view1.SetActive(true);
                view2.SetActive(false);
                view3.SetActive(false);
                // The grid and scroll are reset on selection because a view that was inactive may
                // not have laid out its rows.
                grid1.Reposition();
                scroll1.ResetPosition();
            } else if (UIToggle.current == reward2Tab) {
                view1.SetActive(false);
                view2.SetActive(true);
                view3.SetActive(false);
                grid2.Reposition();
                scroll2.ResetPosition();
            } else if (UIToggle.current == reward3Tab) {
                view1.SetActive(false);
                view2.SetActive(false);
                view3.SetActive(true);
                grid3.Reposition();
                scroll3.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Rebuilds the tab that matches the config's ActivityUi style and shows its tab button. Any
    /// other style changes nothing except the button grid layout.
    /// </summary>
    public void RefreshUI(ActivityConfig cfg, ref GameServer_Player_Messages.ActivityTaskGetInfoReply reply) {
        if (cfg.ActivityUi == "STYLE_1") {
            NGUITools.DestroyChildren(grid1.gameObject.transform);
            ActivityRewardView(cfg, view1, tabLable1, scroll1, grid1, today1, ref reply);
            topBtn1.SetActive(true);
        } else if (cfg.ActivityUi == "STYLE_2") {
            NGUITools.DestroyChildren(grid2.gameObject.transform);
            ActivityRewardView(cfg, view2, tabLable2, scroll2, grid2, today2, ref reply);
            topBtn2.SetActive(true);
        } else if (cfg.ActivityUi == "STYLE_3") {
            NGUITools.DestroyChildren(grid3.gameObject.transform);
            ActivityRewardView(cfg, view3, tabLable3, scroll3, grid3, today3, ref reply);
            topBtn3.SetActive(true);
        }
        // Repositions the buttons so that only the tabs shown so far are packed together.
        toptopBtnGrid.Reposition();
    }

    /// <summary>
    /// Dictionary.Add throws if the same task id appears twice for one activity.
    /// </summary>
    void AddRewardLine(GameObject rewardLineGo, int activityID, int taskID) {
        Dictionary<int, GameObject> dic = null;
        if (!rewardLines.TryGetValue(activityID, out dic)) {
            dic = new Dictionary<int, GameObject>();
            rewardLines.Add(activityID, dic);
        }
        dic.Add(taskID, rewardLineGo);
    }
    void ClearRewardLine(int activityID) {
        Dictionary<int, GameObject> dic = null;
        if (rewardLines.TryGetValue(activityID, out dic)) {
            foreach(var v in dic.Values) {
                UnityEngine.Object.Destroy(v);
            }
            rewardLines.Remove(activityID);
        }
    }
    void ClearAllRewardLine() {
        foreach(var v0 in this.rewardLines) {
            foreach (var v1 in v0.Value) {
                UnityEngine.Object.Destroy(v1.Value);
            }
            v0.Value.Clear();
        }
        this.rewardLines.Clear();
    }

    /// <summary>
    /// Fills one tab from the first task in the reply. Callers make sure the reply holds at least
    /// one task.
    /// </summary>
    void ActivityRewardView(ActivityConfig activityConfig, GameObject viewObj, UILabel tabLable, UIScrollView scroll,
            UIGrid grid, GameObject tmp, ref GameServer_Player_Messages.ActivityTaskGetInfoReply reply) {
        GameServer_Player_Messages.ActivityTaskInfo replyTask = reply.Task(0).Value; 
        string taskString = null;
        Debug.Log("activeID=" + activityConfig.ID + " replyTask.FinishedLength "
                + replyTask.FinishedLength + "reply.ActivityID=" + reply.ActivityID);
        tabLable.text = TableManager.LangTable.ColorLang(activityConfig.Note, LangTable.TextBai);
        string t = TableManager.LangTable.ColorLang(activityConfig.Describe, LangTable.TextGold);
        FindChildComponent<UILabel>("desc", viewObj).text = t;

        UILabel timeShow = FindChildComponent<UILabel>("duration", viewObj);
        string str = PropStatic.GetTimeDayStr(reply.OpenTime) ;
        str = str + "--" + PropStatic.GetTimeDayStr(reply.CloseTime);
        str = TableManager.LangTable.GetLang(578, str);
        timeShow.text = LangTable.TextBai + str + LangTable.E;

        UILabel topCtLabel = FindChildComponent<UILabel>("downcount_value", viewObj);
        UILabel topHeadLabel = FindChildComponent<UILabel>("downcount_head", viewObj);
        topHeadLabel.text = TableManager.LangTable.ColorLang(907, LangTable.TextBai, " ");
        AddDownCountLab(topCtLabel, reply.CloseTime, TableManager.LangTable.ColorLang(924, LangTable.Red));

        // Only activity types 3 and 4 set taskString. Any other type leaves it null, and the Split
        // call below then throws.
        if (activityConfig.ActivityType == 3) {
            ActivityRechargeQuotaConfig cfg = TableManager.ActivityRechargeQuotaTable.GetConfig(activityConfig.ExcelId);
            taskString = cfg.TaskId;
        } else if (activityConfig.ActivityType == 4) {
            ActivityRechargeDayConfig cfg2 = TableManager.ActivityRechargeDayTable.GetConfig(activityConfig.ExcelId);
            taskString = cfg2.TaskId;
        }

        // Drops this activity's old rows before rebuilding, so the row lookup never points at
        // destroyed objects.
        ClearRewardLine(activityConfig.ID);
        string[] task = taskString.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < task.Length; ++j) {
            GameObject activityRewardLineGo = InstantiateSeed(tmp, grid.transform, false);
            UISprite bg = FindChildComponent<UISprite>("bg", activityRewardLineGo);
            UILabel btnLable = FindChildComponent<UILabel>("btnlable", activityRewardLineGo);
            btnLable.text = TableManager.LangTable.ColorLang(900, LangTable.BtnHei);
            // Task ids come from the '|' list in the type config and must be keys of activityDic,
            // or the lookup throws.
            int taskID = Convert.ToInt32(task[j]);
            ActivityTaskConfig a = TableManager.ActivityTaskTable.activityDic[taskID];
            GameObject itemGo = FindChild("grid", activityRewardLineGo);
            UILabel titieLable = FindChildComponent<UILabel>("r_label_2", activityRewardLineGo);

            AddRewardLine(activityRewardLineGo, activityConfig.ID, taskID);

            // rate
            double rate = 0;
            ButtonState buttonState = ButtonState.None;
            // No progress and no claimed tasks: every row offers recharge.
            if (replyTask.FinishedLength <= 0 && replyTask.Value == 0) {
                buttonState = ButtonState.Add_Click_Recharge;
                rate = 0;
            } else {
                // The same reply value is compared with each task's threshold. For example, value
                // 300 with TaskValue1 500 gives a rate of 0.6, so the row offers recharge. With
                // TaskValue1 200 the rate is 1.5, so the row can be claimed.
                rate = ((double)replyTask.Value) / ((double)a.TaskValue1);
                for (int k = 0; k < replyTask.FinishedLength; ++k) {
                    // Claimed task ids come as UInt16 values. The task id is cast down before
                    // comparing.
                    if (replyTask.Finished(k) == (UInt16)taskID) {
                        buttonState = ButtonState.Show_Recved;
                        break;
                    }
                }
            }

            // Rows not yet claimed are sorted by rate: 1 or more can be claimed, less than 1 goes
            // to recharge.
            if (buttonState != ButtonState.Add_Click_Recv && buttonState != ButtonState.Show_Recved) {
                if (rate >= 1) {
                    buttonState = ButtonState.Add_Click_Recv;
                } else {
                    buttonState = ButtonState.Add_Click_Recharge;
                }
            }
            if (buttonState == ButtonState.Add_Click_Recv) {
                AddMouseClickEvent(FindChild("btn", activityRewardLineGo), delegate(object o, EventArgs e) {
                    // The claim is sent once and the button is swapped for the complete mark at
                    // once. The finish reply sets the same state again.
                    int activeID = activityConfig.ID; UInt16 activityType = replyTask.Type;
                    Debug.Log("click activeID=" + activeID + " activeType=" + activityType + " taskid=" + taskID);
                    AG_TcpManager.Singleton.SendActivityTaskFinish((UInt32)activeID, (UInt16)activityType, (UInt16)taskID);

            GameObject completeGo = FindChild("complete", activityRewardLineGo);
                    completeGo.SetActive(true);
                    FindChild("btn", activityRewardLineGo).SetActive(false);
                });
                bg.spriteName = "anniu_1";
            } else if (buttonState == ButtonState.Add_Click_Recharge) {
                btnLable.text = TableManager.LangTable.ColorLang(931, LangTable.BtnHei);
                AddMouseClickEvent(FindChild("btn", activityRewardLineGo), delegate(object o, EventArgs e) {
                    UI_Charge.LoadSelf();
                });
                bg.spriteName = "anniu_2";
            } else if (buttonState == ButtonState.Show_Recved) {
                GameObject completeGo = FindChild("complete", activityRewardLineGo);
                completeGo.SetActive(true);
                FindChild("btn", activityRewardLineGo).SetActive(false);
            }

            string titieString = TableManager.LangTable.ColorLang(a.TaskTypeName, LangTable.C_FEF3BBFF);
            titieLable.text = titieString;

            UILabel sLabel = FindChildComponent<UILabel>("s_lable_2", activityRewardLineGo);
            // Some row styles have no progress label. The slider is only set when the label
            // exists.
            if (sLabel != null) {
                sLabel.text = replyTask.Value.ToString() + "/" + a.TaskValue1.ToString();
                UISlider slider = FindChildComponent<UISlider>("Slider", activityRewardLineGo);
                slider.value = (float)rate;
            }

            UILabel i18nLabel1 = FindChildComponent<UILabel>("t2_label_1", activityRewardLineGo);
            if (i18nLabel1 != null) {
                i18nLabel1.text = TableManager.LangTable.ColorLang(909, LangTable.TextBai);
            }
            UILabel i18nLabel3 = FindChildComponent<UILabel>("t2_label_3", activityRewardLineGo);
            if (i18nLabel3 != null) {
                string str3 = replyTask.Value.ToString() + "/" + a.TaskValue1.ToString();
                if (buttonState == ButtonState.Add_Click_Recv || buttonState == ButtonState.Show_Recved) {
                    str3 = NGUI_FormatColorString(LangTable.Green, str3);
                } else {
                    str3 = NGUI_FormatColorString(LangTable.C_E30715FF, str3);
                }
                i18nLabel3.text = NGUI_FormatColorString(LangTable.C_E30715FF, str3);
            }
            UILabel i18nLabel2 = FindChildComponent<UILabel>("t2_label_2", activityRewardLineGo);
            if (i18nLabel2 != null) {
                i18nLabel2.text = TableManager.LangTable.ColorLang(910, LangTable.TextBai);
            }
            List<Task_Reward> trs = a.GetRewardList();
            for (int m = 0; m < trs.Count; ++m) {
                Task_Reward tr = trs[m];
                if (m == 0) {
                    // Only the first reward may be non-clickable, and only in style 2. When the
                    // row has its own quantity label, the item's quality, count and drag
                    // background are hidden.
                    UI_Item item1 = UI_Item.LoadClick((int)tr.TaskRewardID, (int)tr.TaskRewardNum, itemGo, 
                        activityConfig.ActivityUi == "STYLE_2" ? false : true);
                    UILabel i18nLabel4 = FindChildComponent<UILabel>("t2_label_4", activityRewardLineGo);
                    if (i18nLabel4 != null) {
                        i18nLabel4.text = "X" + a.TaskReward1Num;
                        item1.HideQuality();
                        item1.HideGoodNum();
                        item1.HideDragGoodBackground();
                    }
                } else {
                    UI_Item.LoadClick((int)tr.TaskRewardID, (int)tr.TaskRewardNum, itemGo, true);
                }
            }
        }
        // Layout runs once after all rows are built, then the scroll goes back to the top and
        // stays inside its bounds.
        grid.Reposition();
        scroll.ResetPosition();
        scroll.RestrictWithinBounds(true);        
    }

    public override void AttachEvent() {
        base.AttachEvent();
        this.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
        this.AddChildMouseClickEvent("redcross", OnCloseBtn);
    }

    private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj) {
        switch (eventType) {
            case NetworkConfig.ActivityTaskGetInfoReply:
                OnActivityTaskGetInfoReply(eventObj);
                break;
            case NetworkConfig.ActivityTaskFinishReply:
                OnActivityTaskFinishReply(eventObj);
                break;
            case NetworkConfig.NotifyRecharge:
                OnNotifyRecharge();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Replies for activities this window did not request are ignored, since other windows may send
    /// the same requests.
    /// </summary>
    bool ReplyInRequest(int ActivityID) {
        for (int i = 0; i < activityConfigs.Count; ++i) {
            if (ActivityID == activityConfigs[i].ID) {
                return true;
            }
        }
        return false;
    }
    

    void OnActivityTaskGetInfoReply(System.Object eventObj) {
        GameServer_Player_Messages.ActivityTaskGetInfoReply reply = (GameServer_Player_Messages.ActivityTaskGetInfoReply)eventObj;
        if (reply.RetCode == 0u) {
            int ActivityID = (int)reply.ActivityID;
            if (!ReplyInRequest(ActivityID)) {
                return;
            }
            int taskLen = reply.TaskLength;
            // Replies with no task are skipped, because ActivityRewardView reads task 0.
            if (taskLen < 1) {
                Debug.Log("ActivityTaskGetInfoReply id= " + ActivityID + " len < 1");
                return;
            }
            Debug.Log("ActivityTaskGetInfoReply id= " + ActivityID);

            ActivityConfig cfg = TableManager.ActivityTable.dic[ActivityID];
            _instance.RefreshUI(cfg, ref reply);
            ShowWindow();
        } else {
            Debug.LogErrorFormat("ActivityTaskGetInfoReply Error: 0x{0:X}", reply.RetCode);
        }
    }

    void AddServerReplyConfig(ref GameServer_Player_Messages.ActivityTaskGetInfoReply reply) {
        ActivityConfig cfg = TableManager.ActivityTable.dic[(int)reply.ActivityID];
        serverReplyConfigDic[(int)reply.ActivityID] = cfg;

        if (serverReplyConfigDic.Count == activityConfigs.Count) {
            activityConfigs.Sort(delegate(ActivityConfig A, ActivityConfig B) {
                return A.ID.CompareTo(B.ID);
            });
        }
    }

    Dictionary<int, ViewObject> viewObjectDic = new Dictionary<int, ViewObject>();

    void InitViewObjectDic() {
        for (int i = 0; i < activityConfigs.Count; ++i) {
        }
    }

    void OnActivityTaskFinishReply(System.Object eventObj) {
        GameServer_Player_Messages.ActivityTaskFinishReply reply = (GameServer_Player_Messages.ActivityTaskFinishReply)eventObj;
        if (reply.RetCode == 0u) {
            Dictionary<int, GameObject> dic = null;
            if (rewardLines.TryGetValue((int)reply.ActivityID, out dic)) {
                GameObject go = null;
                if (dic.TryGetValue((int)reply.TaskID, out go)) {
                    FindChild("btn", go).SetActive(false);
                    FindChild("complete", go).SetActive(true);
                }
            }
            // After a successful claim the activity list is requested again.
            AG_TcpManager.Singleton.SendActivityGetList();
        } else {
            Debug.Log("ActivityTaskFinishReply Error: " + reply.RetCode);
        }
    }
    /// <summary>
    /// A recharge changes progress, so the list and every tab's info are requested again.
    /// </summary>
    void OnNotifyRecharge() {
        AG_TcpManager.Singleton.SendActivityGetList();
        RequestServer(this.activityConfigs);
    }
    
    public void OnCloseBtn(object sender, EventArgs e) {
        Cleanup();
    }
    /// <summary>
    /// The show flag makes every reply after the first one a no-op here.
    /// </summary>
    public override void ShowWindow() {
        if (!show) {
            base.ShowWindow();
            show = true;
        }
    }
    public override void OnDestroy() {
        // Destroys the tracked row objects before the window goes, and resets the static handle.
        ClearAllRewardLine();
        show = false;
        _instance = null;
        base.OnDestroy();
    }
}
