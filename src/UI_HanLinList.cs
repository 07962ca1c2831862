/*
 * Lists teams from a server reply and lets the user open a team or join the queue for one.
 * RequestData hides the window and sends the list request. The reply arrives in
 * OnNetPropertyChanged, which on success stores it, shows the window and builds one row per team;
 * on error it restores the main background music and closes. OnUpdate refreshes every row's time
 * label each frame. Rows keep only their index and read team data back through the static
 * _instance's stored reply, so they rely on that reply being stored before they are built.
 * Dragging the background or any row moves textureObj vertically, limited to between 0 and
 * BgTexture1.height.
 */
using GameServer_Player_Messages;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class UI_HanLinList : UIWindow
{
    /// <summary>
    /// Single live window; Cleanup and OnDestroy both clear it, and the rows read their data
    /// through it.
    /// </summary>
    private static UI_HanLinList _instance;
    /// <summary>
    /// Holds the last reply with RetCode 0; CreatTableView and each TaskCellItem index into its
    /// Teams list.
    /// </summary>
    SocietyGetListReply SocietyListRe = default(SocietyGetListReply);

    UILabel naviLab;
    UILabel ruleLab;
    GameObject sendItemObj;
    UIGrid mGrid;
    UILabel creatLab;
    UILabel addLab;
    List<TaskCellItem> taskItems = new List<TaskCellItem>();

    GameObject textureObj;
    UITexture BgTexture;
    UITexture BgTexture1;
    public UI_HanLinList()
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

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_HanLinList GetInstance()
    {
        return _instance;
    }

    public static UI_HanLinList LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HanLinList>("Prefabs/UI/NeiGeHanLin/UI_HanLinList.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        naviLab = FindChildComponent<UILabel>("naviLab");
        ruleLab = FindChildComponent<UILabel>("ruleLab");

        mGrid = FindChildComponent<UIGrid>("mGrid");

        creatLab = FindChildComponent<UILabel>("creatLab");
        addLab = FindChildComponent<UILabel>("addLab");

        sendItemObj = FindChild("sendItemObj");
        sendItemObj.SetActive(false);

        textureObj = FindChild("textureObj");
        BgTexture = FindChildComponent<UITexture>("BgTexture");
        BgTexture1 = FindChildComponent<UITexture>("BgTexture1");
        // This height is also the upper limit of the vertical drag range in OnChangJing.
        BgTexture1.height = 500;

        BgTexture1.gameObject.transform.localPosition = new Vector3(0, -818, 0);

        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
    }
    public override void OnShowWindow()
    {
        SoundManage.Instance.PlayBGSound("Audio/hanlin.mp3");
        base.OnShowWindow();
    }

    /// <summary>
    /// The window stays hidden until a successful reply calls ShowWindow.
    /// </summary>
    public void RequestData()
    {
        HideWindow();
        AG_TcpManager.Singleton.SendSocietyGetList();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();      
        // Refreshes every row's countdown text each frame.
        UpDateTaskTableView();
    }

    public void RefreshUI()
    {
        naviLab.text = TableManager.LangTable.GetLang(625);
        creatLab.text = TableManager.LangTable.GetLang(626);
        addLab.text = TableManager.LangTable.GetLang(627);

        CreatTableView();
    }

    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);
        AddChildMouseClickEvent("university", OnUniversityBtn);
        AddChildMouseClickEvent("creatBtn", OnCreatBtn);
        AddChildMouseClickEvent("addBtn", OnAddBtn);
        AddChildMouseDragEvent("BgTexture", OnChangJing);
        AddChildMouseDragEvent("BgTexture1", OnChangJing);
    }

    /// <summary>
    /// Adds the drag's vertical delta to textureObj's y position and limits the result to the range
    /// 0..BgTexture1.height. For example, y 480 with delta 40 gives 520, which is limited to 500; y
    /// 10 with delta -30 gives -20, which is limited to 0.
    /// </summary>
    public void OnChangJing(object sender, System.EventArgs e, Vector2 delta)
    {
        Vector3 localPos = textureObj.gameObject.transform.localPosition;
        float  Posy = localPos.y + delta.y;
        if (Posy <0)
        {
            Posy = 0;
        }
        if (Posy > BgTexture1.height)
        {
            Posy = BgTexture1.height;
        }
        textureObj.transform.localPosition = new Vector3(localPos.x, Posy, localPos.z);
    }

    #region ==网络处理

    /// <summary>
    /// Only the team-list reply is handled, and other event types are ignored. A RetCode of 0
    /// stores the reply and rebuilds the list; any other code logs the error and closes the window.
    /// </summary>
    void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.SocietyGetListReply:
                UICWaiting.HideWaiting();
                SocietyGetListReply getListMess = (SocietyGetListReply)eventObj;
                if (getListMess.RetCode == 0)
                {
                    SocietyListRe = getListMess;
                    ShowWindow();
                    RefreshUI();
                }
                else
                {
                    Debug.LogError("SocietyGetListReply Error: " + getListMess.RetCode);
                    UIMain.GetInstance().PlayMainBgSound();
                    Cleanup();
                }
                break;
        }
    }

    #endregion

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        UIMain.GetInstance().PlayMainBgSound();
        Cleanup();

    }
    public void OnRuleBtn(object sender, System.EventArgs e)
    {
        UI_Rule.LoadSelf(2).ShowWindow();

    }
    public void OnUniversityBtn(object sender, System.EventArgs e)
    {
        UI_HLBookList.LoadSelf().RequestBook();

    }
    public void OnCreatBtn(object sender, System.EventArgs e)
    {
        UI_HLCreatTeamAlert.LoadSelf().ShowWindow();

    }
    public void OnAddBtn(object sender, System.EventArgs e)
    {
        UI_HLJoinTeamAlert.LoadSelf().ShowWindow();
    }
    /// <summary>
    /// Removes old rows before rebuilding, so each successful reply replaces the list instead of
    /// extending it.
    /// </summary>
    public void CreatTableView()
    {
        mGrid.transform.DestroyChildren();
        taskItems.Clear();
        for (int i = 0; i < SocietyListRe.TeamsLength; i++)
        {
            AddCell(i);
        }
        mGrid.Reposition();
    }

    /// <summary>
    /// Each row is a clone of the hidden template. It also gets the drag handler, so dragging a row
    /// moves the background in the same way as dragging the background itself.
    /// </summary>
    public void AddCell(int index)
    {
        GameObject citeObj = Object.Instantiate(sendItemObj) as GameObject;
        citeObj.transform.SetParent(mGrid.gameObject.transform);
        TaskCellItem citeItem = new TaskCellItem();
        citeItem.InitTaskCellItem(citeObj, index);
        AddMouseDragEvent(citeObj, OnChangJing);
        taskItems.Add(citeItem);
    }

    public void UpDateTaskTableView()
    {
        foreach (TaskCellItem item in taskItems)
        {
            item.UpdateCellUI();
        }
    }

    /// <summary>
    /// One team row. It stores only its index and reads the team's data from the window's stored
    /// reply, both when it is built and on every refresh.
    /// </summary>
    public class TaskCellItem
    {
        private UILabel nameLab;
        private UILabel lvLab;
        private UILabel timeLab;
        private UISprite zhuren;
        private UISprite xue1, xue2, xue3;
        private UISprite zuo1, zuo2, zuo3;
        private UISprite floor;
        private GameObject itemObj;

        private int indexPath;


        public TaskCellItem()
        {

        }

        public void InitTaskCellItem(GameObject cellObj, int index)
        {
            cellObj.SetActive(true);
            cellObj.transform.localPosition = Vector3.zero;
            cellObj.transform.localScale = Vector3.one;

            itemObj = cellObj;
            nameLab = UnityUtil.FindChild(cellObj.transform, "nameLab").GetComponent<UILabel>();
            lvLab = UnityUtil.FindChild(cellObj.transform, "lvLab").GetComponent<UILabel>();
            timeLab = UnityUtil.FindChild(cellObj.transform, "timeLab").GetComponent<UILabel>();

            zhuren = UnityUtil.FindChild(cellObj.transform, "zhuren").GetComponent<UISprite>();
            xue1 = UnityUtil.FindChild(cellObj.transform, "xue1").GetComponent<UISprite>();
            xue2 = UnityUtil.FindChild(cellObj.transform, "xue2").GetComponent<UISprite>();
            xue3 = UnityUtil.FindChild(cellObj.transform, "xue3").GetComponent<UISprite>();
            zuo1 = UnityUtil.FindChild(cellObj.transform, "zuo1").GetComponent<UISprite>();
            zuo2 = UnityUtil.FindChild(cellObj.transform, "zuo2").GetComponent<UISprite>();
            zuo3 = UnityUtil.FindChild(cellObj.transform, "zuo3").GetComponent<UISprite>();

            floor = UnityUtil.FindChild(cellObj.transform, "floor").GetComponent<UISprite>();
            indexPath = index;
            // Reads this row's team from the reply stored on the window, so the reply must already
            // be in SocietyListRe.
            SocietyTeamBriefInfo teambriefData = UI_HanLinList._instance.SocietyListRe.Teams(index).Value;
            uint hostID = teambriefData.ChairmanID;
            nameLab.text = teambriefData.ChairmanNickname;
            lvLab.text = TableManager.LangTable.GetLang(628, teambriefData.ChairmanLevel);

            // Each of the first three member slots shows its sprite only when that slot's value is
            // nonzero.
            xue1.enabled = (teambriefData.Members(0)) == 0 ? false : true;
            xue2.enabled = (teambriefData.Members(1)) == 0 ? false : true;
            xue3.enabled = (teambriefData.Members(2)) == 0 ? false : true;

            // The click behaviour is fixed when the row is built, while the time label keeps
            // updating every frame. If the team's time has not yet passed, a click checks the
            // list-level AvailableTime: before that time, it shows the wait in minutes; otherwise
            // it requests the team's details by chairman ID. If the team's time had already passed
            // at build time, a click only shows message 630.
            if (PropStatic.serverTime <= teambriefData.AvailableTime)
            {
                AddMouseClickEvent(cellObj, (sender, e) =>
                {
                    if (PropStatic.serverTime < UI_HanLinList._instance.SocietyListRe.AvailableTime)
                    {
                        // Integer division truncates the seconds to whole minutes; for example,
                        // 330 seconds gives 5 and 59 seconds gives 0.
                        ulong tiemDiff = (UI_HanLinList._instance.SocietyListRe.AvailableTime - PropStatic.serverTime) / 60;
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(629, tiemDiff), 1.5F);
                    }
                    else
                    {
                        UI_HanLinView.LoadSelf().RequestGetTeamInfo(teambriefData.ChairmanID);
                    }
                });
            }
            else
            {
                AddMouseClickEvent(cellObj, (sender, e) =>
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(630), 1.5F);
                });
            }
            UpdateCellUI();
        }

        /// <summary>
        /// While server time has not passed the team's AvailableTime, the label shows the remaining
        /// time formatted by GetDiffTimeStr; after that it shows message 631.
        /// </summary>
        public void UpdateCellUI()
        {
            SocietyTeamBriefInfo teambriefData = UI_HanLinList._instance.SocietyListRe.Teams(indexPath).Value;

            if (PropStatic.serverTime <= teambriefData.AvailableTime)
            {
                timeLab.text = TableManager.LangTable.GetLang(596, PropStatic.GetDiffTimeStr(teambriefData.AvailableTime));
            }
            else
            {
                timeLab.text = TableManager.LangTable.GetLang(631);
            }
        }
    }
}
