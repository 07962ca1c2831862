/*
 * Runs the game's main screen window. One cached instance, created by LoadSelf and cleared by
 * OnDestroy or Cleanup, holds the player summary, resource counters, menu labels and two pannable
 * backdrops: the FuZhai home view and the ChangJing scene view, which OnOutInBtn switches between.
 * OnInit must run first because it finds every child object by name, fills labels, sends the
 * opening server requests and starts a reachability-polling coroutine; the click and drag handlers
 * registered in AttachEvent rely on those references. Server replies and property notifications
 * come back through OnPropertyChanged and the other notify callbacks, which update red dots, the
 * beginner-guide step table stepDic and the main task badge, while RefreshUI and RefreshPlayerUI
 * redraw from PropStatic data and a hint reply. Most click handlers open another window, send a
 * request, or show a short HUD message when a level or roster-size gate is not met.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class UIMain : UIWindow
{
    /// <summary>
    /// Shared instance returned by GetInstance and filled by LoadSelf; OnDestroy clears it only
    /// while it still points at this object, so destroying another UIMain does not drop the current
    /// one.
    /// </summary>
    static UIMain _instance = null;

    /// <summary>
    /// Found again by name in OnInit, which overrides any inspector assignment; Cleanup deactivates
    /// both groups before destroying the window.
    /// </summary>
    public GameObject HideTop;
    public GameObject HideBottom;
    /// <summary>
    /// Home-view characters and their Spine counterparts; RefreshPlayerUI shows or hides each pair
    /// together.
    /// </summary>
    GameObject HongYan;
    GameObject HongYanSpine;
    GameObject ZiSi;
    GameObject ZiSiSpine;
    GameObject MeiPo;
    GameObject MeiPoSpine;
    GameObject GuanJia;
    GameObject GuanJiaSpine;

    /// <summary>
    /// Its sprite name doubles as the toggle's visual state: zhujiemian_9_1 after InitUI, then
    /// swapped on every OnOutInBtn call.
    /// </summary>
    public UISprite OutInBtn;

    public UILabel PName;
    public ShowNetImage UserIcon;
    public UILabel ShiLiLabel;
    public UILabel GuanZhiLabel;
    public UILabel CoinVal;        //银两
    public UILabel BingVal;        //兵力
    public UILabel LiangVal;       //粮食
    public UILabel GoldVal;        //金块

    /// <summary>
    /// FuncBtn1 active means the home view is showing; OnOutInBtn reads its activeInHierarchy to
    /// decide which way to switch.
    /// </summary>
    public GameObject FuncBtn1;
    public GameObject FuncBtn2;

    public UILabel TalkLabel;       //聊天文本

    public UISprite OpenFuncBg;
    public UILabel OpenFuncLabel;
    public UISprite OpenFuncSp;
    public UISprite OpenFuncIcon;
    public UISprite MainOpenSp;
    public UILabel mainTaskLabel;
    public UISprite mainTaskIcon;
    public UISprite MainTaskBg;

    /// <summary>
    /// Taken from the MainOpenSp child, so it scales the same object whose sprite
    /// OnAchievementChanged swaps.
    /// </summary>
    public TweenScale mainTaskTween;
    public GameObject mainTaskEff;

    public UILabel HelpName;
    public UILabel MailName;
    public UILabel SetupName;
    public UILabel knightLabel;
    public UILabel bagLabel;
    public UILabel taskLabel;
    public UILabel achieveLabel;
    public UILabel marketLabel;
    public UILabel welfareLabel;    

    /// <summary>
    /// The two backdrops; their local x positions are what the drag and arrow handlers move, and
    /// InitUI and OnOutInBtn switch which one is active.
    /// </summary>
    public GameObject FuZhai;
    public UITexture FuZhaiBg;
    public GameObject ChangJing;
    public GameObject FBEffects;
    public UITexture ChangJingBg;

    public UIScrollView ScrollView;

    /// <summary>
    /// These badges start hidden in OnInit. RefreshRed drives the mail and welfare badges,
    /// OnTaskRedChanged the task badge and OnAchievementChanged the achievement badge.
    /// </summary>
    public GameObject taskRedPoint;
    public GameObject achieveRedPoint;
    public GameObject welfareRedPoint;
    public GameObject mailRed;

    public override void OnDestroy()
    {
        // Stops the reachability coroutine. It runs on MainGame rather than on this window, so it
        // would keep polling after the window is gone.
        base.OnDestroy();
        if (_NetworkCo != null)
        {
            MainGame.Singleton.StopCoroutine(_NetworkCo);
            _NetworkCo = null;
        }
        if (_instance == this)
        {
            _instance = null;            
        }
    }

    /// <summary>
    /// Level-up effect that RefreshUI shows or hides from the experience check.
    /// </summary>
    public GameObject EffectPlayer;
    public GameObject ArrowPanel;

    public UIMain()
    {
        // Places this window on the main layer used by UIManager.
        WindowLayer = UIManager.LayerID.main;
    }   

    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Hides the top and bottom groups, destroys the window and drops the cached instance,
            // so the next LoadSelf builds a new one. The activity-button window is cleaned up even
            // when no main window exists.
            _instance.HideTop.SetActive(false);
            _instance.HideBottom.SetActive(false);
            _instance.Destroy(true, true);            
            _instance = null;
        }   
        UI_ActivityButtons.Cleanup();
    }

    public static UIMain GetInstance()
    {
        return _instance;
    }

    public static UIMain LoadSelf()
    {
        if (_instance == null)
        {
            // Loads the prefab only when no instance is cached; later calls return the same object
            // until OnDestroy or Cleanup clears it.
            _instance = UIManager.Singleton.LoadUI<UIMain>("Prefabs/UI/UIMain.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        // Every reference below is found by child name, so renaming an object in the prefab breaks
        // the matching lookup. The badge objects are used right away with SetActive.
        HideTop = this.FindChild("HideTop", null);
        HideBottom = this.FindChild("HideBottom", null);
        ArrowPanel = this.FindChild("ArrowPanel", null);

        HongYan = this.FindChild("HongYan", null);
        HongYanSpine = this.FindChild("HongYanSpine", null);
        ZiSi = this.FindChild("ZiSi", null);
        ZiSiSpine = this.FindChild("ZiSiSpine", null);
        MeiPo = this.FindChild("MeiPo", null);
        MeiPoSpine = this.FindChild("MeiPoSpine", null);
        GuanJia = this.FindChild("GuanJia", null);
        GuanJiaSpine = this.FindChild("GuanJiaSpine", null);
        FBEffects = this.FindChild("FBEffects", null);
        EffectPlayer = this.FindChild("EffectPlayer", null);

        taskRedPoint = this.FindChild("taskRedPoint", null);
        achieveRedPoint = this.FindChild("achieveRedPoint", null);
        welfareRedPoint = this.FindChild("welfareRedPoint", null);
        mailRed = this.FindChild("mailRed", null);

        taskRedPoint.SetActive(false);
        achieveRedPoint.SetActive(false);
        welfareRedPoint.SetActive(false);
        mailRed.SetActive(false);

        FuZhai = this.FindChild("FuZhai", null);
        FuZhaiBg = FuZhai.GetComponent<UITexture>();
        ChangJing = this.FindChild("ChangJing", null);
        ChangJingBg = ChangJing.GetComponent<UITexture>();
        ScrollView = this.FindChildComponent<UIScrollView>("ScrollView", null);

        OutInBtn = this.FindChildComponent<UISprite>("OutInBtn", null);
        PName = this.FindChildComponent<UILabel>("PName", null);
        UserIcon = this.FindChildComponent<ShowNetImage>("UserIcon", null);
        ShiLiLabel = this.FindChildComponent<UILabel>("ShiLiLabel", null);
        GuanZhiLabel = this.FindChildComponent<UILabel>("GuanZhiLabel", null);
        CoinVal = this.FindChildComponent<UILabel>("CoinVal", null);
        BingVal = this.FindChildComponent<UILabel>("BingVal", null);
        LiangVal = this.FindChildComponent<UILabel>("LiangVal", null);
        GoldVal = this.FindChildComponent<UILabel>("GoldVal", null);
        FuncBtn1 = this.FindChild("FuncBtn1", null);
        FuncBtn2 = this.FindChild("FuncBtn2", null);
        TalkLabel = this.FindChildComponent<UILabel>("TalkLabel", null);
        TalkLabel.text = string.Empty;
        OpenFuncBg = this.FindChildComponent<UISprite>("OpenFuncBg", null);
        OpenFuncLabel = this.FindChildComponent<UILabel>("OpenFuncLabel", null);

        OpenFuncSp = this.FindChildComponent<UISprite>("OpenFuncSp", null);
        OpenFuncIcon = this.FindChildComponent<UISprite>("OpenFuncIcon", null);
        MainOpenSp = this.FindChildComponent<UISprite>("MainOpenSp", null);
        mainTaskLabel = this.FindChildComponent<UILabel>("mainTaskLabel", null);
        mainTaskIcon = this.FindChildComponent<UISprite>("mainTaskIcon", null);
        MainTaskBg = this.FindChildComponent<UISprite>("MainTaskBg", null);
        mainTaskTween = this.FindChildComponent<TweenScale>("MainOpenSp", null);
        mainTaskEff = this.FindChild("mainTaskEff", null);

        HelpName = this.FindChildComponent<UILabel>("HelpName", null);
        MailName = this.FindChildComponent<UILabel>("MailName", null);
        SetupName = this.FindChildComponent<UILabel>("SetupName", null);
        knightLabel = this.FindChildComponent<UILabel>("knightLabel", null);
        bagLabel = this.FindChildComponent<UILabel>("bagLabel", null);
        taskLabel = this.FindChildComponent<UILabel>("taskLabel", null);
        achieveLabel = this.FindChildComponent<UILabel>("achieveLabel", null);
        marketLabel = this.FindChildComponent<UILabel>("marketLabel", null);
        welfareLabel = this.FindChildComponent<UILabel>("welfareLabel", null);        

        // The activity-button window is loaded before RefreshUI, because RefreshRed reaches it
        // through UI_ActivityButtons.GetInstance and OnOutInBtn later shows and hides it.
        UI_ActivityButtons.LoadSelf().HideWindow();

        // InitUI sets the home view as the starting state and fills the static labels, RefreshUI
        // fills player values and badges, and InitPlayerUI labels the buildings and characters.
        // RefreshUI depends on EffectPlayer and the badge objects found above.
        InitUI();
        RefreshUI();

        InitPlayerUI();

        SoundManage.Instance.PlayBGSound("Audio/fuzhai.mp3");

        // Device type sent to the server: 1 for iPhone, 2 for Android, 0 for any other runtime
        // platform.
        ushort platform = 0;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            platform = 1;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            platform = 2;
        }
        // Opening requests. Their replies arrive asynchronously, and the NewPlayer reply comes
        // back through OnPropertyChanged.
        AG_TcpManager.Singleton.SendUpdatePlayerDevice(platform, SystemInfo.operatingSystem, SystemInfo.deviceModel);
        AG_TcpManager.Singleton.SendGetEventHint();
        AG_TcpManager.Singleton.SendVIPAwardGetInfo();
        AG_TcpManager.Singleton.SendNewPlayer();

        // Marks every guide step from 1 to MaxType - 1 as not done. GetCurStep reads these keys
        // with the indexer, so each key must exist before it is called.
        for (int i = 1; i <= (int)NewPlayerStepType.MaxType - 1; i++)
        {
            stepDic[i] = 0;
        }

        // Started on MainGame; the handle is kept so OnDestroy can stop it.
        _NetworkCo = MainGame.Singleton.StartCoroutine(_CheckNetworkCo());
    }

    private Coroutine _NetworkCo = null;
    /// <summary>
    /// Last seen reachability: -1 before the first sample, then 0 for none, 1 for carrier data and
    /// 2 for local network.
    /// </summary>
    int _curnet = -1;
    /// <summary>
    /// One cached two-second wait, reused by every loop iteration.
    /// </summary>
    WaitForSeconds wfs = new WaitForSeconds(2.0f);
    IEnumerator _CheckNetworkCo()
    {
        // Checks reachability every two seconds and shows the disconnect dialog whenever the state
        // differs from the previous sample; the first sample only records a state. Example:
        // _curnet at 2, then a carrier-data sample, shows the dialog and sets _curnet to 1; more
        // carrier-data samples show nothing further.
        while (true)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                if (_curnet != 0 && _curnet != -1)
                {
                    UIMessage.ShowDisconnctDlg();
                }
                _curnet = 0;
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                if (_curnet != 1 && _curnet != -1)
                {
                    UIMessage.ShowDisconnctDlg();
                }
                _curnet = 1;
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                if (_curnet != 2 && _curnet != -1)
                {
                    UIMessage.ShowDisconnctDlg();
                }
                _curnet = 2;
            }

            yield return wfs;
        }
    }

    /// <summary>
    /// Building and character labels, filled in InitPlayerUI.
    /// </summary>
    UILabel GuanKaName;
    UILabel MaoYiName;
    UILabel XunFangName;
    UILabel LiuFangName;
    UILabel GuildName;
    UILabel YaMenName;
    UILabel YanHuiName;
    UILabel TaoFaName;
    UILabel NeiGeName;
    UILabel HanLinName;
    UILabel FuBenName;
    UILabel PalaceName;
    UILabel XueYuanName;
    UILabel HomeName;
    UILabel LaoFangName;
    UILabel RankName;

    UILabel HuaAnName;
    GameObject HuaAnImg;
    UILabel HuaAnTalk;
    UILabel ZiSiName;
    GameObject ZiSiImg;
    UILabel ZiSiTalk;
    UILabel HongYanName;
    GameObject HongYanImg;
    UILabel HongYanTalk;
    UILabel MeiPoName;
    GameObject MeiPoImg;
    UILabel MeiPoTalk;
    UILabel GirlLiuFangName;
    GameObject GirlLiuFangImg;
    UILabel GirlLiuFangTalk;
    UILabel GuanJiaName;
    GameObject GuanJiaImg;
    UILabel GuanJiaTalk;
    UILabel ZhengJiName;
    GameObject ZhengJiImg;
    UILabel ZhengJiTalk;

    public void InitPlayerUI()
    {
        // Each building label gets its text from LangTable.ColorLang with a numeric id and the
        // TextBai style.
        GuanKaName = this.FindChildComponent<UILabel>("GuanKaName", null);
        GuanKaName.text = TableManager.LangTable.ColorLang(2110, LangTable.TextBai);
        MaoYiName = this.FindChildComponent<UILabel>("MaoYiName", null);
        MaoYiName.text = TableManager.LangTable.ColorLang(2106, LangTable.TextBai);
        XunFangName = this.FindChildComponent<UILabel>("XunFangName", null);
        XunFangName.text = TableManager.LangTable.ColorLang(2101, LangTable.TextBai);
        LiuFangName = this.FindChildComponent<UILabel>("LiuFangName", null);
        LiuFangName.text = TableManager.LangTable.ColorLang(2108, LangTable.TextBai);
        GuildName = this.FindChildComponent<UILabel>("GuildName", null);
        GuildName.text = TableManager.LangTable.ColorLang(2105, LangTable.TextBai);
        YaMenName = this.FindChildComponent<UILabel>("YaMenName", null);
        YaMenName.text = TableManager.LangTable.ColorLang(2107, LangTable.TextBai);
        YanHuiName = this.FindChildComponent<UILabel>("YanHuiName", null);
        YanHuiName.text = TableManager.LangTable.ColorLang(2115, LangTable.TextBai);
        TaoFaName = this.FindChildComponent<UILabel>("TaoFaName", null);
        TaoFaName.text = TableManager.LangTable.ColorLang(2114, LangTable.TextBai);
        NeiGeName = this.FindChildComponent<UILabel>("NeiGeName", null);
        NeiGeName.text = TableManager.LangTable.ColorLang(2113, LangTable.TextBai);
        HanLinName = this.FindChildComponent<UILabel>("HanLinName", null);
        HanLinName.text = TableManager.LangTable.ColorLang(2116, LangTable.TextBai);
        FuBenName = this.FindChildComponent<UILabel>("FuBenName", null);
        FuBenName.text = TableManager.LangTable.ColorLang(2117, LangTable.TextBai);
        PalaceName = this.FindChildComponent<UILabel>("PalaceName", null);
        PalaceName.text = TableManager.LangTable.ColorLang(2109, LangTable.TextBai);
        XueYuanName = this.FindChildComponent<UILabel>("XueYuanName", null);
        XueYuanName.text = TableManager.LangTable.ColorLang(2111, LangTable.TextBai);
        HomeName = this.FindChildComponent<UILabel>("HomeName", null);
        HomeName.text = TableManager.LangTable.ColorLang(2112, LangTable.TextBai);
        LaoFangName = this.FindChildComponent<UILabel>("LaoFangName", null);
        LaoFangName.text = TableManager.LangTable.ColorLang(2103, LangTable.TextBai);
        RankName = this.FindChildComponent<UILabel>("RankName", null);
        RankName.text = TableManager.LangTable.ColorLang(2104, LangTable.TextBai);

        // For each character, the name and talk text are set, and the hint image starts hidden
        // until RefreshPlayerUI turns it on.
        HuaAnName = this.FindChildComponent<UILabel>("HuaAnName", null);
        HuaAnImg = this.FindChild("HuaAnImg", null);
        HuaAnTalk = this.FindChildComponent<UILabel>("HuaAnTalk", null);
        HuaAnName.text = TableManager.LangTable.ColorLang(2003, LangTable.TextBai);
        HuaAnImg.SetActive(false);
        HuaAnTalk.text = TableManager.LangTable.ColorLang(2023, LangTable.TextBai);
        ZiSiName = this.FindChildComponent<UILabel>("ZiSiName", null);
        ZiSiImg = this.FindChild("ZiSiImg", null);
        ZiSiTalk = this.FindChildComponent<UILabel>("ZiSiTalk", null);
        ZiSiName.text = TableManager.LangTable.ColorLang(2005, LangTable.TextBai);
        ZiSiImg.SetActive(false);
        ZiSiTalk.text = TableManager.LangTable.ColorLang(2025, LangTable.TextBai);
        HongYanName = this.FindChildComponent<UILabel>("HongYanName", null);
        HongYanImg = this.FindChild("HongYanImg", null);
        HongYanTalk = this.FindChildComponent<UILabel>("HongYanTalk", null);
        HongYanName.text = TableManager.LangTable.ColorLang(2004, LangTable.TextBai);
        HongYanImg.SetActive(false);
        HongYanTalk.text = TableManager.LangTable.ColorLang(2024, LangTable.TextBai);
        MeiPoName = this.FindChildComponent<UILabel>("MeiPoName", null);
        MeiPoImg = this.FindChild("MeiPoImg", null);
        MeiPoTalk = this.FindChildComponent<UILabel>("MeiPoTalk", null);
        MeiPoName.text = TableManager.LangTable.ColorLang(2006, LangTable.TextBai);
        MeiPoImg.SetActive(false);
        MeiPoTalk.text = TableManager.LangTable.ColorLang(2026, LangTable.TextBai);
        GirlLiuFangName = this.FindChildComponent<UILabel>("GirlLiuFangName", null);
        GirlLiuFangImg = this.FindChild("GirlLiuFangImg", null);
        GirlLiuFangTalk = this.FindChildComponent<UILabel>("GirlLiuFangTalk", null);
        GirlLiuFangName.text = TableManager.LangTable.ColorLang(2007, LangTable.TextBai);
        GirlLiuFangImg.SetActive(false);
        GirlLiuFangTalk.text = TableManager.LangTable.ColorLang(2027, LangTable.TextBai);
        GuanJiaName = this.FindChildComponent<UILabel>("GuanJiaName", null);
        GuanJiaImg = this.FindChild("GuanJiaImg", null);
        GuanJiaTalk = this.FindChildComponent<UILabel>("GuanJiaTalk", null);
        GuanJiaName.text = TableManager.LangTable.ColorLang(2002, LangTable.TextBai);
        GuanJiaImg.SetActive(false);
        GuanJiaTalk.text = TableManager.LangTable.ColorLang(2022, LangTable.TextBai);
        ZhengJiName = this.FindChildComponent<UILabel>("ZhengJiName", null);
        ZhengJiImg = this.FindChild("ZhengJiImg", null);
        ZhengJiTalk = this.FindChildComponent<UILabel>("ZhengJiTalk", null);
        ZhengJiName.text = TableManager.LangTable.ColorLang(2001, LangTable.TextBai);
        ZhengJiImg.SetActive(false);
        ZhengJiTalk.text = TableManager.LangTable.ColorLang(2021, LangTable.TextBai);
    }

    /// <summary>
    /// Needs at least seven hints; with fewer it returns and changes nothing. Index order: 0
    /// GuanJia, 1 ZhengJi, 2 HuaAn, 3 HongYan, 4 ZiSi, 5 MeiPo, 6 GirlLiuFang. A value of 1 shows
    /// that character's hint image. For GuanJia, ZiSi and MeiPo, a value of 2 also hides the
    /// character and its Spine object, and any other value shows them.
    /// </summary>
    public void RefreshPlayerUI(ref GameServer_Player_Messages.GetEventHintReply reply)
    {
        if (reply.HintsLength < 7)
        {
            return;
        }
        GuanJiaImg.SetActive(reply.Hints(0) == 1 ? true : false);
        if (reply.Hints(0) == 2)
        {
            GuanJia.SetActive(false);
            GuanJiaSpine.SetActive(false);
        }
        else
        {
            GuanJia.SetActive(true);
            GuanJiaSpine.SetActive(true);
        }
        ZhengJiImg.SetActive(reply.Hints(1) == 1 ? true : false);
        HuaAnImg.SetActive(reply.Hints(2) == 1 ? true : false);
        HongYanImg.SetActive(reply.Hints(3) == 1 ? true : false);
        ZiSiImg.SetActive(reply.Hints(4) == 1 ? true : false);
        if (reply.Hints(4) == 2)
        {
            ZiSi.SetActive(false);
            ZiSiSpine.SetActive(false);
        }
        else
        {
            ZiSi.SetActive(true);
            ZiSiSpine.SetActive(true);
        }
        MeiPoImg.SetActive(reply.Hints(5) == 1 ? true : false);
        if (reply.Hints(5) == 2)
        {
            MeiPo.SetActive(false);
            MeiPoSpine.SetActive(false);
        }
        else
        {
            MeiPo.SetActive(true);
            MeiPoSpine.SetActive(true);
        }
        GirlLiuFangImg.SetActive(reply.Hints(6) == 1 ? true : false);

        // HongYan's visibility ignores the hints and depends only on the player being level 2 or
        // higher; its hint image still follows hint 3.
        if (PropStatic.userInfo.Level >= 2)
        {
            HongYan.SetActive(true);
            HongYanSpine.SetActive(true);
        }
        else
        {
            HongYan.SetActive(false);
            HongYanSpine.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the starting state that OnOutInBtn later toggles: home view active, scene view hidden,
    /// toggle sprite zhujiemian_9_1 and FuncBtn1 shown. The sprite and the view are toggled by
    /// separate checks, so they must start in matching states.
    /// </summary>
    void InitUI()
    {
        FuZhai.SetActive(true);
        ChangJing.SetActive(false);

        OutInBtn.spriteName = "zhujiemian_9_1";
        FuncBtn1.SetActive(true);
        FuncBtn2.SetActive(false);

        HelpName.text = TableManager.LangTable.GetLang(LangKey.UIMain_HelpName);
        MailName.text = TableManager.LangTable.GetLang(LangKey.UIMain_MailName);
        SetupName.text = TableManager.LangTable.GetLang(LangKey.UIMain_SetupName);

        knightLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_knightLabel);
        bagLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_bagLabel);
        taskLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_taskLabel);
        achieveLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_achieveLabel);
        marketLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_marketLabel);
        welfareLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_welfareLabel);
    }

    public void RefreshUI()
    {
        // Rereads every value from PropStatic, so it can be called again whenever player data
        // changes.
        PName.text = PropStatic.userInfo.Nickname;
        UserIcon.StartCorTexture(PropStatic.userInfo.Avatar);
        ShiLiLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_ShiLiLabel) + ": " + PropStatic.userInfo.GetShiLi();

        // The rank name comes from the PlayerExpTable entry for the current level, read with the
        // indexer, so the current level needs an entry.
        PlayerExpConfig pe = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
        GuanZhiLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_GuanZhiLabel) + ": " + LvName;
       
        CoinVal.text = PropStatic.userInfo.GetMoney();
        BingVal.text = PropStatic.userInfo.GetSoldier();
        LiangVal.text = PropStatic.userInfo.GetFood();
        GoldVal.text = PropStatic.userInfo.GetDiamond();

        OpenFuncLabel.text = TableManager.LangTable.GetLang(123);

        // The task label changes only when the current main line id is in the task table;
        // otherwise the previous text stays.
        int mainLineID = (int)PropStatic.propCollection.mainLineData.MainLineID;
        ulong mainValue = PropStatic.propCollection.mainLineData.Value;
        if (TableManager.MainTaskTable.taskDic.ContainsKey(mainLineID))
        {
            MainTaskConfig mt = TableManager.MainTaskTable.taskDic[mainLineID];
            mainTaskLabel.text = TableManager.LangTable.GetLang(mt.TaskName);
        }
        // EffectPlayer shows when experience has reached the current level's Exp value and a next
        // level exists. Example: level 4 with Exp 1000 in its row, 1200 experience and a row for
        // level 5 shows it; at the last level in the table it stays hidden.
        PlayerExpConfig curPe = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        PlayerExpConfig nextPe = null;
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1, out nextPe);
        if (PropStatic.userInfo.Exp >= (ulong)curPe.Exp && nextPe != null)
        {
            EffectPlayer.SetActive(true);
        }
        else
        {
            EffectPlayer.SetActive(false);
        }

        RefreshRed();
    }

    /// <summary>
    /// The mail badge shows when any mail has Processed other than 1. The loop stops at the first
    /// such mail, and an empty list leaves the badge hidden.
    /// </summary>
    public void RefreshRed()
    {
        mailRed.SetActive(false);
        for (int i = 0; i < PropStatic.propCollection.mailDataList.Count; i++)
        {
            SysMailData mail = PropStatic.propCollection.mailDataList[i];
            if (mail.Processed != 1)
            {
                mailRed.SetActive(true);
                break;
            }
        }

        // The welfare badge shows when signinData.Status is 0, or when any vipDic entry other than
        // the Gift key has value 1.
        welfareRedPoint.SetActive(false);
        if (PropStatic.propCollection.signinData.Status == 0)
        {
            welfareRedPoint.SetActive(true);
        }
        foreach (KeyValuePair<int, int> item in PropStatic.propCollection.vipDic)
        {
            if (item.Key != (int)AwardType.Gift && item.Value == 1)
            {
                welfareRedPoint.SetActive(true);
                break;
            }
        }

        // Guarded because GetInstance returns null when that window is not loaded.
        if (UI_ActivityButtons.GetInstance() != null)
        {
            UI_ActivityButtons.GetInstance().HeroExChangeRed();
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        // Notify ids: the UI receiver type goes to OnPropertyChanged, 21 goes to the task badge,
        // and 22 and 23 both go to OnAchievementChanged, which tells them apart by objectID.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);   
        AddPropChangedNotify(21, OnTaskRedChanged);
        AddPropChangedNotify(22, OnAchievementChanged);
        AddPropChangedNotify(23, OnAchievementChanged);

        // The arrows pan once per click and, through the press handlers, once per frame while
        // held.
        AddChildMouseClickEvent("leftA", OnLeftA);
        AddChildMouseClickEvent("rightA", OnRightA);
        this.AddMousePressAndUpEvent("leftA", OnLeftPress);
        this.AddMousePressAndUpEvent("rightA", OnRightPress);
        AddChildMouseClickEvent("TalkFastBg", OnTalkFastBg);

        AddChildMouseClickEvent("HuaAn", OnHuaAn);
        AddChildMouseClickEvent("HongYan", OnHongYan);
        AddChildMouseClickEvent("ZiSi", OnZiSi);
        AddChildMouseClickEvent("MeiPo", OnMeiPo);
        AddChildMouseClickEvent("GuanJia", OnGuanJia);
        AddChildMouseClickEvent("ZhengJi", OnZhengJi);

        AddChildMouseClickEvent("GuanKa", OnGuanKa);
        AddChildMouseClickEvent("FuBen", OnFuBen);
        AddChildMouseClickEvent("Guild", OnGuild);
        AddChildMouseClickEvent("XunFang", OnXunFang);
        AddChildMouseClickEvent("LaoFang", OnLaoFang);
        AddChildMouseClickEvent("XueYuan", OnXueYuan);
        AddChildMouseClickEvent("LiuFang", OnLiuFang);
        AddChildMouseClickEvent("GirlLiuFang", OnGirlLiuFang);
        AddChildMouseClickEvent("Home", OnHome);
        AddChildMouseClickEvent("UserIcon", OnUserIcon);
        AddChildMouseClickEvent("YaMen", OnYaMen);
        AddChildMouseClickEvent("Palace", OnPalace);
        AddChildMouseClickEvent("Rank", OnRank);
        AddChildMouseClickEvent("NeiGe", OnNeiGe);
        AddChildMouseClickEvent("HanLin", OnHanLin);
        AddChildMouseClickEvent("YanHui", OnYanHui);

        AddChildMouseClickEvent("OutInBtn", OnOutInBtn);
        AddChildMouseClickEvent("ChargeBtn", ChargeBtn);    

        AddChildMouseClickEvent("OpenFuncBg", OnOpenFuncBg);
        AddChildMouseClickEvent("MainTaskBg", OnMainTask);
        
        AddChildMouseClickEvent("helpBg", OnHelpBtn);
        AddChildMouseClickEvent("mailBg", OnMailBtn);
        AddChildMouseClickEvent("setupBg", OnSetupBtn);
        AddChildMouseClickEvent("knightBg", OnKnightBtn);
        AddChildMouseClickEvent("bagBg", OnBagBtn);
        AddChildMouseClickEvent("taskBg", OnTaskBtn);
        AddChildMouseClickEvent("achieveBg", OnAchieveBtn);
        AddChildMouseClickEvent("marketBg", OnMarketBtn);
        AddChildMouseClickEvent("welfareBg", OnWelfareBtn);
       

        // Drags that start on the home backdrop or any home character pan FuZhai, and drags on the
        // scene backdrop or any building pan ChangJing, so panning works even when the drag starts
        // on a clickable object.
        AddChildMouseDragEvent("FuZhai", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("HuaAn", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("ZiSi", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("HongYan", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("MeiPo", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("GirlLiuFang", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("GuanJia", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("ZhengJi", new EventHandlerSelf<System.EventArgs>(OnFuZhai));
        AddChildMouseDragEvent("ChangJing", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("GuanKa", new EventHandlerSelf<System.EventArgs>(OnChangJing));   
        AddChildMouseDragEvent("FuBen", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("Guild", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("Palace", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("Rank", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("XunFang", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("LaoFang", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("DaXue", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("LiuFang", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("Home", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("YaMen", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("MaoYi", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("TaoFa", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("NeiGe", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("HanLin", new EventHandlerSelf<System.EventArgs>(OnChangJing));
        AddChildMouseDragEvent("XueYuan", new EventHandlerSelf<System.EventArgs>(OnChangJing));
    }

    /// <summary>
    /// Shared by both arrow buttons: a press on either sets it, a release on either clears it, and
    /// every running LeftMove or RightMove loop ends once it is false.
    /// </summary>
    bool pressState = false;

    /// <summary>
    /// The second argument is true on press and false on release; a press starts a per-frame loop
    /// on MainGame.
    /// </summary>
    public void OnLeftPress(object press, object ispress)
    {
        if ((bool)ispress)
        {
            pressState = true;
            MainGame.Singleton.StartCoroutine(LeftMove());
        }
        else
        {
            pressState = false;
        }
    }
    /// <summary>
    /// Calls OnLeftA once per frame, so a held arrow moves about 11 units per frame and the speed
    /// depends on frame rate.
    /// </summary>
    IEnumerator LeftMove()
    {
        while (pressState)
        {
            OnLeftA(null, null);
            yield return null;
        }
    }
    public void OnRightPress(object press, object ispress)
    {
        if ((bool)ispress)
        {
            pressState = true;
            MainGame.Singleton.StartCoroutine(RightMove());
        }
        else
        {
            pressState = false;
        }
    }
    IEnumerator RightMove()
    {
        while (pressState)
        {
            OnRightA(null, null);
            yield return null;
        }
    }
    /// <summary>
    /// Step for one arrow press; OnFuZhai and OnChangJing scale it by 1.1, so each press moves 11
    /// units.
    /// </summary>
    Vector3 rightDelta = new Vector3(10, 0, 0);
    Vector3 leftDelta = new Vector3(-10, 0, 0);
    /// <summary>
    /// Pans whichever backdrop is active, using ChangJing's activeSelf as the test.
    /// </summary>
    public void OnLeftA(object sender, System.EventArgs e)
    {
        if (ChangJing.activeSelf)
        {
            OnChangJing(null, null, leftDelta);
        }
        else
        {
            OnFuZhai(null, null, leftDelta);
        }
    }
    public void OnRightA(object sender, System.EventArgs e)
    {
        if (ChangJing.activeSelf)
        {
            OnChangJing(null, null, rightDelta);
        }
        else
        {
            OnFuZhai(null, null, rightDelta);
        }
    }
    /// <summary>
    /// Does nothing while the beginner-guide window exists. Otherwise it moves the home backdrop by
    /// 1.1 times the delta and clamps the result to 400 on the side the delta points to. Example: x
    /// at 395 with delta 10 gives 406, which becomes 400.
    /// </summary>
    public void OnFuZhai(object sender, System.EventArgs e, Vector2 delta)
    {
        if (UI_NoticeBoot.GetInstance() != null)
        {
            return;
        }
        Vector3 pos = FuZhai.gameObject.transform.localPosition;
        float x = pos.x + delta.x * 1.1f;
        int max = 400;
        if (Mathf.Abs(x) > max)
        {
            x = (delta.x > 0 ? 1 : -1) * max;
        }
        FuZhai.gameObject.transform.localPosition = new Vector3(x, pos.y, pos.z);
    }
    /// <summary>
    /// Same rule as OnFuZhai with a limit of 630. Example: x at -625 with delta -10 gives -636,
    /// which becomes -630.
    /// </summary>
    public void OnChangJing(object sender, System.EventArgs e, Vector2 delta)
    {
        if (UI_NoticeBoot.GetInstance() != null)
        {
            return;
        }
        Vector3 pos = ChangJing.gameObject.transform.localPosition;        
        float x = pos.x + delta.x * 1.1f;
        int max = 630;
        if (Mathf.Abs(x) > max)
        {
            x = (delta.x > 0 ? 1 : -1) * max;
        }
        ChangJing.gameObject.transform.localPosition = new Vector3(x, pos.y, pos.z);
    }

    /// <summary>
    /// Guide progress keyed by step number, where 0 means not done and 1 means done. OnInit fills
    /// it with zeros and the NewPlayer reply marks finished steps.
    /// </summary>
    public Dictionary<int, int> stepDic = new Dictionary<int, int>();
    /// <summary>
    /// Returns the lowest step from 1 to MaxType - 1 that is still 0, or MaxType when all are done.
    /// Example: with steps 1 and 2 marked done, it returns 3.
    /// </summary>
    public int GetCurStep()
    {
        for (int i = 1; i <= (int)NewPlayerStepType.MaxType - 1; i++)
        {
            if (stepDic[i] == 0)
            {
                return i;
            }
        }
        return (int)NewPlayerStepType.MaxType;
    }

    void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // eventObj is cast to the reply type that matches eventType, so each case expects the
        // notify source to pair them that way.
        switch (eventType)
        {
            case NetworkConfig.UpdatePlayerDeviceReply:
                {
                    GameServer_Player_Messages.UpdatePlayerDeviceReply reply = (GameServer_Player_Messages.UpdatePlayerDeviceReply)(eventObj);
                    Debug.Log("UpdatePlayerDeviceReply: " + reply.RetCode);
                }
                break;
            case NetworkConfig.NewPlayerReply:
                {
                    GameServer_Player_Messages.BeginnerGetRecordReply reply = (GameServer_Player_Messages.BeginnerGetRecordReply)(eventObj);
                    // On success, each recorded step is marked done; a step number outside 1 to
                    // MaxType - 1 becomes a new key that GetCurStep never reads. The resulting
                    // current step is stored in both the guide window's static CurStepType and
                    // PropStatic.NoticeBootID.
                    if (reply.RetCode == (uint)ErrorCode.Success)
                    {
                        for (int i = 0; i < reply.RecordsLength; i++)
                        {
                            int step = reply.Records(i);
                            stepDic[step] = 1;
                        }                        
                        UI_NoticeBoot.CurStepType = PropStatic.NoticeBootID = GetCurStep();
                        Debug.Log("NewPlayerReply: CurStepType" + UI_NoticeBoot.CurStepType);
                    }
                }
                break;
            case NetworkConfig.NewPlayerSetReply:
                GameServer_Player_Messages.BeginnerSetRecordReply set_reply = (GameServer_Player_Messages.BeginnerSetRecordReply)(eventObj);
                Debug.Log("NewPlayerSetReply: SetStepType: " + set_reply.Record);
                break;
        }
    }

    private void OnTaskRedChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // The badge hides only when the red count is zero or less and there is no bonus flag;
        // either one alone shows it.
        if (TaskAddNum.RedCount <= 0 && !TaskAddNum.BonusRed)
        {
            taskRedPoint.SetActive(false);
        }
        else
        {
            taskRedPoint.SetActive(true);
        }
    }

    private void OnAchievementChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // objectID 22 carries the achievement count, and any positive number shows the badge.
        // Convert.ToInt32 returns 0 for a null eventObj, which hides it.
        if (objectID == 22)
        {
            int achienum = Convert.ToInt32(eventObj);
            if (achienum > 0)
            {
                achieveRedPoint.SetActive(true);
            }
            else
            {
                achieveRedPoint.SetActive(false);
            }
        }
        else if (objectID == 23)
        {
            // objectID 23 carries a main-task count. A positive value switches the task button to
            // its highlighted sprites, shows the effect and enables the scale tween; zero or less
            // restores the plain sprites and disables the tween.
            int mainnum = Convert.ToInt32(eventObj);
            if (mainnum > 0)
            {
                mainTaskEff.SetActive(true);
                MainOpenSp.spriteName = "zhujiemian_10_2";
                mainTaskIcon.spriteName = "zhujiemian_15";
                MainTaskBg.spriteName = "zhujiemian_13_dc";
                mainTaskTween.enabled = true;
            }
            else
            {
                mainTaskEff.SetActive(false);
                MainOpenSp.spriteName = "zhujiemian_10_1";
                mainTaskIcon.spriteName = "zhujiemian_11_h";
                MainTaskBg.spriteName = "zhujiemian_13_h";
                mainTaskTween.enabled = false;
            }
        }
    }

    #region 场景内容点击事件

    //官衙
    public void OnPalace(object sender, System.EventArgs e)
    {
        UI_PalaceMain.LoadSelf().ShowWindow();
    }

    //声望榜
    public void OnRank(object sender, System.EventArgs e)
    {
        UI_RankMain.LoadSelf().ShowWindow();
    }

    //内阁
    public void OnNeiGe(object sender, System.EventArgs e)
    {
        // The level gates in this region share one pattern: below the required level, the HUD
        // shows a LangTable message for 1.5 seconds, filled with that level's rank name from
        // PlayerExpTable. Here the required level is 7.
        if (PropStatic.userInfo.Level >= 7)
        {
            UI_NeiGeList.LoadSelf().RequestData();
        }
        else
        {
            PlayerExpConfig pe = TableManager.PlayerExpTable.dic[7];
            string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
            TableManager.LangTable.GetLang(739, new string[] { LvName });
            string text = TableManager.LangTable.GetLang(739, new string[] { LvName });
            UI_ProgressHUD.ShowHud(text, 1.5f, true);
        }
    }

    //翰林院
    public void OnHanLin(object sender, System.EventArgs e)
    {
        if (PropStatic.userInfo.Level >= 7)
        {
            // Sends the info request and shows the waiting indicator; no window is opened here.
            AG_TcpManager.Singleton.SendSocietyGetInfo();
            UICWaiting.ShowWaiting();
        }
        else
        {
            PlayerExpConfig pe = TableManager.PlayerExpTable.dic[7];
            string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
            string text = TableManager.LangTable.GetLang(740, new string[] { LvName });
            UI_ProgressHUD.ShowHud(text, 1.5f, true);
        }
    }

    //宴会
    public void OnYanHui(object sender, System.EventArgs e)
    {
        // Requires level 5.
        if (PropStatic.userInfo.Level >= 5)
        {
            UI_PartyList.LoadSelf().HideWindow();
        }
        else
        {
            PlayerExpConfig pe = TableManager.PlayerExpTable.dic[5];
            string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
            string text = TableManager.LangTable.GetLang(884, new string[] { LvName });
            UI_ProgressHUD.ShowHud(text, 1.5f, true);
        }
    }

    public void OnTalkFastBg(object sender, System.EventArgs e)
    {
        UI_Chat.LoadSelf().ShowWindow();
        // The chat window is loaded and shown before GetInstance is read, so the instance exists
        // when LocalChat is set.
        UI_Chat.GetInstance().LocalChat.Set(true, true);
    }

    #region 府寨

    public void OnHuaAn(object sender, System.EventArgs e)
    {
        // The produce view is loaded first, so TriggerNotice receives its instance for the
        // beginner guide.
        UI_ProduceView.LoadSelf().HideWindow();
        UI_NoticeBoot.TriggerNotice(UI_ProduceView.GetInstance());
    }

    public void OnHongYan(object sender, System.EventArgs e)
    {
        // Only sends the request; nothing is opened here.
        AG_TcpManager.Singleton.SendGetGirlOperation();
    }

    public void OnZiSi(object sender, System.EventArgs e)
    {
        UI_ChildList.LoadSelf().RequestSend();
    }

    public void OnGuanJia(object sender, System.EventArgs e)
    {
        UI_GuanJiaMain.LoadSelf().HideWindow();
    }

    public void OnMeiPo(object sender, System.EventArgs e)
    {
        UI_MarriageView.LoadSelf().RequestData();
    }

    public void OnZhengJi(object sender, System.EventArgs e)
    {
        UI_ArrairView.LoadSelf().HideWindow();
    }

    #endregion

    #region 常驻
    public void OnGuanKa(object sender, System.EventArgs e)
    {
        // Only requests stage data; no window is opened here.
        AG_TcpManager.Singleton.SendGetStage();
    }
    public void OnFuBen(object sender, System.EventArgs e)
    {
        UI_FuBenMain.LoadSelf().HideWindow();
    }
    public void OnGuild(object sender, System.EventArgs e)
    {
        // Requires level 6; the check returns early instead of using an else branch.
        if (PropStatic.userInfo.Level < 6)
        {
            PlayerExpConfig pe = TableManager.PlayerExpTable.dic[6];
            string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
            string text = TableManager.LangTable.GetLang(859, new string[] { LvName });
            UI_ProgressHUD.ShowHud(text, 1.5f, true);
            return;
        }
        AG_TcpManager.Singleton.SendGetPlayerGuildInfo();
    }
    public void OnXunFang(object sender, System.EventArgs e)
    {
        // Requires level 3.
        if (PropStatic.userInfo.Level >= 3)
        {
            UI_VisitView.LoadSelf().ShowWindow();
        }
        else
        {
            PlayerExpConfig pe = TableManager.PlayerExpTable.dic[3];
            string LvName = TableManager.LangTable.GetLang(pe.PlayerLvDes);
            string text = TableManager.LangTable.GetLang(741, new string[] { LvName });
            UI_ProgressHUD.ShowHud(text, 1.5f, true);
        }
    }
    public void OnLaoFang(object sender, System.EventArgs e)
    {
        UI_WardView.LoadSelf().HideWindow();
    }
    public void OnXueYuan(object sender, System.EventArgs e)
    {
        UI_CollegeView.LoadSelf().RequestData();
    }
    public void OnLiuFang(object sender, System.EventArgs e)
    {
        // Gated on roster size rather than level: at least 30 heroes.
        if (PropStatic.propHero.heroDic.Count >= 30)
        {
            UI_HeroExiledView.LoadSelf().RequestData();
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(742), 1.5f, true);
        }
    }
    public void OnGirlLiuFang(object sender, System.EventArgs e)
    {
        // Requires at least 15 girls in the roster.
        if (PropStatic.propGirl.girlDic.Count >= 15)
        {
            UI_GirlExiledView.LoadSelf().RequestData();
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(743), 1.5f, true);
        }
    }
    public void OnUserIcon(object sender, System.EventArgs e)
    {
        UI_PlayerInfo.LoadSelf().ShowWindow();
    }
    public void OnYaMen(object sender, System.EventArgs e)
    {
        // Opens only with at least 15 heroes, with no result alert (show type 0).
        if (PropStatic.propHero.heroDic.Count >= 15)
        {
            UI_YaMenView.LoadSelf().RequestData(0);
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(874), 1.5f, true);
        }
    }
    public void OnHome(object sender, System.EventArgs e)
    {
        // Same as pressing the toggle button, so it switches views.
        OnOutInBtn(null, null);
    }
    #endregion

    #endregion

    public void OnOutInBtn(object sender, System.EventArgs e)
    {
        // The sprite flips on every call, whichever view is active.
        if (OutInBtn.spriteName == "zhujiemian_9_1")
        {
            OutInBtn.spriteName = "zhujiemian_9_2";            
        }
        else
        {
            OutInBtn.spriteName = "zhujiemian_9_1";            
        }
        // FuncBtn1 visible means the home view is showing, so this branch switches to the scene
        // view: it requests boss info and the mail list, changes the music and hides the activity
        // buttons. The else branch returns home and requests event hints again.
        // UI_ActivityButtons.GetInstance is used without a null check here, so that window must be
        // loaded.
        if (FuncBtn1.activeInHierarchy)
        {
            FuncBtn1.SetActive(false);
            FuncBtn2.SetActive(true);
            FuZhai.SetActive(false);
            ChangJing.SetActive(true);                                   
            AG_TcpManager.Singleton.SendGetBossInfo();
            SoundManage.Instance.PlayBGSound("Audio/zhujiemian.mp3");
            UI_ActivityButtons.GetInstance().HideWindow();
            AG_TcpManager.Singleton.SendSysMailGetList();
        }
        else
        {
            FuncBtn1.SetActive(true);
            FuncBtn2.SetActive(false);
            FuZhai.SetActive(true);
            ChangJing.SetActive(false);                
            SoundManage.Instance.PlayBGSound("Audio/fuzhai.mp3");
            UI_ActivityButtons.GetInstance().ShowWindow();
            AG_TcpManager.Singleton.SendGetEventHint();
        }
        // Lets the beginner guide react to the switch in either direction.
        UI_NoticeBoot.TriggerNotice(GetInstance());
    }

    /// <summary>
    /// Plays the same track that OnOutInBtn chooses for the active backdrop.
    /// </summary>
    public void PlayMainBgSound()
    {
        if (ChangJing.activeSelf)
        {
            SoundManage.Instance.PlayBGSound("Audio/zhujiemian.mp3");
        }
        else
        {
            SoundManage.Instance.PlayBGSound("Audio/fuzhai.mp3");
        }
       
    }

    public void ChargeBtn(object sender, System.EventArgs e)
    {
        UI_Charge.LoadSelf().ShowWindow();
    }

    public void OnOpenFuncBg(object sender, System.EventArgs e)
    {
    }

    public void OnMainTask(object sender, System.EventArgs e)
    {
        UI_MainMissionAlert.LoadSelf().ShowWindow();
    }

    public void OnHelpBtn(object sender, System.EventArgs e)
    {
        UIHelpView.LoadSelf().ShowWindow();
    }

    public void OnMailBtn(object sender, System.EventArgs e)
    {
        // With mails already cached, the alert is refreshed from them; otherwise the window is
        // loaded and the list is requested from the server.
        if (PropStatic.propCollection.mailDataList.Count > 0)
        {
            UI_MailAlert.LoadSelf().RefreshUI();
        }
        else
        {
            UI_MailAlert.LoadSelf().HideWindow();
            AG_TcpManager.Singleton.SendSysMailGetList();
        }
    }

    public void OnSetupBtn(object sender, System.EventArgs e)
    {
        UISetting.LoadSelf().ShowWindow();
    }

    public void OnKnightBtn(object sender, System.EventArgs e)
    {        
        UI_HeroList.LoadSelf().ShowWindow();
        UI_NoticeBoot.TriggerNotice(UI_HeroList.GetInstance());
        // While the guide window exists, the hero list's scroll view is disabled.
        if (UI_NoticeBoot.GetInstance() != null)
        {
            UI_HeroList.GetInstance().ScrollView.enabled = false;
        }
    }

    public void OnBagBtn(object sender, System.EventArgs e)
    {
        UI_Bag.LoadSelf().ShowWindow();
    }

    public void OnTaskBtn(object sender, System.EventArgs e)
    {
        UI_TaskView.LoadSelf().ShowWindow();
    }

    public void OnAchieveBtn(object sender, System.EventArgs e)
    {
        UI_AchievementView.LoadSelf().ShowWindow();
    }

    public void OnMarketBtn(object sender, System.EventArgs e)
    {                   
        // Only LoadSelf is called here; no show call follows.
        UI_MainShop.LoadSelf();        
    }

    public void OnWelfareBtn(object sender, System.EventArgs e)
    {
        UI_WelfareView.LoadSelf().ShowWindow();
    }
}
