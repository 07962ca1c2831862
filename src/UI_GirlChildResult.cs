/*
 * A prompt on the main layer that shows a text built from a level limit, with a button to go to
 * the child list and one to cancel. UI_GirlChuanHuanResult opens it when it closes and a view
 * still holds a pending LevelLimit. It calls ShowWindow and then RefreshUI with that limit.
 */
using System;
using UnityEngine;
public class UI_GirlChildResult : UIWindow
{
    private static UI_GirlChildResult _instance;
    public UILabel NameLab, GoTo;
    public ShowNetImage GirlPic;
    public UILabel YesLab, NoLab;

    public UI_GirlChildResult()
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

    public static UI_GirlChildResult GetInstance()
    {
        return _instance;
    }

    public static UI_GirlChildResult LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlChildResult>("Prefabs/UI/HongYan/UI_GirlChildResult.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        NameLab = FindChildComponent<UILabel>("NameLab");
        GoTo = FindChildComponent<UILabel>("GoTo");
        GirlPic = FindChildComponent<ShowNetImage>("GirlPic");
        YesLab = FindChildComponent<UILabel>("YesLab");
        NoLab = FindChildComponent<UILabel>("NoLab");
    }

    public void RefreshUI(int levelLimit)
    {
        // The limit is cast to UInt16, so only 0 to 65535 keep their value. A larger value wraps,
        // for example 65536 becomes 0.
        NameLab.text = PropStatic.propGirl.BabyChildLevelLimit((UInt16)levelLimit);
        GoTo.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_GoToZiSi, LangTable.TextAn);
        YesLab.text = TableManager.LangTable.ColorLang(LangKey.UI_GoTo, LangTable.BtnHei);
        NoLab.text = TableManager.LangTable.ColorLang(LangKey.UI_Cancel, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Yes", OnYes);
        AddChildMouseClickEvent("No", OnCloseBtn);
    }

    public void OnYes(object sender, EventArgs e)
    {
        // Opens the child list window, or reuses the open one, and asks it to send its request,
        // then closes this prompt.
        UI_ChildList.LoadSelf().RequestSend();
        Cleanup();
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
