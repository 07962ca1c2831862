/*
 * Shows the alliance entry window, where the player can create an alliance, join one at random,
 * search, or open the ranking, with a countdown built from mEndTime. LoadSelf creates one shared
 * instance through UIManager. Cleanup and OnDestroy both clear that instance, so the next LoadSelf
 * loads the prefab again. RefreshUI stores the end time and fills every label once. After that,
 * OnUpdate rewrites the dialog text each frame for as long as mEndTime is nonzero. The Create and
 * Random buttons stop early with a HUD message while PropStatic.GetDiffTimeStr(mEndTime) returns a
 * non-empty string.
 */
using System;
using UnityEngine;

public class UI_AllianceFirst : UIWindow
{
    static private UI_AllianceFirst _instance;

    public UILabel TalkLab;
    /// <summary>
    /// Stays zero until RefreshUI sets it, and while it is zero OnUpdate leaves TalkLab alone.
    /// </summary>
    public UInt64 mEndTime = 0;

    public UI_AllianceFirst()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    static public UI_AllianceFirst GetInstance()
    {
        return _instance;
    }

    static public UI_AllianceFirst LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceFirst>("Prefabs/UI/Alliance/UI_AllianceFirst.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        // TalkLab is cached here because OnUpdate writes it every frame once RefreshUI has run.
        TalkLab = FindChildComponent<UILabel>("TalkLab");


        // The alliance music started here is swapped back by OnCloseBtn, which asks UIMain to
        // replay the main background sound before it calls Cleanup.
        SoundManage.Instance.PlayBGSound("Audio/lianmeng.mp3");
    }

    public override void OnUpdate()
    {
        if (mEndTime != 0)
        {
            // Builds the same text as RefreshUI, except that two spaces go between the dialog text
            // and the red time string.
            string time2 = LangTable.Red + "  " + PropStatic.GetDiffTimeStr(mEndTime) + LangTable.E;
            TalkLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FirstDialog, LangTable.TextBai) + time2;
        }
    }

    public void RefreshUI(UInt64 time)
    {
        mEndTime = time;
        string time2 = LangTable.Red + PropStatic.GetDiffTimeStr(time) + LangTable.E;
        TalkLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FirstDialog, LangTable.TextBai) + time2;

        // The four button labels are looked up on every RefreshUI call and are not cached in
        // fields.
        UILabel createLab = FindChildComponent<UILabel>("CreateLab");
        UILabel randomLab = FindChildComponent<UILabel>("RandomLab");
        UILabel searchLab = FindChildComponent<UILabel>("SearchLab");
        UILabel rankLab = FindChildComponent<UILabel>("RankLab");


        createLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Create, LangTable.BtnHei);
        randomLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Random, LangTable.BtnHei);
        searchLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_Search, LangTable.BtnHei);
        rankLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_titleLabel, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("Create", OnCreate);
        AddChildMouseClickEvent("Random", OnRandom);
        AddChildMouseClickEvent("Search", OnSearch);
        AddChildMouseClickEvent("Rank", OnRank);
    }

    public void OnCreate(object sender, EventArgs e)
    {
        // Create is refused while any time string remains for mEndTime, and the HUD message from
        // lang entry 868 shows for 1.5 seconds.
        if (PropStatic.GetDiffTimeStr(mEndTime) != string.Empty)
        {
            string text2 = TableManager.LangTable.GetLang(868);
            UI_ProgressHUD.ShowHud(text2, 1.5f, true);
            return;
        }

        UI_AllianceCreate.LoadSelf().ShowWindow();
    }
    public void OnRandom(object sender, EventArgs e)
    {
        if (PropStatic.GetDiffTimeStr(mEndTime) != string.Empty)
        {
            string text2 = TableManager.LangTable.GetLang(869);
            UI_ProgressHUD.ShowHud(text2, 1.5f, true);
            return;
        }

        string text = TableManager.LangTable.GetLang(LangKey.UIAliance_IsRandom);
        string okStr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        string cancelStr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

        // Literal backslash-n pairs in the lang text become real line breaks. Confirm sends
        // SendJoinGuild(0), and both callbacks return true.
        UIMessage.ShowTwo(0, text.Replace("\\n","\n"),okStr,cancelStr, delegate(string btnText)
        {
            AG_TcpManager.Singleton.SendJoinGuild(0);
            return true;
        }
        , delegate(string btnText)
        {
            return true;
        }
        );
    }
    public void OnSearch(object sender, EventArgs e)
    {
        // ShowWindow runs before InitUI on the same instance, because LoadSelf returns the shared
        // window both times.
        UI_AllianceSearch.LoadSelf().ShowWindow();
        UI_AllianceSearch.LoadSelf().InitUI();
    }
    public void OnRank(object sender, EventArgs e)
    {
        UI_AllianceRank.LoadSelf().HideWindow();
    }


    public void OnCloseBtn(object sender, EventArgs e)
    {
        UIMain.GetInstance().PlayMainBgSound();
        // Cleanup destroys this window and clears the static instance, so the next visit goes
        // through LoadSelf and OnInit again.
        Cleanup();
    }
}
