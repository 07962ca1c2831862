/*
 * Runs a step-by-step tutorial overlay over the main UI. The static cursor (CurStepType, CurStep)
 * points into lists of NewPlayerConfig rows in TableManager.NewPlayerTable.upDic. Other windows
 * call TriggerNotice, which does the following in order: closes any open overlay through Cleanup2,
 * checks the current row's UiName and IsSame gate, loads the single instance, and calls InitUI.
 * InitUI either places highlight masks, or builds a dialogue list that RefreshUI steps through on
 * each click. When the dialogue runs out, Cleanup destroys the overlay, advances the cursor and
 * triggers the next row against the window that row's ID expects. Side tutorials (list keys 6–14)
 * use their own lists and PropStatic.NoticeBootJump flags, and leave the main cursor alone.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_NoticeBoot : UIWindow
{
    /// <summary>
    /// One line of dialogue. DesType 1 puts the speaker on the left and any other value puts it on
    /// the right. An empty NpcIcon or "1" makes the player the speaker. Dialogue is a LangTable
    /// key. ProgressType2 fills these from the config's six numbered slots.
    /// </summary>
    private class ItemObj
    {
        public int DesType;
        public string NpcIcon;
        public int Dialogue;
    }

    /// <summary>
    /// The single live overlay. LoadSelf sets it. Cleanup, Cleanup2 and OnDestroy clear it, so the
    /// next LoadSelf builds a new one.
    /// </summary>
    private static UI_NoticeBoot _instance = null;

    /// <summary>
    /// Highlight-only layout used when eCfg.Type is 1: four masks framing Kuang, with no portraits
    /// or text. AttachEvent wires no click handler to any of these objects.
    /// </summary>
    private GameObject BootType1;
    private UITexture TopMask;
    private UITexture BottomMask;
    private UITexture RightMask;
    private UITexture LeftMask;
    private UISprite Kuang;

    /// <summary>
    /// Layout used for every Type other than 1. It has the same mask-and-frame arrangement plus
    /// portraits and dialogue, and each of its masks and its frame advances the dialogue when
    /// clicked.
    /// </summary>
    private GameObject BootType2;
    private UITexture TopMask2;
    private UITexture BottomMask2;
    private UITexture RightMask2;
    private UITexture LeftMask2;
    private UISprite Kuang2;

    /// <summary>
    /// Full-screen click catcher. It is on only for a Type 2 step whose ItemSize1 is 10000, so a
    /// click anywhere still reaches OnBackBtn.
    /// </summary>
    private GameObject Mask;
    private UILabel Desc;
    private UILabel Continue;
    private ShowNetImage leftPic;
    private ShowNetImage LeftUserPic;        //如果是自己说话将显示自己的立绘
    private ShowNetImage LeftUserHead;
    private ShowNetImage rightPic;
    private ShowNetImage RightUserPic;       //如果是自己说话将显示自己的立绘
    private ShowNetImage RightUserHead;
    private ShowNetImage fightBg;

    private GameObject SkipBtn;

    /// <summary>
    /// Keys into upDic for the side tutorials. InitUI compares its argument against these and
    /// copies the match into the PropStatic.NoticeBootJump field with the same number.
    /// </summary>
    public static int JumpStepType6 = 6;
    public static int JumpStepType7 = 7;
    public static int JumpStepType8 = 8;
    public static int JumpStepType9 = 9;
    public static int JumpStepType10 = 10;
    public static int JumpStepType11 = 11;
    public static int JumpStepType12 = 12;
    public static int JumpStepType13 = 13;
    public static int JumpStepType14 = 14;


    /// <summary>
    /// Config row currently shown. InitUI sets it, and the click handlers read its ID after the
    /// overlay is up.
    /// </summary>
    private NewPlayerConfig eCfg;
    /// <summary>
    /// Index of the next talk to show. RefreshUI increments it after each display, so once the last
    /// talk is on screen it equals talks.Count.
    /// </summary>
    private int curTalkId;
    /// <summary>
    /// Key of the main list in upDic. It is static, as is CurStep (the index within that list), so
    /// the position survives the overlay being destroyed and reloaded.
    /// </summary>
    public static int CurStepType;
    public static int CurStep;

    /// <summary>
    /// Dialogue lines of the current step in slot order, with slots whose Dialogue is not positive
    /// left out.
    /// </summary>
    private List<ItemObj> talks = new List<ItemObj>();

    /// <summary>
    /// Set by InitUI when a side tutorial is shown. Cleanup and Cleanup2 read it so that closing a
    /// side tutorial does not call AddStep.
    /// </summary>
    private bool mIsJump = false;

    public UI_NoticeBoot()
    {          
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Advances the main sequence by one. The post-increment compares the old value, so
    /// PropStatic.NoticeBootID is recorded only when leaving the first step of a list. Example with
    /// a 3-entry list: 0→1 records the ID, 1→2 does nothing, and 2→3 hits Count, so CurStep resets
    /// to 0, the finished list is recorded on the server and in UIMain.stepDic, and CurStepType and
    /// NoticeBootID take the first list not done.
    /// </summary>
    public static void AddStep()
    {
        // With no list under CurStepType there is nothing to advance, so neither the cursor nor
        // the server state changes.
        if (!TableManager.NewPlayerTable.upDic.ContainsKey(CurStepType))
            return;
        List<NewPlayerConfig> next_list = TableManager.NewPlayerTable.upDic[CurStepType];
        if (CurStep++ == 0)
        {
            PropStatic.NoticeBootID = CurStepType;
        }
        if (CurStep == next_list.Count)
        {
            CurStep = 0;
            // Sends the list key that was just completed, before CurStepType is replaced two lines
            // down.
            AG_TcpManager.Singleton.SendNewPlayerSet((ushort)CurStepType);
            UIMain.GetInstance().stepDic[CurStepType] = 1;
            CurStepType = PropStatic.NoticeBootID = UIMain.GetInstance().GetCurStep();
            Debug.Log("AddStep() -- ChangeToNextStepType: " + CurStepType + "  CurStep: " + CurStep);
        }
    }

    /// <summary>
    /// Besides clearing _instance, this turns back on the three UIMain parts that OnInit hid. That
    /// happens even when the overlay is destroyed without going through Cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
        UIMain.GetInstance().ArrowPanel.SetActive(true);
        UIMain.GetInstance().HideTop.SetActive(true);
        UIMain.GetInstance().HideBottom.SetActive(true);
    }

    /// <summary>
    /// Closes the overlay, advances the main cursor, then immediately tries to show the new step.
    /// It passes the window that the new row's ID is meant to appear on, and TriggerNotice checks
    /// that window's root name against UiName.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Read before Destroy, because _instance is cleared straight after.
            bool isJump = _instance.mIsJump;
            _instance.Destroy();
            _instance = null;
            // A side tutorial ends here without moving the main cursor or opening anything else.
            if (isJump)
                return;
            AddStep();
            if (!TableManager.NewPlayerTable.upDic.ContainsKey(CurStepType))
                return;
            List<NewPlayerConfig> next_list = TableManager.NewPlayerTable.upDic[CurStepType];
            // After AddStep, CurStep is either the next index in the same list or 0 in the newly
            // chosen list.
            NewPlayerConfig next_cfg = next_list[CurStep];

            // Example: if the row after AddStep has ID 2009, the hero quality alert's current
            // instance is passed. If that instance is null and the row has a UiName, TriggerNotice
            // returns and the step waits.
            if (next_cfg.ID == 2008) {
                TriggerNotice(UI_HeroView.GetInstance());
            } else if (next_cfg.ID == 2009 || next_cfg.ID == 2010) {
                TriggerNotice(UI_HeroQuaUpAlert.GetInstance());
            } else if (next_cfg.ID == 2001) {
                TriggerNotice(UIMain.GetInstance());
            } else if (next_cfg.ID == 3002 || next_cfg.ID == 3003 || next_cfg.ID == 3004 || next_cfg.ID == 11001 || next_cfg.ID == 12001) {
                TriggerNotice(UIMain.GetInstance());
            } else if (next_cfg.ID == 3006) {
                TriggerNotice(UI_GirlListView.GetInstance());
            } else {
                // Passing null lets only rows whose UiName is empty or "0" open now.
                TriggerNotice(null);
            }
        }
    }

    /// <summary>
    /// Closes the current overlay and advances one step (unless it was a side tutorial) but does
    /// not trigger the next one.
    /// TriggerNotice calls it first so that a new step never stacks on an open overlay.
    /// </summary>
    public static void Cleanup2()
    {
        if (_instance != null)
        {
            bool isJump = _instance.mIsJump;
            _instance.Destroy();
            _instance = null;
            if (!isJump)
                AddStep();
        }
    }

    /// <summary>
    /// Returns the live overlay, or null when none is open.
    /// </summary>
    public static UI_NoticeBoot GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Creates the overlay only when none exists. TriggerNotice calls this twice in a row, and both
    /// calls return the same instance.
    /// </summary>
    public static UI_NoticeBoot LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_NoticeBoot>("Prefabs/UI/UI_NoticeBoot.prefab", false);
        }
        return _instance;
    }

    /// <summary>
    /// Looks up every widget by child name under the window root. A renamed prefab child leaves its
    /// field null.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();

        SkipBtn = FindChild("SkipBtn");
        BootType1 = FindChild("BootType1");
        TopMask = FindChildComponent<UITexture>("TopMask");
        BottomMask = FindChildComponent<UITexture>("BottomMask");
        RightMask = FindChildComponent<UITexture>("RightMask");
        LeftMask = FindChildComponent<UITexture>("LeftMask");
        Kuang = FindChildComponent<UISprite>("Kuang");

        BootType2 = FindChild("BootType2");      
        TopMask2 = FindChildComponent<UITexture>("TopMask2");
        BottomMask2 = FindChildComponent<UITexture>("BottomMask2");
        RightMask2 = FindChildComponent<UITexture>("RightMask2");
        LeftMask2 = FindChildComponent<UITexture>("LeftMask2");
        Kuang2 = FindChildComponent<UISprite>("Kuang2");

        Desc = FindChildComponent<UILabel>("Desc");
        Continue = FindChildComponent<UILabel>("Continue");
        leftPic = FindChildComponent<ShowNetImage>("leftPic");
        LeftUserPic = FindChildComponent<ShowNetImage>("LeftUserPic");
        LeftUserHead = FindChildComponent<ShowNetImage>("LeftUserHead");
        rightPic = FindChildComponent<ShowNetImage>("rightPic");
        RightUserPic = FindChildComponent<ShowNetImage>("RightUserPic");
        RightUserHead = FindChildComponent<ShowNetImage>("RightUserHead");
        rightPic = FindChildComponent<ShowNetImage>("rightPic");
        fightBg = FindChildComponent<ShowNetImage>("fightBg");
        Mask = FindChild("Mask");

        // Hides UIMain's arrow panel and top and bottom bars for as long as the overlay exists.
        // OnDestroy shows them again.
        UIMain.GetInstance().ArrowPanel.SetActive(false);
        UIMain.GetInstance().HideTop.SetActive(false);
        UIMain.GetInstance().HideBottom.SetActive(false);        

    }

    /// <summary>
    /// Entry point for showing a tutorial step. The win argument is the window making the call, or
    /// null.
    /// </summary>
    public static void TriggerNotice(UIWindow win)
    {
        // A SkipGuide value of 1 turns off every tutorial, including the side ones below.
        if (StateLogin.SkipGuide == 1)
        {
            return;
        }
        // If an overlay is open, Cleanup2 closes it and may advance CurStep, so the row read below
        // can be the one after the closed step.
        Cleanup2();
        if (!TableManager.NewPlayerTable.upDic.ContainsKey(CurStepType))
            return;
        List<NewPlayerConfig> next_list = TableManager.NewPlayerTable.upDic[CurStepType];
        NewPlayerConfig next_cfg = next_list[CurStep];

        // A row bound to a window (UiName not empty and not "0") waits until some window passes
        // itself in.
        if (!string.IsNullOrEmpty(next_cfg.UiName) && !"0".Equals(next_cfg.UiName) && win == null)
        {
            return;
        }

        // When a window is passed and UiName names one, its root object's name must match UiName
        // exactly, or the call is ignored.
        if (win != null && !string.IsNullOrEmpty(next_cfg.UiName) && !"0".Equals(next_cfg.UiName) && !win.WindowRoot.name.Equals(next_cfg.UiName))
        {
            return;
        }

        Debug.Log("TriggerNotice Checked: " + next_cfg.ID + "  CurStepType: " + CurStepType + "  CurStep: " + CurStep);

        // IsSame selects the condition for showing the row. Value 1 shows it unconditionally.
        // Values 2 and 6–14 return whether or not their condition holds. Values 3–5 fall through
        // to the side-tutorial scan below when their condition fails, as does any value not
        // listed.
        switch (next_cfg.IsSame)
        {
            case 1:
                LoadSelf().ShowWindow();
                LoadSelf().InitUI();
                return;
            case 2:
                // Requires player level 2 or more and the FuZhai scene to be active.
                if (PropStatic.userInfo.Level >= 2 && UIMain.GetInstance().FuZhai.activeSelf)
                {
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 3:
                if (UI_GirlListView.GetInstance() == null && PropStatic.propGirl.childList.Count >= 1 && UIMain.GetInstance().FuZhai.activeSelf)
                {
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                    return;
                }
                break;
            case 4:
                if (PropStatic.propGirl.adultChildDic.Count >= 1 && UIMain.GetInstance().FuZhai.activeSelf)
                {
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                    return;
                }
                break;
            case 5:
                // Shows the row if any adult child has Status 3 or 4. The loop returns at the
                // first such child.
                if (UIMain.GetInstance().FuZhai.activeSelf)
                {
                    foreach (KeyValuePair<ulong, ChildAdultData> kv in PropStatic.propGirl.adultChildDic)
                    {
                        if (kv.Value.Status == 3 || kv.Value.Status == 4)
                        {
                            LoadSelf().ShowWindow();
                            LoadSelf().InitUI();
                            return;
                        }
                    }
                }
                break;
            case 6:
                if (PropStatic.propHero.prisonData.PrisonerID > 0 && UIMain.GetInstance().ChangJing.activeSelf)
                {
                    // When this flag is non-zero, the step opens and is closed at once through Cleanup,
                    // which moves on to the next step without showing anything. The same pattern
                    // repeats in cases 7–14.
                    if (PropStatic.NoticeBootJump6 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 7:
                if (PropStatic.userInfo.Level >= 3 && UIMain.GetInstance().ChangJing.activeSelf)
                {
                    if (PropStatic.NoticeBootJump7 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 8:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 5)
                {
                    if (PropStatic.NoticeBootJump8 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 9:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 6)
                {
                    if (PropStatic.NoticeBootJump9 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 10:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 7)
                {
                    if (PropStatic.NoticeBootJump10 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 11:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 7)
                {
                    if (PropStatic.NoticeBootJump11 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 12:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.propHero.heroDic.Count >= 15)
                {
                    if (PropStatic.NoticeBootJump12 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 13:
                if (UIMain.GetInstance().ChangJing.activeSelf && PropStatic.propHero.heroDic.Count >= 30)
                {
                    if (PropStatic.NoticeBootJump13 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
            case 14:
                if (UI_GirlListView.GetInstance() == null && UIMain.GetInstance().FuZhai.activeSelf && PropStatic.propGirl.girlDic.Count >= 15)
                {
                    if (PropStatic.NoticeBootJump14 != 0) {
                        LoadSelf().ShowWindow();
                        Cleanup();
                        return;
                    }
                    LoadSelf().ShowWindow();
                    LoadSelf().InitUI();
                }
                return;
        }
        // Only while the main sequence is on a list key of 5 or lower, this shows the first side
        // tutorial whose flag is still 0 and whose condition holds, starting from entry 0 of its
        // own list. Example: at level 5 with ChangJing active and no prisoner, list 6 fails, so
        // list 7 is shown and list 8 is not checked on this call. Because InitUI sets the flag, a
        // tutorial shown once is skipped by later scans.
        if (CurStepType <= 5)
        {
            if (PropStatic.NoticeBootJump6 == 0 && PropStatic.propHero.prisonData.PrisonerID > 0 && UIMain.GetInstance().ChangJing.activeSelf)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType6);
            } else if (PropStatic.NoticeBootJump7 == 0 && PropStatic.userInfo.Level >= 3 && UIMain.GetInstance().ChangJing.activeSelf)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType7);
            } else if (PropStatic.NoticeBootJump8 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 5)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType8);
            } else if (PropStatic.NoticeBootJump9 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 6)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType9);
            } else if (PropStatic.NoticeBootJump10 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 7)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType10);
            } else if (PropStatic.NoticeBootJump11 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.userInfo.Level >= 7)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType11);
            } else if (PropStatic.NoticeBootJump12 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.propHero.heroDic.Count >= 15)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType12);
            } else if (PropStatic.NoticeBootJump13 == 0 && UIMain.GetInstance().ChangJing.activeSelf && PropStatic.propHero.heroDic.Count >= 30)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType13);
            } else if (PropStatic.NoticeBootJump14 == 0 && UI_GirlListView.GetInstance() == null && UIMain.GetInstance().FuZhai.activeSelf && PropStatic.propGirl.girlDic.Count >= 15)
            {
                LoadSelf().ShowWindow();
                LoadSelf().InitUI(JumpStepType14);
            }
        }      

    }

    /// <summary>
    /// An isJump of 0 shows row CurStep of list CurStepType. A non-zero isJump must be an upDic
    /// key: the method shows entry 0 of that list, stores the key in the matching NoticeBootJump
    /// flag, and marks this instance as a side tutorial.
    /// </summary>
    public void InitUI(int isJump = 0)
    {
        if (isJump != 0)
        {
            // The Dictionary indexer throws KeyNotFoundException if isJump is not a key.
            List<NewPlayerConfig> next_list = TableManager.NewPlayerTable.upDic[isJump];
            eCfg = next_list[0];
            if (isJump == JumpStepType6) {
                PropStatic.NoticeBootJump6 = isJump;
            } else if (isJump == JumpStepType7) {
                PropStatic.NoticeBootJump7 = isJump;
            } else if (isJump == JumpStepType8) {
                PropStatic.NoticeBootJump8 = isJump;
            } else if (isJump == JumpStepType9) {
                PropStatic.NoticeBootJump9 = isJump;
            } else if (isJump == JumpStepType10) {
                PropStatic.NoticeBootJump10 = isJump;
            } else if (isJump == JumpStepType11) {
                PropStatic.NoticeBootJump11 = isJump;
            } else if (isJump == JumpStepType12) {
                PropStatic.NoticeBootJump12 = isJump;
            } else if (isJump == JumpStepType13) {
                PropStatic.NoticeBootJump13 = isJump;
            } else if (isJump == JumpStepType14) {
                PropStatic.NoticeBootJump14 = isJump;
            }
            mIsJump = true;
        }
        else
        {
            List<NewPlayerConfig> next_list = TableManager.NewPlayerTable.upDic[CurStepType];
            eCfg = next_list[CurStep];
        }
        Debug.Log("TriggerNotice Execute: " + eCfg.ID + "  CurStepType: " + CurStepType + "  CurStep: " + CurStep);

        // Type 1 uses the highlight-only layout. Every other Type uses the dialogue layout and
        // then starts its talks.
        if (eCfg.Type == 1)
        {
            BootType1.SetActive(true);
            BootType2.SetActive(false);
            // When ItemSize1 is 10000, the else branch hides the frame and all four masks instead
            // of placing them.
            if (eCfg.ItemSize1 != 10000)
            {
                // The frame and each mask get a position and size taken directly from the row, in
                // the overlay's local coordinates.
                Kuang.gameObject.transform.localPosition = new Vector3(eCfg.ItemX, eCfg.ItemY, 0);
                Kuang.width = eCfg.ItemSize1;
                Kuang.height = eCfg.ItemSize2;
                TopMask.gameObject.transform.localPosition = new Vector3(eCfg.TopX, eCfg.TopY, 0);
                TopMask.width = eCfg.TopSize1;
                TopMask.height = eCfg.TopSize2;
                BottomMask.gameObject.transform.localPosition = new Vector3(eCfg.BottomX, eCfg.BottomY, 0);
                BottomMask.width = eCfg.BottomSize1;
                BottomMask.height = eCfg.BottomSize2;
                LeftMask.gameObject.transform.localPosition = new Vector3(eCfg.LeftX, eCfg.LeftY, 0);
                LeftMask.width = eCfg.LeftSize1;
                LeftMask.height = eCfg.LeftSize2;
                RightMask.gameObject.transform.localPosition = new Vector3(eCfg.RightX, eCfg.RightY, 0);
                RightMask.width = eCfg.RightSize1;
                RightMask.height = eCfg.RightSize2;

                // A non-zero SenceX scrolls a scene horizontally to that x, keeping y and z. The
                // five IDs listed move FuZhai, and every other ID moves ChangJing.
                if (eCfg.SenceX != 0)
                {
                    if (eCfg.ID == 3004 || eCfg.ID == 4001 || eCfg.ID == 5001 || eCfg.ID == 6001 || eCfg.ID == 15001)
                    {
                        Vector3 v = UIMain.GetInstance().FuZhai.gameObject.transform.localPosition;
                        UIMain.GetInstance().FuZhai.gameObject.transform.localPosition = new Vector3(eCfg.SenceX, v.y, v.z);
                    } else
                    {
                        Vector3 v = UIMain.GetInstance().ChangJing.gameObject.transform.localPosition;
                        UIMain.GetInstance().ChangJing.gameObject.transform.localPosition = new Vector3(eCfg.SenceX, v.y, v.z);
                    }
                }                
            } else
            {
                TopMask.gameObject.SetActive(false);
                BottomMask.gameObject.SetActive(false);
                LeftMask.gameObject.SetActive(false);
                RightMask.gameObject.SetActive(false);
                Kuang.gameObject.SetActive(false);
            }
        } else
        {            
            // The skip button is shown only for IDs 1001–1008, and only in this layout. The Type 1
            // branch does not touch it.
            if (eCfg.ID >= 1001 && eCfg.ID <= 1008)
            {
                SkipBtn.SetActive(true);
            } else
            {
                SkipBtn.SetActive(false);
            }
            BootType1.SetActive(false);
            BootType2.SetActive(true);
            if (eCfg.ItemSize1 != 10000)
            {
                Kuang2.gameObject.transform.localPosition = new Vector3(eCfg.ItemX, eCfg.ItemY, 0);
                Kuang2.width = eCfg.ItemSize1;
                Kuang2.height = eCfg.ItemSize2;
                TopMask2.gameObject.transform.localPosition = new Vector3(eCfg.TopX, eCfg.TopY, 0);
                TopMask2.width = eCfg.TopSize1;
                TopMask2.height = eCfg.TopSize2;
                BottomMask2.gameObject.transform.localPosition = new Vector3(eCfg.BottomX, eCfg.BottomY, 0);
                BottomMask2.width = eCfg.BottomSize1;
                BottomMask2.height = eCfg.BottomSize2;
                LeftMask2.gameObject.transform.localPosition = new Vector3(eCfg.LeftX, eCfg.LeftY, 0);
                LeftMask2.width = eCfg.LeftSize1;
                LeftMask2.height = eCfg.LeftSize2;
                RightMask2.gameObject.transform.localPosition = new Vector3(eCfg.RightX, eCfg.RightY, 0);
                RightMask2.width = eCfg.RightSize1;
                RightMask2.height = eCfg.RightSize2;
                // Mask is off while a highlight is placed, so clicks land on the mask pieces or
                // the frame, which AttachEvent wires to OnBackBtn.
                Mask.SetActive(false);

                if (eCfg.SenceX != 0)
                {
                    if (eCfg.ID == 3004 || eCfg.ID == 4001 || eCfg.ID == 5001 || eCfg.ID == 6001 || eCfg.ID == 15001)
                    {
                        Vector3 v = UIMain.GetInstance().FuZhai.gameObject.transform.localPosition;
                        UIMain.GetInstance().FuZhai.gameObject.transform.localPosition = new Vector3(eCfg.SenceX, v.y, v.z);
                    } else
                    {
                        Vector3 v = UIMain.GetInstance().ChangJing.gameObject.transform.localPosition;
                        UIMain.GetInstance().ChangJing.gameObject.transform.localPosition = new Vector3(eCfg.SenceX, v.y, v.z);
                    }
                }
            } else
            {
                TopMask2.gameObject.SetActive(false);
                BottomMask2.gameObject.SetActive(false);
                LeftMask2.gameObject.SetActive(false);
                RightMask2.gameObject.SetActive(false);
                Kuang2.gameObject.SetActive(false);
                Mask.SetActive(true);
            }
            // Order matters: ProgressType2 must fill talks before RefreshUI shows the first one.
            // If no slot has dialogue, RefreshUI calls Cleanup at once.
            ProgressType2();
            RefreshUI();
        }

        // IDs 1001–1008 and 3001–3003 hide the main window and activity buttons while they run. ID
        // 3004 shows them again, and OnBackBtn does the same for 1008.
        if ((eCfg.ID >= 1001 && eCfg.ID <= 1008)) {
            UIMain.GetInstance().HideWindow();
            UI_ActivityButtons.GetInstance().HideWindow();
        }
        if ((eCfg.ID >= 3001 && eCfg.ID <= 3003)) {            
            UIMain.GetInstance().HideWindow();
            UI_ActivityButtons.GetInstance().HideWindow();
        }
        if ((eCfg.ID == 3004)) {
            UIMain.GetInstance().ShowWindow();
            UI_ActivityButtons.GetInstance().ShowWindow();
        }

        // IDs 4001, 5001 and 6001 close each of these six windows before the step is shown.
        if (eCfg.ID == 4001 || eCfg.ID == 5001 || eCfg.ID == 6001) {
            UI_GirlListView.Cleanup();
            UI_GirlView.Cleanup();
            UI_ProduceView.Cleanup();
            UI_ArrairView.Cleanup();
            UI_ChildList.Cleanup();
            UI_MarriageView.Cleanup();
        }

    }

    /// <summary>
    /// Builds the talk list from the row's six slots and resets the read position. Example:
    /// Dialogue1 = 101, Dialogue2 = 0 and Dialogue3 = 102, with the rest 0, gives two talks, 101
    /// then 102.
    /// </summary>
    private void ProgressType2()
    {
        curTalkId = 0;

        ItemObj itemObj1 = new ItemObj();
        itemObj1.DesType = eCfg.DesType1;
        itemObj1.NpcIcon = eCfg.NpcIcon1;
        itemObj1.Dialogue = eCfg.Dialogue1;

        ItemObj itemObj2 = new ItemObj();
        itemObj2.DesType = eCfg.DesType2;
        itemObj2.NpcIcon = eCfg.NpcIcon2;
        itemObj2.Dialogue = eCfg.Dialogue2;

        ItemObj itemObj3 = new ItemObj();
        itemObj3.DesType = eCfg.DesType3;
        itemObj3.NpcIcon = eCfg.NpcIcon3;
        itemObj3.Dialogue = eCfg.Dialogue3;

        ItemObj itemObj4 = new ItemObj();
        itemObj4.DesType = eCfg.DesType4;
        itemObj4.NpcIcon = eCfg.NpcIcon4;
        itemObj4.Dialogue = eCfg.Dialogue4;

        ItemObj itemObj5 = new ItemObj();
        itemObj5.DesType = eCfg.DesType5;
        itemObj5.NpcIcon = eCfg.NpcIcon5;
        itemObj5.Dialogue = eCfg.Dialogue5;

        ItemObj itemObj6 = new ItemObj();
        itemObj6.DesType = eCfg.DesType6;
        itemObj6.NpcIcon = eCfg.NpcIcon6;
        itemObj6.Dialogue = eCfg.Dialogue6;

        if (itemObj1.Dialogue > 0)
        {
            talks.Add(itemObj1);
        }

        if (itemObj2.Dialogue > 0)
        {
            talks.Add(itemObj2);
        }

        if (itemObj3.Dialogue > 0)
        {
            talks.Add(itemObj3);
        }

        if (itemObj4.Dialogue > 0)
        {
            talks.Add(itemObj4);
        }

        if (itemObj5.Dialogue > 0)
        {
            talks.Add(itemObj5);
        }

        if (itemObj6.Dialogue > 0)
        {
            talks.Add(itemObj6);
        }

        // Loads the background picture named by PicDes and sets the white "click to continue"
        // prompt.
        fightBg.StartCorTexture(eCfg.PicDes);

        Continue.text = TableManager.LangTable.ColorLang(LangKey.UILevel_ClickContinue, LangTable.TextBai);
    }

    /// <summary>
    /// Shows talks[curTalkId] and moves the index on, or calls Cleanup once the index is past the
    /// end. With two talks: InitUI shows talk 0 (index becomes 1), and a click shows talk 1 (index
    /// becomes 2). The next click finds index == Count in OnBackBtn, which calls Cleanup.
    /// </summary>
    public void RefreshUI()
    {
        if (curTalkId >= talks.Count)
        {
            Cleanup();
            return;
        }
        ItemObj itemObj = talks[curTalkId];

        if (itemObj.DesType == 1) // left
        {
            // The player speaks here. The full portrait comes from the title's Skin when Title is
            // above 0, otherwise from the current level's Cloth, and the head uses the player's
            // avatar. Only one of the four portrait objects is left active.
            if (string.IsNullOrEmpty(itemObj.NpcIcon) || itemObj.NpcIcon == "1") {
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(true);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(false);
                if (PropStatic.userInfo.Title > 0) {
                    // The Title and Level values must be keys in their tables, or the indexer
                    // throws.
                    TitleConfig titlecfg = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
                    LeftUserPic.StartCorTexture(titlecfg.Skin);
                } else {
                    PlayerExpConfig expcfg = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
                    LeftUserPic.StartCorTexture(expcfg.Cloth);
                }
                LeftUserHead.StartCorTexture(PropStatic.userInfo.Avatar);
            } else {
                leftPic.gameObject.SetActive(true);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(false);
                // Shows an NPC portrait on the left and hides both right-side portraits.
                leftPic.StartCorTexture(itemObj.NpcIcon);
            }
        } else // right
        {            
            if (string.IsNullOrEmpty(itemObj.NpcIcon) || itemObj.NpcIcon == "1") {
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(false);
                RightUserPic.gameObject.SetActive(true);
                if (PropStatic.userInfo.Title > 0) {
                    TitleConfig titlecfg = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
                    RightUserPic.StartCorTexture(titlecfg.Skin);
                } else {
                    PlayerExpConfig expcfg = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
                    RightUserPic.StartCorTexture(expcfg.Cloth);
                }
                RightUserHead.StartCorTexture(PropStatic.userInfo.Avatar);
            } else {
                leftPic.gameObject.SetActive(false);
                LeftUserPic.gameObject.SetActive(false);
                rightPic.gameObject.SetActive(true);
                RightUserPic.gameObject.SetActive(false);
                rightPic.StartCorTexture(itemObj.NpcIcon);
            }
        }

        // Turns literal backslash-n pairs in the language text into real line breaks, then wraps
        // the text in the white colour prefix and the closing tag.
        string str = TableManager.LangTable.GetLang(itemObj.Dialogue);
        Desc.text = LangTable.TextBai + str.Replace("\\n", "\n") + LangTable.E;
        curTalkId++;
    }

    /// <summary>
    /// Each clickable part of the dialogue layout, plus the full-screen Mask, advances the
    /// dialogue. The skip button has its own handler.
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Mask", OnBackBtn);
        AddChildMouseClickEvent("TopMask2", OnBackBtn);
        AddChildMouseClickEvent("BottomMask2", OnBackBtn);
        AddChildMouseClickEvent("LeftMask2", OnBackBtn);
        AddChildMouseClickEvent("RightMask2", OnBackBtn);
        AddChildMouseClickEvent("Kuang2", OnBackBtn);
        AddChildMouseClickEvent("SkipBtn", OnSkipBtn);
    }

    /// <summary>
    /// Sets CurStep to 7 so that the AddStep inside Cleanup raises it to 8. In an 8-entry list that
    /// equals Count, so the list is recorded as done and the next list is chosen. Because 7 is not
    /// 0, AddStep's first-step branch does not run.
    /// </summary>
    public void OnSkipBtn(object sender, EventArgs e)
    {
        CurStep = 7;
        UIMain.GetInstance().ShowWindow();
        UI_ActivityButtons.GetInstance().ShowWindow();
        Cleanup();
        // eCfg still holds the row that was on screen, even though Cleanup has already destroyed
        // the overlay.
        if (eCfg.ID >= 1001 && eCfg.ID <= 1008)
        {
            PropStatic.NoticeBootID = CurStepType;
        }        
    }

    /// <summary>
    /// Advances the dialogue on each click, or closes the step when the last talk is already
    /// showing.
    /// </summary>
    public void OnBackBtn(object sender, EventArgs e)
    {
        // The 1001–1008 run hid the main window and activity buttons, and any click on row 1008
        // shows them again.
        if (eCfg.ID == 1008) {
            UIMain.GetInstance().ShowWindow();
            UI_ActivityButtons.GetInstance().ShowWindow();
        }
        // curTalkId equals talks.Count only after RefreshUI has displayed the last talk, so this
        // click ends the step.
        if (curTalkId == talks.Count)
        {
            Cleanup();
        }
        else
        {
            RefreshUI();
        }
        
    }
}
