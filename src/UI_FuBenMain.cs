/*
 * Runs the dungeon entry screen: the boss event's status and countdown, plus links to the fight,
 * ranking and exchange windows. OnInit binds the widgets, requests shop 5 and the boss info, and
 * starts the dungeon music. RefreshUI receives the boss state and switches between the running and
 * waiting layouts, storing the end time and daily hours. OnUpdate uses these each frame to redraw
 * the countdown.
 */
using GameServer_Player_Messages;
using System.Collections.Generic;
using UnityEngine;

public class UI_FuBenMain : UIWindow
{
    /// <summary>
    /// Holds the one live window; Cleanup and OnDestroy clear it so LoadSelf loads a new one next
    /// time.
    /// </summary>
    static UI_FuBenMain _instance;
    public UILabel fightTip;

    public GameObject OnFighting;
    public UILabel ActivityName1;
    public UILabel ActivityTime1;
    public UILabel ActivityName2;
    public UILabel ActivityTime2;
    public UILabel RankLab;
    public UILabel ExchangeLab;

    GameObject fb_wait;
    GameObject fb_fight01;
    GameObject fb_fight02;

    public UI_FuBenMain()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    /// <summary>
    /// Clears the cached instance also when the window is destroyed other than through Cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_FuBenMain GetInstance()
    {
        return _instance;
    }


    public static UI_FuBenMain LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_FuBenMain>("Prefabs/UI/FuBenLevel/UI_FuBenMain.prefab");
        }
        return _instance;
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        fb_wait = FindChild("fb_wait");
        fb_fight01 = FindChild("fb_fight01");
        fb_fight02 = FindChild("fb_fight02");

        fightTip = FindChildComponent<UILabel>("fightTip");
        OnFighting = FindChild("OnFighting");
        ActivityName1 = FindChildComponent<UILabel>("ActivityName1");
        ActivityTime1 = FindChildComponent<UILabel>("ActivityTime1");
        RankLab = FindChildComponent<UILabel>("RankLab");
        ExchangeLab = FindChildComponent<UILabel>("ExchangeLab");

        AG_TcpManager.Singleton.SendGetShop(5);

        InitUI();
        AG_TcpManager.Singleton.SendGetBossInfo();

        // OnBackBtn switches back to the main background music when leaving.
        SoundManage.Instance.PlayBGSound("Audio/fubenzhandou.mp3");
    }

    void SetEffActive(bool flag)
    {

    }

    void InitUI()
    {
        ActivityName1.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ActivityName1, LangTable.TextBai);
        ActivityTime1.text = string.Empty;
        RankLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Rank, LangTable.BtnHei);
        ExchangeLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ScoreChange, LangTable.BtnHei);
    }

    public override void OnUpdate()
    {
        // Nothing updates until RefreshUI stores a non-zero end time.
        if (mEndTime <= 0)
        {
            return;
        }

        var str = PropStatic.GetDiffTimeStr(mEndTime);
        // An empty difference string is treated as the time having run out. While fighting, the
        // timer shows "--"; otherwise a new boss info request is sent on each frame this holds.
        if (string.IsNullOrEmpty(str))
        {
            if (OnFighting.activeSelf)
            {
                str = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ActivityTime1, LangTable.TextBai, "--");
                ActivityTime1.text = str;
            }
            else
            {
                AG_TcpManager.Singleton.SendGetBossInfo();
            }
        }
        else
        {
            // 是否开始
            if (OnFighting.activeSelf)
            {
                str = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ActivityTime1, LangTable.TextBai, str);
                ActivityTime1.text = str;
            }
            else
            {
                // Not started: fightTip shows the remaining wait, and ActivityTime1 shows the
                // daily hours, e.g. open 20 and close 22 give "20:00 -- 22:00".
                str = LangTable.Green + TableManager.LangTable.GetLang(LangKey.UIFuBen_NoStart) + " " + str + LangTable.E;
                fightTip.text = str;
                ActivityTime1.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_ActivityTime1, LangTable.TextBai,
                    mOpen + ":00 -- " + mClose + ":00");
            }
        }
    }

    /// <summary>
    /// The fight counts as running only when code is 0 and the boss HP is above 0. Both branches
    /// store endTime, open and close for OnUpdate and switch the waiting and fighting layouts.
    /// </summary>
    public void RefreshUI(int code, long hpLeft, ulong endTime, ushort open, ushort close)
    {
        Debug.Log("FuBenMain: " + code);

        mOpen = open;
        mClose = close;
        if (code == 0 && hpLeft > 0)
        {
            mEndTime = endTime;
            OnFighting.SetActive(true);
            fightTip.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_Start, LangTable.Green);
            SetEffActive(true);

            fb_wait.SetActive(false);
            fb_fight01.SetActive(true);
            fb_fight02.SetActive(true);
        }
        else
        {
            mEndTime = endTime;
            OnFighting.SetActive(false);
            fightTip.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NoStart, LangTable.Green);
            SetEffActive(false);

            fb_wait.SetActive(true);
            fb_fight01.SetActive(false);
            fb_fight02.SetActive(false);
        }
    }

    List<GameObject> effs = new List<GameObject>();
    ulong mEndTime;
    ushort mOpen;
    ushort mClose;

    #region 事件
    /// <summary>
    /// 注册事件
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("Close", OnBackBtn);
        AddChildMouseClickEvent("fightBg", OnFightingBtn);
        AddChildMouseClickEvent("RankBtn", OnRankBtn);
        AddChildMouseClickEvent("ExchangeBtn", OnExchangeBtn);
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }

    void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
    }

    /// <summary>
    /// Passing 0 makes the fight window preselect the strongest available hero.
    /// </summary>
    public void OnFightingBtn(object sender, System.EventArgs e)
    {
        UI_FuBenFight.LoadSelf().ShowWindow();
        UI_FuBenFight.LoadSelf().RefreshUI(0);
    }

    public void OnRankBtn(object sender, System.EventArgs e)
    {
        UI_FuBenRank.LoadSelf().HideWindow();
    }

    public void OnExchangeBtn(object sender, System.EventArgs e)
    {
        UI_FuBenExchange.LoadSelf().ShowWindow();
    }

    /// <summary>
    /// Asks for fresh boss info and restores the main music before destroying this window.
    /// </summary>
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        AG_TcpManager.Singleton.SendGetBossInfo();
        UIMain.GetInstance().PlayMainBgSound();
        Cleanup();
    }
    #endregion
}
