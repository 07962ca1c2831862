/*
 * Settings panel showing account details, buttons that open UISettingKeFu and UISettingExchange,
 * account switching, and on/off toggles for background music and sound. LoadSelf creates a single
 * shared instance, and OnInit binds the labels and sprites, then calls RefreshUI. RefreshUI fills
 * the texts from the language table and sets each toggle from PlayerPrefs. Each toggle handler
 * treats its sprite name as its state: it flips the name, tells SoundManage and saves the choice,
 * so RefreshUI shows it next time. The close and change buttons destroy the panel through Cleanup.
 */
using System;
using UnityEngine;

public class UISetting : UIWindow
{
    public UISetting()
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
        // Clear the shared reference only when this window is the registered instance, so
        // destroying a stale window cannot drop a newer one.
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public static UISetting GetInstance()
    {
        return _instance;
    }

    public static UISetting LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UISetting>("Prefabs/UI/UISetting.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        topTitle = FindChildComponent<UILabel>("topTitle");
        NickName = FindChildComponent<UILabel>("NickName");
        BianHao = FindChildComponent<UILabel>("BianHao");
        Area = FindChildComponent<UILabel>("Area");
        kefuLab = FindChildComponent<UILabel>("kefuLab");
        centerLab = FindChildComponent<UILabel>("centerLab");
        changeLab = FindChildComponent<UILabel>("changeLab");
        bottomTitle = FindChildComponent<UILabel>("bottomTitle");
        BgSound = FindChildComponent<UILabel>("BgSound");
        Sound = FindChildComponent<UILabel>("Sound");
        version = FindChildComponent<UILabel>("version");
        ExChangeLab = FindChildComponent<UILabel>("ExChangeLab");

        BgPic = FindChildComponent<UISprite>("BgPic");
        Pic = FindChildComponent<UISprite>("Pic");

        RefreshUI();
    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Set, LangTable.TitleLiang);
        topTitle.text = TableManager.LangTable.ColorLang(LangKey.UISetting_ZhangHaoInfo, LangTable.TextBai);
        NickName.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_NickName, LangTable.TextBai, PropStatic.userInfo.Nickname);
        // Built by concatenation between the colour prefix and LangTable.E rather than through
        // ColorLang, with the player ID placed straight after the label text.
        BianHao.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMarriage_BianHao) + PropStatic.userInfo.PlayerID + LangTable.E;
        Area.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_AreaVal, LangTable.TextBai, PropStatic.ServerId);

        kefuLab.text = TableManager.LangTable.ColorLang(LangKey.UISetting_KeFu, LangTable.BtnHei);
        // This label is a fixed English word wrapped in the button colour, not a language-table
        // entry.
        centerLab.text = LangTable.BtnHei+ "SwitchAccount" + LangTable.E;
        changeLab.text = TableManager.LangTable.ColorLang(LangKey.UISetting_ChangeArea, LangTable.BtnHei);

        bottomTitle.text = TableManager.LangTable.ColorLang(LangKey.UISetting_GameSet, LangTable.TextBai);
        BgSound.text = TableManager.LangTable.ColorLang(LangKey.UISetting_BgSound, LangTable.TextBai);
        Sound.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Sound, LangTable.TextBai);
        version.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Version, LangTable.TextBai, "V1.0.0");

        ExChangeLab.text = TableManager.LangTable.ColorLang(LangKey.UIFuBen_DuiHuan, LangTable.BtnHei);

        // Missing keys default to 1, so both sounds start switched on until the player turns them
        // off.
        int bg = PlayerPrefs.GetInt("GameBGSound", 1);
        int fg = PlayerPrefs.GetInt("GameSound", 1);
        if (bg == 1)
        {
            BgPic.spriteName = "on";
        }
        else
        {
            BgPic.spriteName = "off";
        }
        if (fg == 1)
        {
            Pic.spriteName = "on";
        }
        else
        {
            Pic.spriteName = "off";
        }
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        this.AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        this.AddChildMouseClickEvent("kefuBtn", OnKefuBtn);
        this.AddChildMouseClickEvent("centerBtn", OnCenterBtn);
        this.AddChildMouseClickEvent("changeBtn", OnChangeBtn);
        this.AddChildMouseClickEvent("ExChangeBtn", OnExChangeBtn);
        this.AddChildMouseClickEvent("BgPic", OnBgPic);
        this.AddChildMouseClickEvent("Pic", OnPic);
    }

    public void OnBgPic(object sender, EventArgs e)
    {
        // The sprite name is the only state checked: "on" turns the music off and saves 0, and
        // anything else turns it on and saves 1.
        if (BgPic.spriteName == "on")
        {
            BgPic.spriteName = "off";
            SoundManage.Instance.StopBGSound = true;
            PlayerPrefs.SetInt("GameBGSound", 0);
        }
        else
        {
            BgPic.spriteName = "on";
            SoundManage.Instance.StopBGSound = false;
            PlayerPrefs.SetInt("GameBGSound", 1);
        }
    }
    /// <summary>
    /// Same toggle as OnBgPic, for sound effects: it is stored under GameSound and applied through
    /// SoundManage.StopSound.
    /// </summary>
    public void OnPic(object sender, EventArgs e)
    {
        if (Pic.spriteName == "on")
        {
            Pic.spriteName = "off";
            SoundManage.Instance.StopSound = true;
            PlayerPrefs.SetInt("GameSound", 0);
        }
        else
        {
            Pic.spriteName = "on";
            SoundManage.Instance.StopSound = false;
            PlayerPrefs.SetInt("GameSound", 1);
        }
    }

    public void OnKefuBtn(object sender, EventArgs e)
    {
        UISettingKeFu.LoadSelf().ShowWindow();
    }
    public void OnCenterBtn(object sender, EventArgs e)
    {
        // The new token is stored before moving to the login state, so login uses the switched
        // account.
        PlatformSDKManager.GInstance.SwitchAccount((key) =>
        {
            UnityEngine.Debug.Log("new token received");
            ClientNet.SdkToken = key;
            UnityEngine.Debug.Log("Switch account called");
            MainGame.Singleton.TranslateTo(StateLogin.Instance);
        });
    }
    public void OnChangeBtn(object sender, EventArgs e)
    {
        // Go back to login unless already there, then close this panel.
        if (MainGame.Singleton.CurrentState != StateLogin.Instance)
        {
            MainGame.Singleton.TranslateTo(StateLogin.Instance);
        }
        Cleanup();
    }

    public void OnExChangeBtn(object sender, EventArgs e)
    {
        UISettingExchange.LoadSelf().ShowWindow();
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    private static UISetting _instance;
    // <TextControl>
    UILabel titleLabel;
    UILabel topTitle;
    UILabel NickName;
    UILabel BianHao;
    UILabel Area;
    UILabel kefuLab;
    UILabel centerLab;
    UILabel changeLab;

    UILabel bottomTitle;
    UILabel BgSound;
    UILabel Sound;
    UILabel version;

    UILabel ExChangeLab;

    // </TextControl>
    UISprite BgPic;
    UISprite Pic;

}
