/*
 * A single window that lists the player's adult children, split into an unmarried list and a
 * married list built from PropStatic.propGirl.adultChildDic. RequestData hides the window and asks
 * the server for the children. ChildListSort splits the dictionary into singleList and marriedList
 * and calls InitUI, which shows the window, rebuilds both cell grids and calls RefreshUI. Two
 * grouped toggles set showYiHun, and clicks on cells set whIndex or yhIndex. RefreshUI then fills
 * the detail panel for the selected child and redraws every cell. The nested cell classes read the
 * lists through the static _instance, so they work only while a window instance exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using GameServer_Player_Messages;

public class UI_MarriageView : UIWindow
{
    /// <summary>
    /// False shows the unmarried list (toggle named "1") and true shows the married list. Only
    /// OnValueChange sets it.
    /// </summary>
    public bool showYiHun = false;
    /// <summary>
    /// Position in singleList of the selected unmarried child. RefreshUI falls back to entry 0 when
    /// it is out of range, but it leaves the field unchanged.
    /// </summary>
    public int whIndex;
    /// <summary>
    /// Position in marriedList of the selected married child. RefreshUI indexes marriedList with it
    /// directly, so it must stay below marriedList.Count while the married tab is shown.
    /// </summary>
    public int yhIndex;
    /// <summary>
    /// Shared by the static methods and the nested cell classes. OnDestroy and Cleanup both clear
    /// it, so LoadSelf builds a new window next time.
    /// </summary>
    private static UI_MarriageView _instance;

    public UILabel naviLab;
    private UILabel ruleLab;
    public UILabel motherName;
    public UILabel intimacyLab;
    public UILabel titleDescLab;

    public GameObject singleChild;
    public ShowNetImage childIcon;
    public GameObject marriedChild;
    public ShowNetImage myChildIcon;
    public ShowNetImage fChildIcon;
    public UITexture marriedBg;
    public UILabel nameLab;
    public UILabel identityLab;
    public UILabel attributesLab;
    public UILabel attackLab;
    public UILabel intelLab;
    public UILabel policyLab;
    public UILabel charmLab;

    public UILabel upLevelLab;
    public UILabel timeLeftLab;
    public UILabel bubbleLab;
    public UISlider upDemand;
    public UILabel upDemandLab;
    private UIButton upLvBtn;

    public UIScrollView scrollView;
    public GameObject childItem;
    public UIGrid mGrid;
    public UIScrollView yhScrollView;
    public GameObject yhchildItem;
    public UIGrid yhGrid;
    public UIGrid btnGrid;
    public UIToggle Toggle1;
    public GameObject toggleItem;
    public UILabel toggleLab1;
    public UILabel toggleLab2;

    public UIPanel btnPanel;
    public UILabel yellowLab;
    public UILabel redLab;

    public UISprite yellow;
    public UISprite red;
    
    public UILabel unmarriedDesc;
    public UILabel marriedDesc;
    /// <summary>
    /// Wrappers for the cloned cells. Their list positions match the indices into singleList and
    /// marriedList, because CreatChildCell and CreatYHChildCell rebuild them from index 0.
    /// </summary>
    public List<ChildItem> childItems = new List<ChildItem>();
    public List<YhChildItem> yhChildItems = new List<YhChildItem>();

    /// <summary>
    /// The child shown in the detail panel, which OnUpdate and OnUpLvBtn act on. OnUpdate skips it
    /// while ChildId is 0.
    /// </summary>
    public ChildAdultData adultData = new ChildAdultData();
    /// <summary>
    /// ChildListSort rebuilds this list and marriedList from adultChildDic, in the dictionary's
    /// enumeration order.
    /// </summary>
    List<ChildAdultData> singleList = new List<ChildAdultData>();
    List<ChildAdultData> marriedList = new List<ChildAdultData>();
    
    public UI_MarriageView() : base()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Destroying the window also triggers OnDestroy, which clears _instance too. The
            // explicit reset covers the field in either case.
            _instance.Destroy(true, true);
            _instance = null;
        }
        // Runs even when no window was open, so every call to Cleanup sends the event-hint
        // request.
        AG_TcpManager.Singleton.SendGetEventHint();
    }

    public static UI_MarriageView GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab only when no instance exists. Later calls return the same window.
    /// </summary>
    public static UI_MarriageView LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_MarriageView>("Prefabs/UI/ZiSi/UI_MarriageView.prefab", true, false);
        }

        return _instance;
    }

    /// <summary>
    /// Binds every child component by its object name. The three template objects (childItem,
    /// yhchildItem and the "Toggle1" toggle) are hidden, because the grids receive clones of them.
    /// UpdateToggles must run after scrollView, yhScrollView, btnGrid and toggleItem are found,
    /// because AddToggle uses all four.
    /// </summary>
    public override void OnInit()
    {
        naviLab = this.FindChildComponent<UILabel>("naviLab");
        ruleLab = this.FindChildComponent<UILabel>("ruleLab");
        bubbleLab = this.FindChildComponent<UILabel>("bubbleLab");
        motherName = this.FindChildComponent<UILabel>("motherName");
        intimacyLab = this.FindChildComponent<UILabel>("intimacyLab");
        titleDescLab = this.FindChildComponent<UILabel>("titleDescLab");

        nameLab = this.FindChildComponent<UILabel>("nameLab");
        identityLab = this.FindChildComponent<UILabel>("identityLab");
        attributesLab = this.FindChildComponent<UILabel>("attributesLab");
        attackLab = this.FindChildComponent<UILabel>("attackLab");
        intelLab = this.FindChildComponent<UILabel>("intelLab");
        policyLab = this.FindChildComponent<UILabel>("policyLab");
        charmLab = this.FindChildComponent<UILabel>("charmLab");
        upLevelLab = this.FindChildComponent<UILabel>("upLevelLab");
        timeLeftLab = this.FindChildComponent<UILabel>("timeLeftLab");
        unmarriedDesc = this.FindChildComponent<UILabel>("unmarriedDesc");
        marriedDesc = this.FindChildComponent<UILabel>("marriedDesc");
        
        singleChild = this.FindChild("singleChild");
        childIcon = this.FindChildComponent<ShowNetImage>("childIcon");
        marriedChild = this.FindChild("marriedChild");
        myChildIcon = this.FindChildComponent<ShowNetImage>("myChildIcon");
        fChildIcon = this.FindChildComponent<ShowNetImage>("fChildIcon");
        marriedBg = this.FindChildComponent<UITexture>("marriedBg");
        upLvBtn = this.FindChildComponent<UIButton>("upLvBtn");

        scrollView = this.FindChildComponent<UIScrollView>("scrollView");
        childItem = this.FindChild("childItem");
        // A hidden template; InitChildItem activates each clone made from it.
        childItem.SetActive(false);
        mGrid = this.FindChildComponent<UIGrid>("mGrid");

        yhScrollView = this.FindChildComponent<UIScrollView>("yhScrollView");
        yhchildItem = this.FindChild("yhchildItem");
        yhchildItem.SetActive(false);
        yhGrid = this.FindChildComponent<UIGrid>("yhGrid");
        btnGrid = this.FindChildComponent<UIGrid>("btnGrid");
        toggleItem = this.FindChild("Toggle1");
        toggleItem.SetActive(false);
        btnPanel = this.FindChildComponent<UIPanel>("btnPanel");

        yellowLab = this.FindChildComponent<UILabel>("yellowLab");
        redLab = this.FindChildComponent<UILabel>("redLab");
        // The lang text stores line breaks as a literal backslash-n, which Replace turns into real
        // newlines.
        yellowLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LYJiLu).Replace("\\n", "\n");
        redLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_TiQinAndRequest).Replace("\\n", "\n");

        yellow = this.FindChildComponent<UISprite>("yellowBtn");
        red = this.FindChildComponent<UISprite>("redBtn");
        
        UpdateToggles();
        yellow.gameObject.SetActive(false);
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_JiaoTang);
        upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LianYin);
        ruleLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);
        bubbleLab.text = TableManager.LangTable.GetLang(9920);
    }

    /// <summary>
    /// The window stays hidden until the server data arrives; InitUI shows it again through
    /// ShowWindow.
    /// </summary>
    public void RequestData()
    {
        HideWindow();
        AG_TcpManager.Singleton.SendGetPlayerAllAdultChild();
    }

    /// <summary>
    /// 重新排序孩子,并通知刷新UI
    /// </summary>
    public void ChildListSort()
    {
        singleList.Clear();
        marriedList.Clear();
        foreach (uint updateChild in PropStatic.propGirl.adultChildDic.Keys)
        {
            ChildAdultData autData = PropStatic.propGirl.adultChildDic[updateChild];
            if (autData.Status == (int)CStatus.Yihun)
            {
                marriedList.Add(autData);
            }else
            {
                singleList.Add(autData);
            }
        }

        InitUI();
    }

    /// <summary>
    /// Runs every frame and restyles the proposal button from adultData.Status. Status 0 gets the
    /// LianYin label and sprite "anniu_1". Any other status changes the button only in the
    /// ProposalTime branch below.
    /// </summary>
    public override void OnUpdate()
    {
        if (adultData != null && adultData.ChildId != 0)
        {
            if (adultData.Status == 0)
            {//未提亲
                upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LianYin);
                upLvBtn.normalSprite = "anniu_1";
                upLevelLab.effectColor = Color.HSVToRGB(37.0f / 255.0f, 88.0f / 255.0f, 241.0f / 255.0f);
                timeLeftLab.enabled = false;
            }else
            {//已经提亲
                // The countdown label and end label are applied only when ProposalTime exceeds
                // 1000000000. A smaller value leaves the button as an earlier frame set it.
                if (adultData.ProposalTime > 1000000000)
                {
                    timeLeftLab.enabled = true;
                    string timeStr = PropStatic.GetDiffTimeStr(adultData.ProposalTime);
                    // If GetDiffTimeStr returns an empty string, the last countdown text and
                    // effect color stay on screen.
                    if (!string.IsNullOrEmpty(timeStr))
                    {
                        timeLeftLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_DaoJiShi, timeStr);
                        upLevelLab.effectColor = Color.HSVToRGB(1.0f/255.0f, 74.0f/255.0f, 232.0f/255.0f);
                    }

                    upLevelLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_EndLianYin);
                    upLvBtn.normalSprite = "anniu_2";
                }
            }
        }
    }

    /// <summary>
    /// The order matters. RefreshUI ends by calling UpdateChildCell and UpdateYHChildCell, which
    /// redraw the wrappers, so the Creat methods must first rebuild those wrappers for the current
    /// lists.
    /// </summary>
    public void InitUI()
    {
        ShowWindow();
        CreatChildCell();
        CreatYHChildCell();
        RefreshUI();
    }

    /// <summary>
    /// Picks adultData from the active tab's list and fills either the married panel (two
    /// portraits) or the single panel (one portrait plus stats). It then toggles the tab-specific
    /// buttons and redraws all cells, so the selection highlight follows the new index.
    /// </summary>
    public void RefreshUI()
    {
        if(showYiHun)
        {
            if(marriedList.Count > 0)
            {
                adultData = marriedList[yhIndex];
                singleChild.SetActive(false);
                marriedChild.SetActive(true);
                ChildData single = adultData.Child;
                ChildDegreeConfig degreeConfig = single.GetChildDegree();
                // For Sex 0, Clothes1 goes to the child's icon and Clothes2 to the partner icon.
                // For any other Sex value the two outfits swap.
                if (single.Sex == 0)
                {
                    myChildIcon.StartCorTexture(degreeConfig.Clothes1);
                    fChildIcon.StartCorTexture(degreeConfig.Clothes2);
                }
                else
                {
                    myChildIcon.StartCorTexture(degreeConfig.Clothes2);
                    fChildIcon.StartCorTexture(degreeConfig.Clothes1);
                }
                ChildData single2 = adultData.Spouse;
                motherName.text = TableManager.LangTable.GetLang(LangKey.UIMar_QinJia, adultData.FatherInLawName);
                intimacyLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LianYinJiaCheng, single2.attributes);
                titleDescLab.text = PropStatic.GetTimeDayStr(adultData.WeddedTime);
            }else
            {
                singleChild.SetActive(false);
                marriedChild.SetActive(false);
                motherName.text = string.Empty;
                intimacyLab.text = string.Empty;
                titleDescLab.text = string.Empty;
            }
        }else
        {
            if(singleList.Count > 0)
            {
                // Example: with whIndex 3 and a singleList of 2 entries, entry 0 is shown. whIndex
                // stays 3, so no cell matches it and none gets the shadow highlight.
                if(singleList.Count > whIndex )
                {
                    adultData = singleList[whIndex];
                }else
                {
                    adultData = singleList[0];
                }

                singleChild.SetActive(true);
                marriedChild.SetActive(false);
                ChildData single = adultData.Child;
                // The mother and intimacy labels are filled only when the child's GirlID is in
                // GirlTable; otherwise they keep their previous text. girlDic is then indexed
                // without a check, so that id must also be present there.
                if (TableManager.GirlTable.dic.ContainsKey((int)single.GirlID))
                {
                    GirlConfig config = TableManager.GirlTable.dic[(int)single.GirlID];
                    GirlData girlData = PropStatic.propGirl.girlDic[single.GirlID];
                    motherName.text = TableManager.LangTable.GetLang(LangKey.UIMar_Mother) + TableManager.LangTable.GetLang(config.Name);
                    intimacyLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_QinMiDu, girlData.Intimacy);
                    titleDescLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_QMDAndChild);
                }

                ChildDegreeConfig degreeConfig = single.GetChildDegree();
                if (single.Sex == 0)
                {
                    childIcon.StartCorTexture(degreeConfig.Clothes1);
                }
                else
                {
                    childIcon.StartCorTexture(degreeConfig.Clothes2);
                }
                // "[u]" is an NGUI markup tag that underlines the name.
                nameLab.text = "[u]" + single.Name;
                identityLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_XueLi, single.ChildEducationStr());
                attributesLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, single.attributes);
                attackLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_WuLi, single.Attack);
                intelLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_ZhiLi, single.Intelligence);
                policyLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_ZhengZhi, single.Policy);
                charmLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_MeiLi, single.Charm);
            }else
            {
                singleChild.SetActive(false);
                marriedChild.SetActive(false);
                motherName.text = string.Empty;
                // An empty unmarried list puts lang entry 727 into the intimacy label, while the
                // other two labels are cleared.
                intimacyLab.text = TableManager.LangTable.GetLang(727);
                titleDescLab.text = string.Empty;
            }
        }

        // The yellow sprite and its label are enabled on the married tab, and the red ones on the
        // unmarried tab.
        yellow.enabled = showYiHun;
        yellowLab.enabled = showYiHun;

        red.enabled = !showYiHun;
        redLab.enabled = !showYiHun;
        
        UpdateChildCell();
        UpdateYHChildCell();
    }

    /// <summary>
    /// Destroys the existing toggle clones before adding the two new ones, so a repeat call does
    /// not duplicate the tabs.
    /// </summary>
    public void UpdateToggles()
    {
        NGUITools.DestroyChildren(btnGrid.gameObject.transform);
        AddToggle(1);
        AddToggle(2);
        btnGrid.Reposition();
    }

    /// <summary>
    /// Clones the toggle template into btnGrid. Group 5 ties the two toggles together so that one
    /// is active at a time. The object name, "1" or "2", is what OnValueChange reads. Toggle 1
    /// shows scrollView and starts active; toggle 2 shows yhScrollView.
    /// </summary>
    void AddToggle(int indexName)
    {
        GameObject obj = GameObject.Instantiate(toggleItem);
        obj.transform.SetParent(btnGrid.gameObject.transform);
        obj.SetActive(true);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        UILabel label = UnityUtil.FindChild(obj.transform, "togLab1").GetComponent<UILabel>();

        UIToggle toggle = obj.GetComponent<UIToggle>();
        toggle.group = 5;
        UIToggledObjects tObj = obj.GetComponent<UIToggledObjects>();
        toggle.name = indexName.ToString();
        // Both toggles call the same handler, which asks for the group's active toggle instead of
        // checking which toggle fired.
        toggle.onChange.Add(new EventDelegate(()=> { OnValueChange();}));
        if (indexName == 1)
        {
            tObj.activate.Add(scrollView.gameObject);
            // The color tag prefix marks the active tab. OnValueChange swaps the two prefixes
            // whenever the tab changes.
            label.text = "[151b24]" + TableManager.LangTable.GetLang(LangKey.UIMar_WeiHuiZiSi);
            toggle.startsActive = true;
            toggleLab1 = label;
        }
        else
        {
            tObj.activate.Add(yhScrollView.gameObject);
            label.text = "[9c9062]" + TableManager.LangTable.GetLang(LangKey.UIMar_YiHunZiSi);
            toggle.startsActive = false;
            toggleLab2 = label;
        }
    }

    public void OnValueChange()
    {
        // A null result, when no toggle in group 5 is active, is ignored.
        UIToggle toggle = UIToggle.GetActiveToggle(5);
        if (toggle != null)
        {
            // Any name other than "1" selects the married list.
            showYiHun = toggle.name != "1" ? true : false;
            RefreshUI();
            if (toggle.name == "1")
            {
                toggleLab1.text = "[151b24]" + TableManager.LangTable.GetLang(LangKey.UIMar_WeiHuiZiSi); ;
                toggleLab2.text = "[9c9062]" + TableManager.LangTable.GetLang(LangKey.UIMar_YiHunZiSi); ;
            }else
            {
                toggleLab1.text = "[9c9062]" + TableManager.LangTable.GetLang(LangKey.UIMar_WeiHuiZiSi); ;
                toggleLab2.text = "[151b24]" + TableManager.LangTable.GetLang(LangKey.UIMar_YiHunZiSi); ;
            }
        }
    }

    /// <summary>
    /// Binds the buttons by child object name; each handler receives sender and event args.
    /// </summary>
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("upLvBtn", OnUpLvBtn);
        AddChildMouseClickEvent("yellowBtn", OnYellowBtn);
        AddChildMouseClickEvent("redBtn", OnRedBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);
    }

    public void OnRuleBtn(System.Object sender, System.EventArgs e)
    {
        UI_Rule.LoadSelf((int)RuleType.TaBanMarriageRule).ShowWindow();
    }

    public void OnBackBtn(System.Object sender, System.EventArgs e)
    {
        // Notifies the main UI before the window is torn down and the event-hint request is sent.
        UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
        Cleanup();
    }

    /// <summary>
    /// A Null status opens a two-choice alert. Tiqing or Hehun asks whether to cancel the proposal.
    /// Any other status, such as Yihun, does nothing.
    /// </summary>
    public void OnUpLvBtn(System.Object sender, System.EventArgs e)
    {
        if (adultData.Status == (int)CStatus.Null)
        {
            ChildData data = adultData.Child;
            // The first callback uses the child captured at click time. The second reads adultData
            // only when it runs, so a selection change before that point makes it open the new
            // child.
            UI_MarChooseBtnAlert.LoadSelf().ShowAlert(() =>{
                UI_MarRecruitListAlert.LoadSelf(data).ShowWindow();
            }, ()=> {
                UI_MarProposeAlert.LoadSelf(adultData.Child).ShowWindow();
            });
        }
        else if (adultData.Status == (int)CStatus.Tiqing || adultData.Status == (int)CStatus.Hehun)
        {
            string tipStr = TableManager.LangTable.GetLang(LangKey.UIMar_QuXiaoTiQiMa);
            string btnOKStr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string btnCancelStr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(0, tipStr, btnOKStr, btnCancelStr, (string btnText) =>
            {
                // adultData.ChildId is read when the player confirms, not when the dialog opens.
                AG_TcpManager.Singleton.SendCancelProposalRequest(adultData.ChildId);
                return true;
            }, (string btnText) =>
            {
                return true;
            });
        }
    }

    public void OnYellowBtn(System.Object sender, System.EventArgs e)
    {
    }

    public void OnRedBtn(System.Object sender, System.EventArgs e)
    {
        UI_MarRequestListAlert.LoadSelf().ShowWindow();
    }

    /// <summary>
    /// Does nothing when mGrid is missing. Otherwise it destroys the old clones and clears the
    /// wrappers, so every IndexPath restarts at 0 and matches singleList. An empty list shows lang
    /// entry 726 in unmarriedDesc.
    /// </summary>
    public void CreatChildCell()
    {
        if(null == mGrid)
        {
            return;
        }
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        childItems.Clear();
        for (int i = 0; i < singleList.Count; i++)
        {
            AddChildItem(i);
        }
        if(singleList.Count > 0)
        {
            unmarriedDesc.enabled = false;
        }else
        {
            unmarriedDesc.enabled = true;
            unmarriedDesc.text = TableManager.LangTable.GetLang(726).Replace("\\n", "\n");
        }
        mGrid.Reposition();
    }

    /// <summary>
    /// Redraws the existing cells without rebuilding them. Each cell re-reads singleList by its
    /// stored IndexPath, so CreatChildCell must run first whenever singleList shrinks.
    /// </summary>
    public void UpdateChildCell()
    {
        if(singleList.Count > 0)
        {
            unmarriedDesc.enabled = false;
        }else
        {
            unmarriedDesc.enabled = true;
            unmarriedDesc.text = TableManager.LangTable.GetLang(726).Replace("\\n", "\n");
        }
        foreach (ChildItem itemCell in childItems)
        {
            itemCell.UpdateWHChildCell();
        }
    }

    /// <summary>
    /// The local childItem shadows the field; this.childItem refers to the template being cloned.
    /// </summary>
    public void AddChildItem(int index)
    {
        GameObject obj = GameObject.Instantiate(this.childItem);
        obj.transform.SetParent(mGrid.gameObject.transform);
        ChildItem childItem = new ChildItem();
        childItem.InitChildItem(obj, index);
        childItems.Add(childItem);
    }

    /// <summary>
    /// Same rebuild as CreatChildCell but for marriedList, with no null check on yhGrid. An empty
    /// list shows lang entry 725.
    /// </summary>
    public void CreatYHChildCell()
    {
        NGUITools.DestroyChildren(yhGrid.gameObject.transform);
        yhChildItems.Clear();
        for (int i = 0; i < marriedList.Count; i++)
        {
            AddhChildItem(i);
        }

        if(marriedList.Count > 0)
        {
            marriedDesc.enabled = false;
        }else
        {
            marriedDesc.enabled = true;
            marriedDesc.text = TableManager.LangTable.GetLang(725);
        }
        yhGrid.Reposition();
    }

    /// <summary>
    /// Cells re-read marriedList by IndexPath, so CreatYHChildCell must run first whenever
    /// marriedList shrinks.
    /// </summary>
    public void UpdateYHChildCell()
    {
        if(marriedList.Count > 0)
        {
            marriedDesc.enabled = false;
        }else
        {
            marriedDesc.enabled = true;
            marriedDesc.text = TableManager.LangTable.GetLang(725);
        }
        foreach (YhChildItem itemCell in yhChildItems)
        {
            itemCell.UpdateYHChildCell();
        }
    }

    public void AddhChildItem(int index)
    {
        GameObject obj = GameObject.Instantiate(yhchildItem);
        obj.transform.SetParent(yhGrid.gameObject.transform);
        YhChildItem childItem = new YhChildItem();
        childItem.InitYhChildItem(obj, index);
        yhChildItems.Add(childItem);
    }
    /// <summary>
    /// Wraps one cloned unmarried cell. IndexPath is its position in the owning window's
    /// singleList.
    /// </summary>
    public class ChildItem
    {
        public UISprite Childbg;
        public UISprite shadowSp;
        public UILabel nameLab;
        public UILabel identityLab;
        public UILabel attributesLab;
        public UISprite marrayTag;
        public UILabel marrayLab;
        public UISprite AddSeat;
        public UILabel seatLabel;

        public GameObject childObj;
        public int IndexPath;
        public void InitChildItem(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            childObj = obj;
            IndexPath = index;
            Childbg = UnityUtil.FindChild(obj.transform, "Childbg").GetComponent<UISprite>();
            shadowSp = UnityUtil.FindChild(obj.transform, "shadowSp").GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            identityLab = UnityUtil.FindChild(obj.transform, "identityLab").GetComponent<UILabel>();
            attributesLab = UnityUtil.FindChild(obj.transform, "attributesLab").GetComponent<UILabel>();
            marrayTag = UnityUtil.FindChild(obj.transform, "marrayTag").GetComponent<UISprite>();
            marrayLab = UnityUtil.FindChild(obj.transform, "marrayLab").GetComponent<UILabel>();
            AddSeat = UnityUtil.FindChild(obj.transform, "AddSeat").GetComponent<UISprite>();
            seatLabel = UnityUtil.FindChild(obj.transform, "seatLabel").GetComponent<UILabel>();
            // The seat sprite is hidden on every cell.
            AddSeat.enabled = false;
            UpdateWHChildCell();
            // A click selects this cell and redraws only when it differs from the current whIndex.
            // It goes through the static _instance, so it needs a live window.
            UIWindow.AddMouseClickEvent(obj, (System.Object sender, System.EventArgs e) =>
            {
                if (_instance.whIndex != IndexPath)
                {
                    _instance.whIndex = IndexPath;
                    _instance.RefreshUI();
                }
            });
        }

        /// <summary>
        /// Name, identity and attribute text get one color tag for Sex 0 and another otherwise. The
        /// shadow marks the selected index. Tiqing shows the YiTiQin label while the countdown
        /// string is non-empty and lang entry 971 once it is empty. Hehun shows BeiJujue, and Null
        /// hides the tag. Any other status leaves the tag as it was.
        /// </summary>
        public void UpdateWHChildCell()
        {
            ChildAdultData autData = _instance.singleList[IndexPath];
            ChildData data = autData.Child;
            if (data.Sex == 0)
            {
                nameLab.text = "[5b9fbc]" + data.Name;
                identityLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, data.ChildEducationStr());
                attributesLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, data.attributes);
            }
            else
            {
                nameLab.text = "[ce473a]" + data.Name;
                identityLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, data.ChildEducationStr());
                attributesLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, data.attributes);
            }

            if(IndexPath == _instance.whIndex)
            {
                shadowSp.enabled = true;
            }else
            {
                shadowSp.enabled = false;
            }

            if(autData.Status == (int)CStatus.Null)
            {
                marrayTag.enabled = false;
            }
            else if(autData.Status == (int)CStatus.Tiqing)
            {
                marrayTag.enabled = true;
                string timeStr = PropStatic.GetDiffTimeStr(autData.ProposalTime);
                if (!string.IsNullOrEmpty(timeStr))
                {
                    marrayLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_YiTiQin);
                }else
                {
                    marrayLab.text = TableManager.LangTable.GetLang(971);
                }
            }
            else if(autData.Status == (int)CStatus.Hehun)
            {
                marrayTag.enabled = true;
                marrayLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_BeiJujue);
            }
        }
    }

    /// <summary>
    /// Wraps one cloned married cell. The left labels show the child and the right labels show
    /// adultData.Spouse. The two color tags swap sides according to the child's Sex.
    /// </summary>
    public class YhChildItem
    {
        UISprite shadowSp;
        UILabel lNameLab;
        UILabel lIdentityLab;
        UILabel lAttributeLab;
        UILabel rAttributeLab;
        UILabel rIdentityLab;
        UILabel rNameLab;
        UILabel timeLab;
        UILabel familyLab;

        GameObject YhObj;
        int IndexPath;
        public void InitYhChildItem(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            IndexPath = index;
            YhObj = obj;
            shadowSp = UnityUtil.FindChild(obj.transform, "shadowSp").GetComponent<UISprite>();
            lNameLab = UnityUtil.FindChild(obj.transform, "lNameLab").GetComponent<UILabel>();
            lIdentityLab = UnityUtil.FindChild(obj.transform, "lIdentityLab").GetComponent<UILabel>();
            lAttributeLab = UnityUtil.FindChild(obj.transform, "lAttributeLab").GetComponent<UILabel>();
            rAttributeLab = UnityUtil.FindChild(obj.transform, "rAttributeLab").GetComponent<UILabel>();
            rIdentityLab = UnityUtil.FindChild(obj.transform, "rIdentityLab").GetComponent<UILabel>();
            rNameLab = UnityUtil.FindChild(obj.transform, "rNameLab").GetComponent<UILabel>();
            timeLab = UnityUtil.FindChild(obj.transform, "timeLab").GetComponent<UILabel>();
            familyLab = UnityUtil.FindChild(obj.transform, "familyLab").GetComponent<UILabel>();
            UpdateYHChildCell();
            UIWindow.AddMouseClickEvent(obj, (System.Object sender, System.EventArgs e) =>
            {
                // Re-selects and redraws only when a different married cell is clicked.
                if(_instance.yhIndex != IndexPath)
                {
                    _instance.yhIndex = IndexPath;
                    _instance.RefreshUI();
                }
            });
        }

        public void UpdateYHChildCell()
        {
            ChildAdultData adultData = _instance.marriedList[IndexPath];
            ChildData single = adultData.Child;
            ChildData single2 = adultData.Spouse;
            if (single.Sex == 0)
            {
                lNameLab.text = "[5b9fbc]" + single.Name;
                lIdentityLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, single.ChildEducationStr());
                lAttributeLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, single.attributes);
                rNameLab.text = "[ce473a]" + single2.Name;
                rIdentityLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, single2.ChildEducationStr());
                rAttributeLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, single2.attributes);
            }
            else
            {
                lNameLab.text = "[ce473a]" + single.Name;
                ChildDegreeConfig degreeConfig = single.GetChildDegree();
                lIdentityLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, single.ChildEducationStr());
                lAttributeLab.text = "[ce473a]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, single.attributes);
                rNameLab.text = "[5b9fbc]" + single2.Name;
                rIdentityLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMar_ShenFen, single2.ChildEducationStr());
                rAttributeLab.text = "[5b9fbc]" + TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, single2.attributes);
            }
            // Each row shows the wedding date, the in-law name and whether it is the selected row.
            timeLab.text = PropStatic.GetTimeDayStr(adultData.WeddedTime);
            familyLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_QinJia, adultData.FatherInLawName);
            if (IndexPath == _instance.yhIndex)
            {
                shadowSp.enabled = true;
            }
            else
            {
                shadowSp.enabled = false;
            }
        }
    }
}
