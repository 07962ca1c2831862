/*
 * Drives a group of NGUI windows for the player's relations with other players: a main window with
 * two tabs of relations, a mail list, a single-mail viewer, a reply composer, a child-picking
 * window for visits and a short notice shown after a visit starts. Each window is a lazily loaded
 * singleton. LoadSelf sets its static _instance, and Cleanup or OnDestroy clears it. Data is read
 * from PropStatic.propGirl, requests go out through AG_TcpManager, and each window redraws when
 * its public Refresh method is called. The secondary windows read the chosen relation back through
 * UI_GuanJiaMain.GetInstance().GetCurRelation(), so they expect the main window to be open with a
 * row selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;

/// <summary>
/// Main relations window. It rebuilds its rows from one of two relation lists, tracks the selected
/// row through that row's SelBg highlight, and fills the upper panel for the selected relation.
/// </summary>
public class UI_GuanJiaMain : UIWindow
{

	/// <summary>
	/// Set by LoadSelf and cleared by Cleanup and OnDestroy, so GetInstance returns null whenever
	/// the window is closed.
	/// </summary>
	private static UI_GuanJiaMain _instance;
    private UILabel JiaoBiaoLabel;
    private UILabel TitleLabel;
    private UILabel PlayerName;
    private UILabel GuanXi;
    private UILabel BianHao;
    private UILabel ShiLi;
    private UILabel LianMeng;
    private UILabel StudyLab;
    private UILabel TalkLab;
    private UILabel QingJiaLab;
    private UILabel NoQingJiaLab;
    private UILabel RequestLab;
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;
    private UIToggle QingJia;
    private UIToggle NoQingJia;
    private GameObject SecondTop;
    private ShowNetImage UserPic;
    private ShowNetImage UserHead;
    private UILabel StudyTip;
    private GameObject StudyBtn;

    /// <summary>
    /// Relation shown in the upper panel. RefreshTopUI sets it, and ShowTopUI and OnUpdate read it.
    /// It is the list entry itself, so a status change made through it is seen wherever that entry
    /// is read.
    /// </summary>
    public RelationData mCurRelation = null;
    /// <summary>
    /// Handles kept for each row, so RefreshTopUI can find a row by PlayerID and switch its
    /// highlight.
    /// </summary>
    public class ItemObj
    {
        public RelationData data;
        public GameObject SelBg;
        public UILabel Name;
        public UILabel YouYiVal;
    }
    private List<ItemObj> list = new List<ItemObj>();
    /// <summary>
    /// Highlight object of the currently selected row. RefreshTopUI turns it off when a different
    /// row is chosen.
    /// </summary>
    private GameObject LastGo = null;
    /// <summary>
    /// Tab last drawn: 0 for the first list, any other value for the second.
    /// </summary>
    private int mType = 0;

    /// <summary>
    /// Finished visits found by RefreshScrollView, waiting for ShowStudyResult to show them one at
    /// a time.
    /// </summary>
    private List<StudyResult> resultList = new List<StudyResult>();

	public UI_GuanJiaMain()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	/// <summary>
	/// Closes the window if it is open, and then sends SendGetEventHint whether or not a window was
	/// open.
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null) {
            _instance.Destroy(true, true);
			_instance = null;
		}
        AG_TcpManager.Singleton.SendGetEventHint();
	}

	/// <summary>
	/// The static is also cleared here, so a window destroyed by other means is reloaded by the
	/// next LoadSelf rather than reused.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GuanJiaMain GetInstance()
	{
		return _instance;
	}
    /// <summary>
    /// Loads the prefab only when no instance exists; later calls return the same window.
    /// </summary>
    public static UI_GuanJiaMain LoadSelf()
	{
		if(_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaMain>("Prefabs/UI/GuanJia/UI_GuanJiaMain.prefab", true, false);
        }
        return _instance;
	}
	public override void OnInit()
	{
		base.OnInit();

        StudyBtn = FindChild("StudyBtn");

        UserPic = FindChildComponent<ShowNetImage>("UserPic");
        UserHead = FindChildComponent<ShowNetImage>("UserHead");
        SecondTop = FindChild("SecondTop");
        JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        PlayerName = FindChildComponent<UILabel>("PlayerName");
        GuanXi = FindChildComponent<UILabel>("GuanXi");
        BianHao = FindChildComponent<UILabel>("BianHao");
        ShiLi = FindChildComponent<UILabel>("ShiLi");
        LianMeng = FindChildComponent<UILabel>("LianMeng");
        StudyLab = FindChildComponent<UILabel>("StudyLab");
        StudyTip = FindChildComponent<UILabel>("StudyTip");
        TalkLab = FindChildComponent<UILabel>("TalkLab");
        QingJiaLab = FindChildComponent<UILabel>("QingJiaLab");
        NoQingJiaLab = FindChildComponent<UILabel>("NoQingJiaLab");
        RequestLab = FindChildComponent<UILabel>("RequestLab");

        ScrollView = FindChildComponent<UIScrollView>("ScrollView");
        Grid = FindChildComponent<UIGrid>("Grid");
        ItemTmp = FindChild("ItemTmp");
        // The template is hidden so it never shows in the grid itself; RefreshScrollView activates
        // each clone.
        ItemTmp.SetActive(false);
        QingJia = FindChildComponent<UIToggle>("QingJia");
        NoQingJia = FindChildComponent<UIToggle>("NoQingJia");

        // Both toggles share one handler, which tells them apart through UIToggle.current.
        EventDelegate.Add(QingJia.onChange, OnSelect);
        EventDelegate.Add(NoQingJia.onChange, OnSelect);

        InitUI();
        // Asks the server for the relation list. The rows appear only once RefreshScrollView or
        // UpdateQingJia draws them.
        AG_TcpManager.Singleton.SendRelationGetList();
	}

    /// <summary>
    /// Draws the first tab and selects its first entry, or hides the upper panel when that list is
    /// empty.
    /// </summary>
    public void UpdateQingJia()
    {
        RefreshScrollView(0);
        if (PropStatic.propGirl.relationQinJia.Count > 0)
        {
            RefreshTopUI(PropStatic.propGirl.relationQinJia[0]);
        }
        else
        {
            RefreshTopUI(null);
        }
    }

    private void OnSelect()
    {
        // NGUI raises onChange both for the toggle turning off and for the one turning on. Only
        // the one turning on is handled, so each tab switch redraws once.
        if (UIToggle.current.value)
        {
            if (UIToggle.current == QingJia)
            {
                // The visit button is offered only on the first tab.
                StudyBtn.SetActive(true);
                UpdateQingJia();
            }
            else if (UIToggle.current == NoQingJia)
            {
                StudyBtn.SetActive(false);
                RefreshScrollView(1);
                if (PropStatic.propGirl.relationNoQinJia.Count > 0)
                {
                    RefreshTopUI(PropStatic.propGirl.relationNoQinJia[0]);
                }
                else
                {
                    RefreshTopUI(null);
                }
            }
        }
    }

    private void InitUI()
    {
        JiaoBiaoLabel.text = TableManager.LangTable.ColorLang(36, LangTable.TextHui);
        TitleLabel.text = TableManager.LangTable.ColorLang(764, LangTable.TitleLiang);
        QingJiaLab.text = TableManager.LangTable.ColorLang(764, LangTable.BtnHei);
        NoQingJiaLab.text = TableManager.LangTable.ColorLang(766, LangTable.BtnHei);
        RequestLab.text = TableManager.LangTable.ColorLang(767, LangTable.BtnHei);
    }

    /// <summary>
    /// Runs every frame, but does work only while the shown relation has VisitStatus 1, ticking its
    /// visit countdown.
    /// </summary>
    public override void OnUpdate()
    {
        if (mCurRelation != null && mCurRelation.VisitStatus == 1)
        {
            string str = PropStatic.GetDiffTimeStr(mCurRelation.ValidTime);
            // An empty remaining-time string is taken to mean ValidTime has passed. The status
            // moves to 4 and the tip switches to the same red text that ShowTopUI shows for status
            // 4.
            if (string.IsNullOrEmpty(str))
            {
                mCurRelation.VisitStatus = 4;
                StudyTip.text = TableManager.LangTable.ColorLang(803, LangTable.Red);
            }
            else
            {
                StudyTip.text = LangTable.Green + "(" + str + ")" + LangTable.E;
            }
        }
    }

    /// <summary>
    /// Selects a relation. Null hides the upper panel. Otherwise the matching row is highlighted
    /// and the previous highlight cleared. Player info is requested only when the highlight
    /// actually moves, so clicking the row that is already selected sends nothing. If no row has
    /// data's PlayerID, the panel is shown but no request is sent.
    /// </summary>
    public void RefreshTopUI(RelationData data)
    {
        mCurRelation = data;
        if (data == null)
        {
            SecondTop.SetActive(false);
        }
        else
        {
            SecondTop.SetActive(true);
            bool IsFirstLoadData = false;
            for (int i = 0; i < list.Count; i++)
            {
                ItemObj item = list[i];
                if (item.data.PlayerID == data.PlayerID)
                {
                    // Skipped when this row is already the highlighted one.
                    if (LastGo == null || item.SelBg != LastGo)
                    {
                        item.SelBg.SetActive(true);
                        if (LastGo != null)
                        {
                            LastGo.SetActive(false);
                        }
                        LastGo = item.SelBg;
                        IsFirstLoadData = true;
                    }
                    break;
                }
            }
            if (IsFirstLoadData)
            {
                AG_TcpManager.Singleton.SendGetPlayerInfo(data.PlayerID);
            }
        }
    }

    /// <summary>
    /// Fills the upper panel from the server's PlayerInfo together with mCurRelation, and returns
    /// early when nothing is selected. VisitStatus picks the button and tip texts. Status 1 shows
    /// the remaining time in green, 3 and 4 show red notices, and 1, 3 and 4 share one button text.
    /// Status 2 and any other value show the start text with no tip.
    /// </summary>
    public void ShowTopUI(ref PlayerInfo info)
    {
        if (mCurRelation == null)
        {
            return;
        }
        RelationData data = mCurRelation;
        SecondTop.SetActive(true);
        if (data.VisitStatus == 1)
        {
            StudyLab.text = TableManager.LangTable.ColorLang(780, LangTable.BtnHei);
            StudyTip.text = LangTable.Green + "(" + PropStatic.GetDiffTimeStr(data.ValidTime) + ")" + LangTable.E;
        }
        else if (data.VisitStatus == 2)
        {
            StudyLab.text = TableManager.LangTable.ColorLang(765, LangTable.BtnHei);
            StudyTip.text = string.Empty;
        }
        else if (data.VisitStatus == 3)
        {
            StudyLab.text = TableManager.LangTable.ColorLang(780, LangTable.BtnHei);
            StudyTip.text = TableManager.LangTable.ColorLang(804, LangTable.Red);
        }
        else if (data.VisitStatus == 4)
        {
            StudyLab.text = TableManager.LangTable.ColorLang(780, LangTable.BtnHei);
            StudyTip.text = TableManager.LangTable.ColorLang(803, LangTable.Red);
        }
        else
        {
            StudyLab.text = TableManager.LangTable.ColorLang(765, LangTable.BtnHei);
            StudyTip.text = string.Empty;
        }
        
        PlayerName.text = LangTable.TextGold + data.Nickname + LangTable.E;
        BianHao.text = LangTable.TextBai + TableManager.LangTable.GetLang(229) + data.PlayerID + LangTable.E;
        // A title above zero takes that title's skin picture; otherwise the picture comes from the
        // entry for the player's level. Both lookups index the tables directly.
        if (info.Title > 0)
        {
            TitleConfig tiCon14 = TableManager.titleTable.dic[(int)info.Title];
            UserPic.StartCorTexture(tiCon14.Skin);
        }
        else
        {
            PlayerExpConfig PELevel111 = TableManager.PlayerExpTable.dic[(int)info.Level];
            UserPic.StartCorTexture(PELevel111.Cloth);
        }
        UserHead.StartCorTexture(info.Avatar);
        // The strength shown is the sum of four stats; for example 100 + 80 + 60 + 40 shows "280".
        string propertyStr = (info.Attack + info.Intelligence + info.Policy + info.Charm).ToString();
        ShiLi.text = TableManager.LangTable.ColorLang(358, LangTable.TextBai, new object[] { propertyStr });
        LianMeng.text = LangTable.TextBai + TableManager.LangTable.GetLang(258) + info.GuildName + LangTable.E;

        // Unity's integer Random.Range excludes its upper bound, so this picks key 800, 801 or
        // 802.
        int langIndex = UnityEngine.Random.Range(800, 803);
        TalkLab.text = TableManager.LangTable.ColorLang(langIndex, LangTable.TextBai);
    }

    private void HideTalkLab()
    {
        if (TalkLab != null)
        {
            TalkLab.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds the rows for tab 0 (first list) or any other value (second list). Entries with
    /// DeleteTag 1 get no row. Every highlight starts off, so GetCurRelation returns null until
    /// RefreshTopUI selects a row.
    /// </summary>
    public void RefreshScrollView(int type)
    {
        mType = type;
        List<RelationData> IDList;
        if (type == 0)
        {
            IDList = PropStatic.propGirl.relationQinJia;
        }
        else
        {
            IDList = PropStatic.propGirl.relationNoQinJia;
        }
        // Old rows, handles and pending results are dropped first, so rows never pile up between
        // refreshes.
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        list.Clear();
        resultList.Clear();
        for (int i = 0; i < IDList.Count; i++)
        {
            // Declared inside the loop body, so each click handler below captures its own entry.
            RelationData data = IDList[i];
            if (data.DeleteTag == 1)
            {
                continue;
            }
            GameObject Tmp = GameObject.Instantiate(ItemTmp) as GameObject;
            Tmp.SetActive(true);
            Tmp.transform.SetParent(Grid.gameObject.transform);
            Tmp.transform.localScale = Vector3.one;
            Tmp.transform.localPosition = Vector3.zero;

            GameObject SelBg = FindChild("SelBg", Tmp);
            UILabel Name = FindChildComponent<UILabel>("Name", Tmp);
            UILabel YouYiVal = FindChildComponent<UILabel>("YouYiVal", Tmp);

            SelBg.SetActive(false);
            Name.text = LangTable.TextBai + data.Nickname + LangTable.E;
            
            AddMouseClickEvent(Tmp, (o, e) =>
            {
                RefreshTopUI(data);
            });

            // The mail button also selects its row, because the mail windows read the recipient
            // through GetCurRelation. The list window's rows are drawn later by its RefreshUI.
            AddMouseClickEvent(FindChild("MailBtn", Tmp), (o, e) =>
            {
                RefreshTopUI(data);
                UI_GuanJiaShuXinList.LoadSelf().ShowWindow();
                AG_TcpManager.Singleton.SendRelationGetMailList(data.PlayerID);
            });

            ItemObj item = new ItemObj();
            item.data = data;
            item.SelBg = SelBg;
            item.Name = Name;
            item.YouYiVal = YouYiVal;
            list.Add(item);

            // On the first tab, an entry with a child ID and status 2 is recorded as a finished
            // visit. Both fields are then reset to 0, so a later refresh does not report it again.
            // For example, VisitChildID 12 with status 2 becomes one StudyResult, and the entry is
            // left at 0 and 0.
            if (type == 0 && data.VisitChildID > 0 && data.VisitStatus == 2)
            {
                StudyResult result = new StudyResult();
                result.VisitChildID = data.VisitChildID;
                result.VisitStatus = data.VisitStatus;
                result.Attrs = data.GetShiLi();
                resultList.Add(result);
                data.VisitStatus = 0;
                data.VisitChildID = 0;
            }
        }
        Grid.Reposition();
        // Shows at most one pending result per rebuild.
        ShowStudyResult();
    }

    /// <summary>
    /// Takes the last pending result off the list and opens the attribute window with it. With two
    /// results queued, each call shows only the later one, and nothing happens when the list is
    /// empty.
    /// </summary>
    public void ShowStudyResult()
    {
        if (resultList.Count > 0)
        {
            StudyResult item = resultList[resultList.Count - 1];
            resultList.RemoveAt(resultList.Count - 1);
            UI_GuanJiaAttrsUp.LoadSelf().ShowWindow();
            UI_GuanJiaAttrsUp.LoadSelf().RefreshChildUI(item);
        }
    }
	
	public override void AttachEvent()
	{
		base.AttachEvent();
        AddChildMouseClickEvent("JiaoBiao", OnJiaoBiao);
		AddChildMouseClickEvent("backBtn", OnCloseBtn);
        AddChildMouseClickEvent("StudyBtn", OnStudyBtn);
        AddChildMouseClickEvent("RequestBtn", OnRequestBtn);
	}
    public void OnJiaoBiao (System.Object sender, EventArgs e)
	{
		UI_Rule.LoadSelf(5).ShowWindow();
	}
    public void OnRequestBtn(System.Object sender, EventArgs e)
    {
        UI_GuanJiaLaiFang.LoadSelf().HideWindow();
    }

    /// <summary>
    /// Acts on the selected relation's VisitStatus. Statuses 1, 3 and 4 send a cancel request for
    /// that player; 2 and any other value call into UI_GuanJiaStudy.LoadSelf(). It needs a selected
    /// row, because GetCurRelation returns null otherwise.
    /// </summary>
    public void OnStudyBtn(System.Object sender, EventArgs e)
    {
        RelationData data = GetCurRelation();
        if (data.VisitStatus == 1) //撤销探访
        {
            AG_TcpManager.Singleton.SendRelationChildCancel(data.PlayerID);
        }
        else if (data.VisitStatus == 2) //可以探访
        {
            UI_GuanJiaStudy.LoadSelf().HideWindow();
        }
        else if (data.VisitStatus == 3) //撤销探访
        {
            AG_TcpManager.Singleton.SendRelationChildCancel(data.PlayerID);
        }
        else if (data.VisitStatus == 4) //撤销探访
        {
            AG_TcpManager.Singleton.SendRelationChildCancel(data.PlayerID);
        }
        else //去探访
        {
            UI_GuanJiaStudy.LoadSelf().HideWindow();
        }
    }
    public void OnCloseBtn(System.Object sender, EventArgs e)
	{
		Cleanup();
	}

	/// <summary>
	/// The selection is whichever row has its SelBg active. This returns the first such row's data,
	/// or null when no row is highlighted.
	/// </summary>
	public RelationData GetCurRelation()
	{
		for (int i = 0; i < list.Count; i++) {
			if (list[i].SelBg.activeSelf) {
				return list[i].data;
			}
		}
		return null;
	}
}
/// <summary>
/// Snapshot of a finished visit, taken by RefreshScrollView before it resets the entry, so the
/// attribute popup still has the child ID and attributes.
/// </summary>
public class StudyResult
{
    public ulong VisitChildID;
    public ushort VisitStatus;
    public string Attrs;
}
/// <summary>
/// Shows one mail; each row of the mail list opens it with that row's data.
/// </summary>
public class UI_GuanJiaShuXin : UIWindow
{
    
    private static UI_GuanJiaShuXin _instance;
    private UILabel titleLabel;
    private UILabel SendName;
    private UILabel SendTime;
    private UILabel Content;
    private GameObject HuiFuBtn;
    private UILabel HuiFuLab;
    
    public UI_GuanJiaShuXin()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
            _instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GuanJiaShuXin GetInstance()
	{
		return _instance;
	}
    public static UI_GuanJiaShuXin LoadSelf()
	{
		if(_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaShuXin>("Prefabs/UI/GuanJia/UI_GuanJiaShuXin.prefab", false, false);
        }
        return _instance;
	}
	public override void OnInit()
	{
		base.OnInit();
        HuiFuBtn = FindChild("HuiFuBtn");
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        SendName = FindChildComponent<UILabel>("SendName");
        SendTime = FindChildComponent<UILabel>("SendTime");
        Content = FindChildComponent<UILabel>("Content");
        HuiFuLab = FindChildComponent<UILabel>("HuiFuLab");

        titleLabel.text = TableManager.LangTable.ColorLang(778, LangTable.TitleLiang);
        HuiFuLab.text = TableManager.LangTable.ColorLang(805, LangTable.BtnHei);
	}
	
	/// <summary>
	/// PlayerID is the sender: a mail whose PlayerID is the local player's is labelled with the
	/// local player's nickname, and its reply button is hidden. Any other mail is labelled with the
	/// selected relative's nickname and can be replied to. This needs the main window open with a
	/// row selected.
	/// </summary>
	public void RefreshUI(RelationMailData data)
    {
        if (data.PlayerID == PropStatic.userInfo.PlayerID)
        {
            SendName.text = LangTable.TextBai + PropStatic.userInfo.Nickname + LangTable.E;
        }
        else
        {
            SendName.text = LangTable.TextBai + UI_GuanJiaMain.GetInstance().GetCurRelation().Nickname + LangTable.E;
        }
        SendTime.text = LangTable.TextBai + PropStatic.GetTimeStr(data.MailTime) + LangTable.E;
        Content.text = LangTable.TextBai + data.Content + LangTable.E;
        if (data.PlayerID == PropStatic.userInfo.PlayerID)
        {
            HuiFuBtn.SetActive(false);
        }
        else
        {
            HuiFuBtn.SetActive(true);
        }
    }
	public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("HuiFuBtn", OnHuiFuBtn);
	}
    /// <summary>
    /// The composer opened here sends to the selected relation, not to this mail's PlayerID.
    /// </summary>
    public void OnHuiFuBtn(System.Object sender, EventArgs e)
    {
        UI_GuanJiaShuXinReply.LoadSelf().ShowWindow();
    }
    public void OnCloseBtn(System.Object sender, EventArgs e)
	{
		Cleanup();
	}
}
/// <summary>
/// Lists the mails in propGirl.relationMails, with a count out of 30.
/// </summary>
public class UI_GuanJiaShuXinList : UIWindow
{
    
    private static UI_GuanJiaShuXinList _instance;
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;
    private UILabel titleLabel;
    private UILabel CurNumLab;
    private UILabel WriteLab;
    
    public UI_GuanJiaShuXinList()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
            _instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GuanJiaShuXinList GetInstance()
	{
		return _instance;
	}
    public static UI_GuanJiaShuXinList LoadSelf()
	{
		if(_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaShuXinList>("Prefabs/UI/GuanJia/UI_GuanJiaShuXinList.prefab", false, false);
        }
        return _instance;
	}
	public override void OnInit()
	{
		base.OnInit();
		ScrollView = FindChildComponent<UIScrollView>("mScrollView");
        Grid = FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        ItemTmp.SetActive(false);
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        CurNumLab = FindChildComponent<UILabel>("CurNumLab");
        WriteLab = FindChildComponent<UILabel>("WriteLab");
        titleLabel.text = TableManager.LangTable.ColorLang(768, LangTable.TitleLiang);
        WriteLab.text = TableManager.LangTable.ColorLang(777, LangTable.BtnHei);
	}

	/// <summary>
	/// Rebuilds one row for each stored mail, with no filtering.
	/// </summary>
	public void RefreshUI()
    {
        // For example, 12 stored mails show "12/30"; 30 is a fixed figure here.
        string CurNumStr = PropStatic.propGirl.relationMails.Count + "/30";
        CurNumLab.text = TableManager.LangTable.ColorLang(769, LangTable.TextBai, CurNumStr);
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        for (int i = 0; i < PropStatic.propGirl.relationMails.Count; i++)
        {
            RelationMailData data = PropStatic.propGirl.relationMails[i];   
            GameObject Tmp = GameObject.Instantiate(ItemTmp) as GameObject;
            Tmp.SetActive(true);
            Tmp.transform.SetParent(Grid.gameObject.transform);
            Tmp.transform.localScale = Vector3.one;
            Tmp.transform.localPosition = Vector3.zero;

            UILabel TimeStr = FindChildComponent<UILabel>("TimeStr", Tmp);
            UISprite Icon = FindChildComponent<UISprite>("Icon", Tmp);
            TimeStr.text = LangTable.TextBai + PropStatic.GetTimeStr(data.MailTime) + LangTable.E;
            // Mails whose PlayerID is the local player's get one envelope sprite and all others
            // get the other, using the same test the viewer uses to pick the sender.
            if (data.PlayerID == PropStatic.userInfo.PlayerID)
            {
                Icon.spriteName = "xinfeng_4";
            }
            else
            {
                Icon.spriteName = "xinfeng_3";
            }
            // Each row captures its own mail, declared inside the loop, and opens the viewer with
            // it.
            AddMouseClickEvent(Tmp, (o, e) =>
            {
                UI_GuanJiaShuXin.LoadSelf().ShowWindow();
                UI_GuanJiaShuXin.LoadSelf().RefreshUI(data);
            });
        }
        Grid.Reposition();
    }
    public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("WriteBtn", OnWriteBtn);
	}
    public void OnWriteBtn(System.Object sender, EventArgs e)
    {
        UI_GuanJiaShuXinReply.LoadSelf().ShowWindow();
    }
    public void OnCloseBtn(System.Object sender, EventArgs e)
	{
		Cleanup();
	}
}

/// <summary>
/// Composes a mail to the relation selected in the main window.
/// </summary>
public class UI_GuanJiaShuXinReply : UIWindow
{
    
    private static UI_GuanJiaShuXinReply _instance;
    private UILabel titleLabel;
    private UILabel ConfirmLab;
    private UIInput Input;
    
    public UI_GuanJiaShuXinReply()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
            _instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GuanJiaShuXinReply GetInstance()
	{
		return _instance;
	}
    public static UI_GuanJiaShuXinReply LoadSelf()
	{
		if(_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaShuXinReply>("Prefabs/UI/GuanJia/UI_GuanJiaShuXinReply.prefab", false, false);
        }
        return _instance;
	}
	public override void OnInit()
	{
		base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        ConfirmLab = FindChildComponent<UILabel>("ConfirmLab");
        Input = FindChildComponent<UIInput>("Input");

        titleLabel.text = TableManager.LangTable.ColorLang(777, LangTable.TitleLiang);
        ConfirmLab.text = TableManager.LangTable.ColorLang(103, LangTable.BtnHei);
	}

    public override void AttachEvent()
	{
		base.AttachEvent();
		AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ConfirmBtn", OnConfirmBtn);
	}
    /// <summary>
    /// Empty input is ignored and the window stays open. Otherwise the text is sent to the selected
    /// relation's PlayerID and the window closes.
    /// </summary>
    public void OnConfirmBtn(System.Object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(Input.value))
        {
            return;
        }
        AG_TcpManager.Singleton.SendRelationSendMail(UI_GuanJiaMain.GetInstance().GetCurRelation().PlayerID, Input.value);
        Cleanup();
    }
    public void OnCloseBtn(System.Object sender, EventArgs e)
	{
		Cleanup();
	}
}
/// <summary>
/// Lets the player pick one of their children to send on a visit to the selected relation.
/// </summary>
public class UI_GuanJiaStudy : UIWindow
{
    
    private static UI_GuanJiaStudy _instance;
    private UILabel titleLabel;
    private UILabel BaiFangLab;
    private UILabel TurnTip1;
    private UILabel TurnTip2;
    private UILabel TurnTip3;
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private GameObject ItemTmp;
    /// <summary>
    /// Relation captured when the window is initialised. Visits sent from here go to this player
    /// even if the main window's selection changes later.
    /// </summary>
    private RelationData curData;

    public UI_GuanJiaStudy()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup()
	{
		if (_instance != null) {
            _instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GuanJiaStudy GetInstance()
	{
		return _instance;
	}
    public static UI_GuanJiaStudy LoadSelf()
	{
		if(_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaStudy>("Prefabs/UI/GuanJia/UI_GuanJiaStudy.prefab", false, false);
        }
        return _instance;
	}
	public override void OnInit()
	{
		base.OnInit();
		ScrollView = FindChildComponent<UIScrollView>("mScrollView");
        Grid = FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        ItemTmp.SetActive(false);
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        BaiFangLab = FindChildComponent<UILabel>("BaiFangLab");
        TurnTip1 = FindChildComponent<UILabel>("TurnTip1");
        TurnTip2 = FindChildComponent<UILabel>("TurnTip2");
        TurnTip3 = FindChildComponent<UILabel>("TurnTip3");
        // Needs a selected row in the main window; curData.Nickname is read straight after.
        curData = UI_GuanJiaMain.GetInstance().GetCurRelation();

        titleLabel.text = TableManager.LangTable.ColorLang(765, LangTable.TitleLiang);
        BaiFangLab.text = TableManager.LangTable.ColorLang(785, LangTable.TextBai, curData.Nickname);
        TurnTip1.text = TableManager.LangTable.ColorLang(786, LangTable.TextBai);
        TurnTip2.text = TableManager.LangTable.ColorLang(787, LangTable.TextBai);
        TurnTip3.text = TableManager.LangTable.ColorLang(788, LangTable.TextBai);
        // Asks for the child list; RefreshUI draws the rows.
        AG_TcpManager.Singleton.SendGetPlayerAllBabyChild();
	}

	/// <summary>
	/// Rebuilds one row for each child that is not already visiting (Visit 1), is not caught by
	/// TodayReceive, and has a name.
	/// </summary>
	public void RefreshUI()
	{
        NGUITools.DestroyChildren(Grid.gameObject.transform);
        for (int i = 0; i < PropStatic.propGirl.childList.Count; i++)
        {
            ChildrenData data = PropStatic.propGirl.childList[i];
            if (data.Visit == 1 || data.TodayReceive() || string.IsNullOrEmpty(data.Name))
            {
                continue;
            }
            GameObject Tmp = GameObject.Instantiate(ItemTmp) as GameObject;
            Tmp.SetActive(true);
            Tmp.transform.SetParent(Grid.gameObject.transform);
            Tmp.transform.localScale = Vector3.one;
            Tmp.transform.localPosition = Vector3.zero;

            UILabel Name = FindChildComponent<UILabel>("Name", Tmp);
            UILabel CurLevel = FindChildComponent<UILabel>("CurLevel", Tmp);
            UILabel CurAttr = FindChildComponent<UILabel>("CurAttr", Tmp);
            UILabel StuLab = FindChildComponent<UILabel>("StuLab", Tmp);
            ShowNetImage UserPic = FindChildComponent<ShowNetImage>("UserPic", Tmp);
            GameObject StuBtn = FindChild("StuBtn", Tmp);
            
            ChildConfig con = null;
            // Looks for the config entry whose Lv equals the child's LevelLimit and whose Sex is
            // one more than the child's; a child with Sex 0 matches config Sex 1.
            foreach (int conId in TableManager.ChildTable.childDic.Keys)
            {
                con = TableManager.ChildTable.childDic[conId];
                if (data.LevelLimit == con.Lv && data.Sex == con.Sex - 1)
                {
                    break;
                }
            }
            if (con != null)
            {
                // Levels below 5 use the baby picture; 5 and above use the child picture.
                if (data.Level < 5)
                {
                    UserPic.StartCorTexture(con.BabyBust);
                }
                else
                {
                    UserPic.StartCorTexture(con.ChildBust);
                }
            }

            Name.text = LangTable.TextYellow + data.Name + LangTable.E;
            CurLevel.text = TableManager.LangTable.ColorLang(783, LangTable.TextBai, data.Level);
            CurAttr.text = TableManager.LangTable.ColorLang(784, LangTable.TextBai, data.attributes);
            StuLab.text = TableManager.LangTable.ColorLang(765, LangTable.BtnHei);
            AddMouseClickEvent(StuBtn, (o, e) =>
            {
                // Item 234 must be held. With one or more, a two-button message asks the player to
                // confirm using one, and the confirm handler sends the visit request with the
                // child's ID and curData's PlayerID. With none, a HUD naming the item shows for
                // 1.5 seconds. Both message handlers return true.
                if (PropStatic.propItem.MyItemCountForId(234) > 0)
                {
                    ItemConfig config = TableManager.ItemTable.ItemDic[234];
                    string ItemStr = LangTable.Green + TableManager.LangTable.GetLang(config.Name) + "×1" + LangTable.E;
                    string mStr = TableManager.LangTable.GetLang(781, ItemStr);
                    string sure = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string cancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(234, mStr, sure, cancel,
                        (s) =>
                        {
                            AG_TcpManager.Singleton.SendRelationChildVisit(data.ChildID, curData.PlayerID);
                            return true;
                        },
                        (ss) =>
                        {
                            return true;
                        }
                    );
                }
                else
                {
                    ItemConfig config = TableManager.ItemTable.ItemDic[234];
                    string ItemStr = TableManager.LangTable.GetLang(config.Name);
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, ItemStr), 1.5f, true);
                }
            });
        }
        Grid.Reposition();
    }
    public override void AttachEvent()
	{
		base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
	}
    public void OnCloseBtn(System.Object sender, EventArgs e)
	{
		Cleanup();
	}
}

/// <summary>
/// Short notice shown after a visit starts, naming the selected relation. It closes the
/// child-picking window at once and closes itself one second later.
/// </summary>
public class UI_GuanJiaStudyGo : UIWindow
{
    private static UI_GuanJiaStudyGo _instance;
    private UILabel btnLab;
    private static Action xu;

    public UI_GuanJiaStudyGo()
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
    public static UI_GuanJiaStudyGo GetInstance()
    {
        return _instance;
    }
    public static UI_GuanJiaStudyGo LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GuanJiaStudyGo>("Prefabs/UI/GuanJia/UI_GuanJiaStudyGo.prefab", false, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        btnLab = FindChildComponent<UILabel>("btnLab");
        RefreshUI();
        // Invoke calls the static Cleanup after 1.0 seconds, so the notice removes itself without
        // any input.
        Invoke((Action)Cleanup, 1.0f);
        // The child-picking window is closed as soon as this notice opens.
        UI_GuanJiaStudy.Cleanup();
    }
    public void RefreshUI()
    {
        // Needs a selected row in the main window, since data.Nickname is read straight away.
        RelationData data = UI_GuanJiaMain.GetInstance().GetCurRelation();
        btnLab.text = TableManager.LangTable.ColorLang(789, LangTable.TextBai, data.Nickname);
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
    }
    public void OnCloseBtn(System.Object sender, EventArgs e)
    {
        Cleanup();
    }
}
