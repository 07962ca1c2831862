/*
 * Drives the visit screen: it fills labels from TableManager lookups, shows the player's
 * resources, the remaining visit count and a ten-slot luck row, and lets the player drag a strip
 * of twelve buildings sideways. Data flows from PropStatic into RefreshUI, which stores the visit
 * operation in visitOperation for UpdateClover and OnVisitBtn to read, while OnUpdate watches the
 * countdown and re-requests the operation from the server when it ends. A visit sends
 * SendVisitGirl with flags taken from IsFast and PlayerPrefs. PlayAnimation needs enventData and
 * buildingConf set first; it tweens the strip to the chosen building and then opens the encounter
 * alert. One window exists at a time, held in _instance by LoadSelf and cleared by Cleanup or
 * OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_VisitView : UIWindow
{
    /// <summary>
    /// Toggled by the fast button and sent to the server as 1 or 0 in OnVisitBtn; RefreshUI shows
    /// its checkmark only for VIP 2 and above.
    /// </summary>
    public bool IsFast;
    /// <summary>
    /// Starts as an empty object so reads before the first RefreshUI don't hit null; RefreshUI
    /// replaces it with PropStatic.propGirl.visitOperation.
    /// </summary>
    public VisitOperationData visitOperation = new VisitOperationData();

    /// <summary>
    /// The single live window, set by LoadSelf and cleared by Cleanup and OnDestroy.
    /// </summary>
    private static UI_VisitView _instance;

    // TOP
    private UILabel naviLab;
    private UILabel ruleLab;
    private ShowNetImage UserIcon;
    private GameObject EffectPlayer;
    private UILabel ShiLiLabel;
    private UILabel GuanZhiLabel;
    private UILabel CoinVal;
    private UILabel BingVal;
    private UILabel LiangVal;
    private UILabel GoldVal;

    // MIDDLE
    private UILabel buildingLab1;
    private UILabel buildingLab2;
    private UILabel buildingLab3;
    private UILabel buildingLab4;
    private UILabel buildingLab5;
    private UILabel buildingLab6;
    private UILabel buildingLab7;
    private UILabel buildingLab8;
    private UILabel buildingLab9;
    private UILabel buildingLab10;
    private UILabel buildingLab11;
    private UILabel buildingLab12;
    private GameObject jiubaBtn;
    private GameObject gouwuBtn;
    private GameObject cantingBtn;
    private GameObject yuefuBtn;
    private GameObject guofangBtn;
    private GameObject jiaohuiBtn;
    private GameObject nvfuhaoBtn;
    private GameObject yiyuanBtn;
    private GameObject jiudianBtn;
    private GameObject dangkuiBtn;
    private GameObject sanhehuiBtn;
    private GameObject jingchaBtn;
    private GameObject buildingObj;
    private UITexture budingBg02;
    private UITexture budingBg03;
    private UITexture budingBg01;

    // BOTTOM
    private UILabel luckLab;
    private UIGrid luckGrid;
    public GameObject Clover;
    private UILabel visitNumLab;
    private UILabel vipDescLab;
    private UILabel btnTitle;
    private UISprite visitBtn;
    private UIButton visitButton;
    private UILabel fastLab;
    private UISprite duigou;
    private GameObject fastBtn;

    /// <summary>
    /// Hidden at init and shown for 0.8 seconds after each visit request.
    /// </summary>
    private GameObject ColiderMask;

    public UI_VisitView()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Destroys the window and nulls _instance, then switches back to the main screen's background
    /// music even when no window was open.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
        UIMain.GetInstance().PlayMainBgSound();
    }

    public static UI_VisitView GetInstance()
    {
        return _instance; ;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    /// <summary>
    /// Loads the prefab only when no instance exists, so repeated calls return the same window
    /// without reloading.
    /// </summary>
    public static UI_VisitView LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_VisitView>(
                "Prefabs/UI/XunFang/UI_VisitView.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        ColiderMask = this.FindChild("ColiderMask");
        ColiderMask.SetActive(false);

        #region Init

        // TOP
        naviLab = this.FindChildComponent<UILabel>("naviLab");
        ruleLab = this.FindChildComponent<UILabel>("ruleLab");
        UserIcon = this.FindChildComponent<ShowNetImage>("UserIcon");
        EffectPlayer = this.FindChild("EffectPlayer");
        // Stays hidden until RefreshUI finds enough experience for a level-up.
        EffectPlayer.SetActive(false);
        ShiLiLabel = this.FindChildComponent<UILabel>("ShiLiLabel");
        GuanZhiLabel = this.FindChildComponent<UILabel>("GuanZhiLabel");
        CoinVal = this.FindChildComponent<UILabel>("CoinVal");
        BingVal = this.FindChildComponent<UILabel>("BingVal");
        LiangVal = this.FindChildComponent<UILabel>("LiangVal");
        GoldVal = this.FindChildComponent<UILabel>("GoldVal");

        // MIDDLE
        buildingLab1 = this.FindChildComponent<UILabel>("buildingLab1");
        buildingLab2 = this.FindChildComponent<UILabel>("buildingLab2");
        buildingLab3 = this.FindChildComponent<UILabel>("buildingLab3");
        buildingLab4 = this.FindChildComponent<UILabel>("buildingLab4");
        buildingLab5 = this.FindChildComponent<UILabel>("buildingLab5");
        buildingLab6 = this.FindChildComponent<UILabel>("buildingLab6");
        buildingLab7 = this.FindChildComponent<UILabel>("buildingLab7");
        buildingLab8 = this.FindChildComponent<UILabel>("buildingLab8");
        buildingLab9 = this.FindChildComponent<UILabel>("buildingLab9");
        buildingLab10 = this.FindChildComponent<UILabel>("buildingLab10");
        buildingLab11 = this.FindChildComponent<UILabel>("buildingLab11");
        buildingLab12 = this.FindChildComponent<UILabel>("buildingLab12");

        budingBg02 = this.FindChildComponent<UITexture>("budingBg02");
        budingBg03 = this.FindChildComponent<UITexture>("budingBg03");
        budingBg01 = this.FindChildComponent<UITexture>("budingBg01");

        List<UILabel> buildLabList = new List<UILabel>() {
			buildingLab1,
			buildingLab2,
			buildingLab3,
			buildingLab4,
			buildingLab5,
			buildingLab6,
			buildingLab7,
			buildingLab8,
			buildingLab9,
			buildingLab10,
			buildingLab11,
			buildingLab12
		};
        // Label i shows building i+1's name, so BuildingTable must contain IDs 1 to 12; a missing
        // ID throws KeyNotFoundException from the dictionary indexer.
        for (int i = 0; i < buildLabList.Count; i++)
        {
            BuildingConfig conf =
                TableManager.BuildingTable.buildingDic[i + 1];
            buildLabList[i].text = TableManager.LangTable.GetLang(conf.BuildingName);
        }

        // Each button is renamed to its building ID as a string; AttachEvent binds clicks and
        // drags by these names and OnClickBuildingBtn recovers the ID with int.Parse, so the
        // button-to-number mapping here decides which building each button opens.
        jiubaBtn = this.FindChild("jiubaBtn");
        jiubaBtn.name = "1";
        gouwuBtn = this.FindChild("gouwuBtn");
        gouwuBtn.name = "2";
        cantingBtn = this.FindChild("cantingBtn");
        cantingBtn.name = "3";
        yuefuBtn = this.FindChild("yuefuBtn");
        yuefuBtn.name = "4";
        guofangBtn = this.FindChild("guofangBtn");
        guofangBtn.name = "5";
        jiaohuiBtn = this.FindChild("jiaohuiBtn");
        jiaohuiBtn.name = "6";
        nvfuhaoBtn = this.FindChild("nvfuhaoBtn");
        nvfuhaoBtn.name = "7";
        yiyuanBtn = this.FindChild("yiyuanBtn");
        yiyuanBtn.name = "8";
        jiudianBtn = this.FindChild("jiudianBtn");
        jiudianBtn.name = "9";
        dangkuiBtn = this.FindChild("dangkuiBtn");
        dangkuiBtn.name = "10";
        sanhehuiBtn = this.FindChild("sanhehuiBtn");
        sanhehuiBtn.name = "11";
        jingchaBtn = this.FindChild("jingchaBtn");
        jingchaBtn.name = "12";

        buildingObj = this.FindChild("buildingObj");

        // BOTTOM
        luckLab = this.FindChildComponent<UILabel>("luckLab");
        luckGrid = this.FindChildComponent<UIGrid>("luckGrid");
        Clover = this.FindChild("Clover");
        // Clover is a template: hidden here, it is cloned into luckGrid once per slot by
        // AddCloverItem.
        Clover.SetActive(false);
        visitNumLab = this.FindChildComponent<UILabel>("visitNumLab");
        vipDescLab = this.FindChildComponent<UILabel>("vipDescLab");
        btnTitle = this.FindChildComponent<UILabel>("btnTitle");
        visitBtn = this.FindChildComponent<UISprite>("visitBtn");
        // The same child visitBtn supplies both the sprite and the UIButton whose isEnabled gates
        // building clicks.
        visitButton = this.FindChildComponent<UIButton>("visitBtn");

        fastLab = this.FindChildComponent<UILabel>("fastLab");
        fastLab.text = TableManager.LangTable.GetLang(
            LangKey.UIVisit_FastVisit);
        duigou = this.FindChildComponent<UISprite>("duigou");
        fastBtn = this.FindChild("fastBtn");

        #endregion

        luckLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Lucky);
        vipDescLab.text = TableManager.LangTable.GetLang(
            LangKey.UIVisit_VIP2UnlockFastVisit);
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Visit);
        ruleLab.text = TableManager.LangTable.ColorLang(
            LangKey.UIHongYan_JiaoBiaoLabel,
            LangTable.TitleAn);

        // Requests the visit operation from the server as soon as the window initialises.
        AG_TcpManager.Singleton.SendGetVisitOperation();
    }

    public override void OnShowWindow()
    {
        // Switches to this screen's music; Cleanup restores the main screen's.
        SoundManage.Instance.PlayBGSound("Audio/xunfang.mp3");
        base.OnShowWindow();
    }

    /// <summary>
    /// Keeps OnUpdate from sending more than one SendGetVisitOperation after the countdown ends;
    /// RefreshUI and a running countdown clear it again.
    /// </summary>
    private bool timeOP = false;
    public override void OnUpdate()
    {
        // Reads PropStatic directly rather than the visitOperation field. With visits left nothing
        // runs here and the label keeps the count written by RefreshUI.
        if (PropStatic.propGirl.visitOperation.OperationInfo.TimesAvailable <= 0)
        {
            string timeStr = PropStatic.GetDiffTimeStr(PropStatic.propGirl.visitOperation.OperationInfo.AvailableTime);
            // When GetDiffTimeStr returns empty the operation is requested once; later frames send
            // nothing until timeOP is cleared.
            if (string.IsNullOrEmpty(timeStr))
            {
                if (!timeOP)
                {
                    AG_TcpManager.Singleton.SendGetVisitOperation();
                    timeOP = true;
                }
            }
            else
            {
                timeOP = false;
                // While waiting, the visit label shows the remaining time in place of the
                // available/limit count.
                visitNumLab.text = 
                    TableManager.LangTable.GetLang(LangKey.UIVisit_BodyStrength,
                        timeStr);
            }
        }
    }

    public void RefreshUI()
    {
        timeOP = false;
        // VIP 2 and above get the fast-visit toggle, with its checkmark restored from IsFast;
        // below that only the unlock hint shows.
        if (PropStatic.userInfo.VIP >= 2)
        {
            vipDescLab.enabled = false;
            fastBtn.SetActive(true);
            fastLab.enabled = true;
            duigou.enabled = IsFast;
        }
        else
        {
            vipDescLab.enabled = true;
            fastBtn.SetActive(false);
            fastLab.enabled = false;
        }

        // Both lookups use the current level: dic[Level] throws if the level is missing, while
        // TryGetValue leaves nextLvConf null at the top level.
        PlayerExpConfig playerExpConf =
            TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        PlayerExpConfig nextLvConf = null;
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1,
            out nextLvConf);
        // The effect shows when experience reaches the current level's Exp and a next level
        // exists, so at the last level it stays hidden.
        if (PropStatic.userInfo.Exp >= playerExpConf.Exp && nextLvConf != null)
        {
            EffectPlayer.SetActive(true);
        }
        else
        {
            EffectPlayer.SetActive(false);
        }

        // Written through _instance, which is this window when it came from LoadSelf; UpdateClover
        // and OnVisitBtn then read the stored value.
        _instance.visitOperation = PropStatic.propGirl.visitOperation;
        // TOP
        UserIcon.StartCorTexture(PropStatic.userInfo.Avatar);
        ShiLiLabel.text = TableManager.LangTable.GetLang(
            LangKey.UIVisit_Power,
            PropStatic.userInfo.GetShiLi());
        PlayerExpConfig lvlConf =
            TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        string lvlDesc = TableManager.LangTable.GetLang(lvlConf.PlayerLvDes);
        GuanZhiLabel.text = TableManager.LangTable.GetLang(
            LangKey.UIVisit_level,
            lvlDesc);

        CoinVal.text = PropStatic.userInfo.GetMoney();
        BingVal.text = PropStatic.userInfo.GetSoldier();
        LiangVal.text = PropStatic.userInfo.GetFood();
        GoldVal.text = PropStatic.userInfo.GetDiamond();

        // For example, 3 visits left of 5 gives "3/5" in the strength label.
        string timeStr = string.Format("{0}/{1}",
            visitOperation.OperationInfo.TimesAvailable, 
            visitOperation.OperationInfo.TimesLimited);
        visitNumLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_BodyStrength,
            timeStr);
        // With visits left the button says visit and uses anniu_1; with none, OnVisitBtn takes the
        // recovery branch, so the label and sprite switch to the restore state.
        if (visitOperation.OperationInfo.TimesAvailable > 0)
        {
            btnTitle.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Visit);
            btnTitle.effectColor = Color.HSVToRGB(37.0f / 255.0f, 88.0f / 255.0f, 241.0f / 255.0f);
            visitButton.normalSprite = "anniu_1";
            visitButton.pressedSprite = "anniu_1";
        }
        else
        {
            btnTitle.text = TableManager.LangTable.GetLang(LangKey.UIVisit_RestoreBody);
            btnTitle.effectColor = Color.HSVToRGB(1.0f / 255.0f, 74 / 255.0f, 232 / 255.0f);
            visitButton.normalSprite = "anniu_2";
            visitButton.pressedSprite = "anniu_2";
        }

        UpdateClover();
    }

    public void UpdateClover()
    {
        // Rounds Luck/10 up: Luck 35 gives 3 by integer division, 3.5 is greater, so 4 clovers;
        // Luck 40 gives exactly 4. Values above 100 still fill only the ten slots.
        int cloverNum = visitOperation.Luck / 10;
        float temp = visitOperation.Luck / 10.0f;
        if (temp > cloverNum)
        {
            cloverNum += 1;
        }

        // Old slots are removed so each call rebuilds the row from scratch.
        NGUITools.DestroyChildren(luckGrid.gameObject.transform);

        for (int i = 0; i < 10; i++)
        {
            // Slot i shows its icon when i < cloverNum, so filled slots come first.
            if (cloverNum - 1 < i)
            {
                AddCloverItem(false);
            }
            else
            {
                AddCloverItem(true);
            }
        }

        luckGrid.Reposition();
    }

    public void AddCloverItem(bool show)
    {
        // Clones the hidden template; SetParent keeps world placement, so InitCloverItem resets
        // local scale and position and activates the clone.
        GameObject cloverObj = GameObject.Instantiate(Clover);
        cloverObj.transform.SetParent(luckGrid.transform);
        CloverItem item = new CloverItem();
        item.InitCloverItem(cloverObj, show);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();

        // TOP
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("addButton", OnAddButton);
        AddChildMouseClickEvent("visitBtn", OnVisitBtn);
        AddChildMouseClickEvent("ChargeBtn", OnChargeBtn);
        AddChildMouseClickEvent("ruleBtn", OnRuleBtn);
        AddChildMouseClickEvent("UserIcon", OnUserIcon);

        // MIDDLE
        AddChildMouseClickEvent("1", OnClickBuildingBtn);
        AddChildMouseClickEvent("2", OnClickBuildingBtn);
        AddChildMouseClickEvent("3", OnClickBuildingBtn);
        AddChildMouseClickEvent("4", OnClickBuildingBtn);
        AddChildMouseClickEvent("5", OnClickBuildingBtn);
        AddChildMouseClickEvent("6", OnClickBuildingBtn);
        AddChildMouseClickEvent("7", OnClickBuildingBtn);
        AddChildMouseClickEvent("8", OnClickBuildingBtn);
        AddChildMouseClickEvent("9", OnClickBuildingBtn);
        AddChildMouseClickEvent("10", OnClickBuildingBtn);
        AddChildMouseClickEvent("11", OnClickBuildingBtn);
        AddChildMouseClickEvent("12", OnClickBuildingBtn);

        // BOTTOM
        AddChildMouseClickEvent("fastBtn", OnClickFastBtn);

        // Every building, the strip and the three backgrounds forward drags to OnChangJing, so
        // dragging any of them scrolls the same buildingObj.
        AddChildMouseDragEvent("1", OnChangJing);
        AddChildMouseDragEvent("2", OnChangJing);
        AddChildMouseDragEvent("3", OnChangJing);
        AddChildMouseDragEvent("4", OnChangJing);
        AddChildMouseDragEvent("5", OnChangJing);
        AddChildMouseDragEvent("6", OnChangJing);
        AddChildMouseDragEvent("7", OnChangJing);
        AddChildMouseDragEvent("8", OnChangJing);
        AddChildMouseDragEvent("9", OnChangJing);
        AddChildMouseDragEvent("10", OnChangJing);
        AddChildMouseDragEvent("11", OnChangJing);
        AddChildMouseDragEvent("12", OnChangJing);
        AddChildMouseDragEvent("buildingObj", OnChangJing);
        AddChildMouseDragEvent("budingBg02", OnChangJing);
        AddChildMouseDragEvent("budingBg03", OnChangJing);
        AddChildMouseDragEvent("budingBg01", OnChangJing);
    }

    /// <summary>
    /// Moves the strip horizontally by 1.5 times the drag and clamps it to plus or minus half of
    /// budingBg02's width less 320. Example: width 4000 gives a bound of 1680; x 1600 dragged by
    /// 100 becomes 1750 and is clamped to 1680. height holds the new x coordinate.
    /// </summary>
    public void OnChangJing(object sender, EventArgs e, Vector2 delta)
    {
        Vector3 oldPos = buildingObj.gameObject.transform.localPosition;
        float height = oldPos.x + delta.x * 1.5f;
        int bgHeight = (budingBg02.width / 2) - 320;
        if (Mathf.Abs(height) > bgHeight)
        {
            // The clamped side comes from the drag direction, not from the sign of the new
            // position.
            height = ((delta.x > 0) ? 1 : -1) * bgHeight;
        }

        buildingObj.transform.localPosition = 
            new Vector3(height, oldPos.y, oldPos.z);
    }

    public void OnUserIcon(object sender, EventArgs e)
    {
        UI_PlayerInfo.LoadSelf().ShowWindow();
        // Cleanup runs 0.2 seconds later, after the player info window has been shown.
        base.Invoke(Cleanup, 0.2f);
    }

    public void OnRuleBtn(object sender, EventArgs e)
    {
        UI_Rule.LoadSelf(10).ShowWindow();
    }

    public void OnClickFastBtn(object sender, EventArgs e)
    {
        IsFast = !IsFast;
        duigou.enabled = IsFast;
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        // Closing the screen also closes the encounter item alert before this window.
        UI_EncounterItemAlert.Cleanup();
        Cleanup();
    }

    public void OnChargeBtn(object sender, EventArgs e)
    {
        UI_Charge.LoadSelf().ShowWindow();
    }

    public void OnClickBuildingBtn(object sender, EventArgs e)
    {
        // PlayAnimation disables visitButton until ShowDlg, so buildings can't be opened while the
        // strip tweens to a result.
        if (!visitButton.isEnabled)
        {
            return;
        }

        // Relies on the names set in OnInit; a non-numeric name would throw in int.Parse.
        GameObject btnObj = (GameObject)sender;
        int buildingId = int.Parse(btnObj.name);
        // Collects every visit config for this building; the list can be empty and is passed as is
        // to UI_VisitFigureAlert.
        List<BuildingVisitConfig> tempList = new List<BuildingVisitConfig>();
        foreach (int id in TableManager.BuildingVisitTable.visitDic.Keys)
        {
            BuildingVisitConfig visitConf = 
                TableManager.BuildingVisitTable.visitDic[id];
            if (visitConf.BuildingID == buildingId)
            {
                tempList.Add(visitConf);
            }
        }

        UI_VisitFigureAlert.LoadSelf(tempList, buildingId).ShowWindow();
    }

    public void OnAddButton(object sender, EventArgs e)
    {
        // Refreshes the visit operation from the server while the luck alert opens.
        AG_TcpManager.Singleton.SendGetVisitOperation();
        UI_AddLuckAlert.LoadSelf().ShowWindow();
    }

    public void OnVisitBtn(object sender, EventArgs e)
    {
        // With visits left this sends a visit; otherwise it offers to spend item 27 on a recovery
        // request, or reports that the item is missing.
        if (visitOperation.OperationInfo.TimesAvailable > 0)
        {
            int isFast = IsFast ? 1 : 0;
            ushort Sliversigns = 0;
            ushort Foodsigns = 0;
            // Each flag is 1 only when the stored preference equals 1; any other value, including
            // an absent key, sends 0.
            if (PlayerPrefs.GetInt("sliverLuck") == 1)
            {
                Sliversigns = 1;
            }
            if (PlayerPrefs.GetInt("foodLuck") == 1)
            {
                Foodsigns = 1;
            }
            // PlayerPrefs.GetInt returns 0 for a missing key, so an unset or zero luck value is
            // stored as 90 before being read back and sent.
            int setLuck = 90;
            if (PlayerPrefs.GetInt("setLuck") == 0)
            {
                PlayerPrefs.SetInt("setLuck", 90);
            }
            setLuck = PlayerPrefs.GetInt("setLuck");

            // The mask stays up for 0.8 seconds, the same length as PlayAnimation's tween; the
            // waiting indicator appears after the request is sent.
            ColiderMask.SetActive(true);
            Invoke(ResetColider, 0.8f);
            AG_TcpManager.Singleton.SendVisitGirl((ushort)isFast,
                (ushort)setLuck,
                Sliversigns,
                Foodsigns);
            UICWaiting.ShowWaiting();
        }
        else
        {
            if (PropStatic.propItem.MyItemCountForId(27) > 0)
            {
                ItemConfig itemConf = TableManager.ItemTable.ItemDic[27];
                string name = TableManager.LangTable.GetLang(itemConf.Name);

                string content = 
                    TableManager.LangTable.GetLang(LangKey.UIVisit_ConfirmStrength,
                    name);
                string confirmStr = TableManager.LangTable.GetLang(
                    LangKey.UI_Confirm);
                string cancelStr = TableManager.LangTable.GetLang(
                    LangKey.UI_Cancel);
                // Confirm sends the recovery request and cancel does nothing; both callbacks
                // return true.
                UIMessage.ShowTwo(27,
                    content,
                    confirmStr,
                    cancelStr,
                    (string sss) => {
                        AG_TcpManager.Singleton.SendRecoveryVisitOperation();
                        return true;
                    }, (string sss) => {
                        return true;
                    });
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(
                    LangKey.UIAffair_NoTheItem),
                    1.5f,
                    true);
            }
        }
    }

    private void ResetColider()
    {
        // Runs through Invoke after OnVisitBtn; the mask is checked for null before it is hidden.
        if (ColiderMask != null)
        {
            ColiderMask.SetActive(false);
        }
    }

    /// <summary>
    /// Must be set before PlayAnimation: enventData is handed to UI_EncounterAlert and buildingConf
    /// chooses the tween target.
    /// </summary>
    public VistitEventData enventData;
    public BuildingConfig buildingConf;
    /// <summary>
    /// Disables visitButton and tweens buildingObj for 0.8 seconds to the chosen building; 0.2
    /// seconds after the tween ends, ShowDlg re-enables the button and opens the encounter alert.
    /// </summary>
    public void PlayAnimation()
    {
        visitButton.isEnabled = false;
        TweenPosition tweenPos = TweenPosition.Begin(buildingObj,
            0.8f,
            this.GetBuildPos());
        tweenPos.SetOnFinished(ShowResult);
    }

    private void ShowResult()
    {
        Invoke(ShowDlg, 0.2f);
    }

    private void ShowDlg()
    {
        visitButton.isEnabled = true;
        UI_EncounterAlert.AlertShowGirl(enventData);
    }

    /// <summary>
    /// Maps building IDs 1 to 12 to fixed strip positions, x falling from 1705 to -1700 with y
    /// fixed at 69; any other ID returns the origin.
    /// </summary>
    private Vector3 GetBuildPos()
    {
        switch (buildingConf.ID)
        {
            case 1:
                return new Vector3(1705, 69, 0);

            case 2:
                return new Vector3(1404, 69, 0);

            case 3:
                return new Vector3(1070, 69, 0);

            case 4:
                return new Vector3(751, 69, 0);

            case 5:
                return new Vector3(446, 69, 0);

            case 6:
                return new Vector3(188, 69, 0);

            case 7:
                return new Vector3(-89, 69, 0);

            case 8:
                return new Vector3(-361, 69, 0);

            case 9:
                return new Vector3(-695, 69, 0);

            case 10:
                return new Vector3(-1033, 69, 0);

            case 11:
                return new Vector3(-1390, 69, 0);

            case 12:
                return new Vector3(-1700, 69, 0);

            default:
                return Vector3.zero;
        }
    }

    /// <summary>
    /// Sets up one cloned slot; the object holds only the icon reference and is not kept after
    /// AddCloverItem returns.
    /// </summary>
    public class CloverItem
    {
        private UISprite CloverIcon;

        public void InitCloverItem(GameObject cloverObj, bool show)
        {
            cloverObj.SetActive(true);
            cloverObj.transform.localScale = Vector3.one;
            cloverObj.transform.localPosition = Vector3.zero;
            CloverIcon =
                UnityUtil.FindChild(cloverObj.transform, "CloverIcon").gameObject.GetComponent<UISprite>();
            // Only the icon sprite follows show, so an unfilled slot stays active with its icon
            // hidden.
            CloverIcon.enabled = show;
        }
    }
}
