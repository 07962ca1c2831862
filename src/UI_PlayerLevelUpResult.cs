/*
 * Displays the current level row's Cloth image, the Avatar head and the g100–g105 values, then
 * runs a caller-supplied callback when dismissed. OnInit binds the widgets and plays a sound but
 * does not fill them. The caller must call RefreshUI, which stores the callback and reads the
 * level row. Clicking the "center" child closes the window and then invokes the callback.
 */
using System;
using UnityEngine;

public class UI_PlayerLevelUpResult : UIWindow
{
    /// <summary>
    /// This is null until RefreshUI runs. OnCloseBtn invokes it unconditionally, so a close before
    /// RefreshUI throws NullReferenceException.
    /// </summary>
    private UpResultDelegate resultDelegate;
    static private UI_PlayerLevelUpResult _instance;

    public UILabel g100;
    public UILabel g101;
    public UILabel g102;
    public UILabel g103;
    public UILabel g104;
    public UILabel g105;

    private ShowNetImage UserPicPre;
    private ShowNetImage UserHead;
    public UI_PlayerLevelUpResult()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    static public UI_PlayerLevelUpResult GetInstance()
    {
        return _instance;
    }

    static public UI_PlayerLevelUpResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PlayerLevelUpResult>(
                "Prefabs/UI/UI_PlayerLevelUpResult.prefab", false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        UserPicPre = FindChildComponent<ShowNetImage>("UserPicPre");
        UserHead = FindChildComponent<ShowNetImage>("UserHead");
        g100 = FindChildComponent<UILabel>("g100");
        g101 = FindChildComponent<UILabel>("g101");
        g102 = FindChildComponent<UILabel>("g102");
        g103 = FindChildComponent<UILabel>("g103");
        g104 = FindChildComponent<UILabel>("g104");
        g105 = FindChildComponent<UILabel>("g105");
        // The sound is played in OnInit rather than in RefreshUI, so a second RefreshUI call is
        // silent.
        SoundManage.Instance.PlaySound("Audio/Other/wanjiashengji.mp3", false);
    }

    public void RefreshUI(UpResultDelegate resultDelegate)
    {
        this.resultDelegate = resultDelegate;
        // Reads the Level currently in userInfo; the indexer throws if that level has no row.
        PlayerExpConfig curCfg = TableManager.PlayerExpTable.dic[PropStatic.userInfo.Level];
        
        UserPicPre.StartCorTexture(curCfg.Cloth);
        UserHead.StartCorTexture(PropStatic.userInfo.Avatar);
        HeroConfig hCfg = null;
        // A missing GetHeroId blanks g100 instead of throwing.
        TableManager.HeroTable.heroDic.TryGetValue(curCfg.GetHeroId, out hCfg);
        if (hCfg != null)
        {
            string nameStr = TableManager.LangTable.GetLang(hCfg.Name);
            g100.text = TableManager.LangTable.ColorLang(9870, LangTable.TextBai, nameStr);
        }
        else
        {
            g100.text = string.Empty;
        }
        g101.text = TableManager.LangTable.ColorLang(9871, LangTable.TextBai, curCfg.Management);
        g102.text = TableManager.LangTable.ColorLang(9872, LangTable.TextBai, curCfg.Management);
        g103.text = TableManager.LangTable.ColorLang(9873, LangTable.TextBai, curCfg.Management);
        g104.text = TableManager.LangTable.ColorLang(9874, LangTable.TextBai, curCfg.Political);
        g105.text = TableManager.LangTable.ColorLang(9875, LangTable.TextBai, curCfg.Diamonds);

    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("center", OnCloseBtn);
    }

    public void OnCloseBtn(System.Object sender, EventArgs e)
    {
        // Cleanup runs first, so _instance is already null when the callback runs, and a LoadSelf
        // call inside the callback builds a new window.
        Cleanup();
        resultDelegate();
    }
}
