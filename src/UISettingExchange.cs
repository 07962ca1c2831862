/*
 * Dialog opened from UISetting's ExChangeBtn, kept as one shared instance like the other settings
 * windows. LoadSelf creates it on first use. OnInit binds its labels and gives the window title
 * and its button the same language entry, in title colour and button colour. The close button
 * destroys it through Cleanup.
 */
using System;
using UnityEngine;

public class UISettingExchange : UIWindow
{
    public UISettingExchange()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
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
        // Clears the shared reference only when it points at this window, so a newer instance
        // stays registered.
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public static UISettingExchange GetInstance()
    {
        return _instance;
    }

    public static UISettingExchange LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UISettingExchange>("Prefabs/UI/UISettingExchange.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        InputLab = FindChildComponent<UILabel>("InputLab");
        BtnLab = FindChildComponent<UILabel>("BtnLab");

        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_DuiHuan, LangTable.TitleLiang);
        BtnLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_DuiHuan, LangTable.BtnHei);
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        this.AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        this.AddChildMouseClickEvent("Btn", OnBtn);
    }

    public void OnBtn(object sender ,EventArgs e)
    {

    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    private static UISettingExchange _instance;
    // <TextControl>
    UILabel titleLabel;
    UIInput input;
    UILabel InputLab;
    UILabel BtnLab;
    // </TextControl>
}
