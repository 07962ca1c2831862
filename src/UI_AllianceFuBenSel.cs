/*
 * Shows the window that opens an alliance boss, with two ways to pay: alliance wealth or diamonds.
 * RefreshUI stores the boss config in mCfg, shows the needed and current amount for each way, and
 * fills the two frames through UI_Item. Both button handlers read mCfg, so RefreshUI must run
 * before the player can press them. Each handler first checks the amount the player has. Then,
 * only when the guild level is at least mCfg.OpenLv, it sends SendOpenGuildBoss with 1 for wealth
 * or 2 for diamonds.
 */
using System;
using UnityEngine;

public class UI_AllianceFuBenSel : UIWindow
{
    static private UI_AllianceFuBenSel _instance;

    private UILabel titleLabel;
    private UILabel TitleLab;
    private UILabel AlianceMoneyLab;
    private UILabel AlianceNeedMoney;
    private UILabel AlianceCurMoney;
    private UILabel DMoneyLab;
    private UILabel DNeedMoney;
    private UILabel DCurMoney;
    private UILabel AlianceSelLab;
    private UILabel DSelLab;
    private GameObject AlianceKuang;
    private GameObject DKuang;

    /// <summary>
    /// Stays null until RefreshUI runs, and both select handlers dereference it.
    /// </summary>
    private GuildBossConfig mCfg;

    public UI_AllianceFuBenSel()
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

    static public UI_AllianceFuBenSel GetInstance()
    {
        return _instance;
    }

    static public UI_AllianceFuBenSel LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceFuBenSel>("Prefabs/UI/Alliance/UI_AllianceFuBenSel.prefab", false, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();
        AlianceKuang = FindChild("AlianceKuang");
        DKuang = FindChild("DKuang");

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        TitleLab = FindChildComponent<UILabel>("TitleLab");
        AlianceMoneyLab = FindChildComponent<UILabel>("AlianceMoneyLab");
        AlianceNeedMoney = FindChildComponent<UILabel>("AlianceNeedMoney");
        AlianceCurMoney = FindChildComponent<UILabel>("AlianceCurMoney");
        DMoneyLab = FindChildComponent<UILabel>("DMoneyLab");
        DNeedMoney = FindChildComponent<UILabel>("DNeedMoney");
        DCurMoney = FindChildComponent<UILabel>("DCurMoney");

        AlianceSelLab = FindChildComponent<UILabel>("AlianceSelLab");
        DSelLab = FindChildComponent<UILabel>("DSelLab");
    }

    public void RefreshUI(GuildBossConfig cfg)
    {
        mCfg = cfg;
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenTitle, LangTable.TitleLiang);
        // The boss name in gold follows a full-width colon and is appended after the plain title
        // text.
        string cfgName = "："+TableManager.LangTable.ColorLang(cfg.GuildBossName, LangTable.TextGold);
        TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenTitle, LangTable.TextBai)  + cfgName;
        AlianceMoneyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenByCaiFu, LangTable.TextYellow);
        // moneyCost is reused four times in a row: needed wealth, current guild wealth, needed
        // diamonds, then current diamonds. Each value is wrapped in green.
        string moneyCost = LangTable.Green + cfg.NeedWealth + LangTable.E;
        AlianceNeedMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_NeedCaiFu, LangTable.TextBai) + moneyCost;
        moneyCost = LangTable.Green + PropStatic.propStage.guildData.Wealth + LangTable.E;
        AlianceCurMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_CurCaiFu, LangTable.TextBai) + moneyCost;
        DMoneyLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenByDiamond, LangTable.TextYellow);
        moneyCost = LangTable.Green + cfg.NeedMoney + LangTable.E;
        DNeedMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_NeedDiamond, LangTable.TextBai) + moneyCost;
        moneyCost = LangTable.Green + PropStatic.userInfo.GetDiamond() + LangTable.E;
        DCurMoney.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_CurDiamond, LangTable.TextBai) + moneyCost;

        // Both frames are filled through the same shared UI_Item instance. Only the first argument
        // and the target frame differ between the two calls.
        UI_Item.LoadSelf().InitItem(304, 0, AlianceKuang);
        UI_Item.LoadSelf().InitItem(4, 0, DKuang);

        AlianceSelLab.text = TableManager.LangTable.ColorLang(LangKey.UIMarriage_Choose, LangTable.BtnHei);
        DSelLab.text = TableManager.LangTable.ColorLang(LangKey.UIMarriage_Choose, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);

        AddChildMouseClickEvent("AlianceSelBtn",OnAlianceSelBtn);
        AddChildMouseClickEvent("DSelBtn",OnDSelBtn);
    }

    public void OnAlianceSelBtn(object sender, EventArgs e)
    {
        // Wealth is cast to int before the comparison. When it is short, lang entry 862 shows as a
        // HUD message for 1.5 seconds and nothing is sent.
        if ((int)PropStatic.propStage.guildData.Wealth < mCfg.NeedWealth)
        {
            string textValue = TableManager.LangTable.GetLang(862);
            UI_ProgressHUD.ShowHud(textValue, 1.5f, true);
            return;
        }

        // When the guild level is below OpenLv, the handler returns without any message.
        if (PropStatic.propStage.guildData.Level >= mCfg.OpenLv)
        {
            AG_TcpManager.Singleton.SendOpenGuildBoss(1,(uint)mCfg.ID);
        }
    }

    public void OnDSelBtn(object sender, EventArgs e)
    {
        // When diamonds are short, a two-button dialog appears. Confirm opens the charge window,
        // and both callbacks return true to close the dialog.
        if ((int)PropStatic.userInfo.Diamond < mCfg.NeedMoney)
        {
            string text = TableManager.LangTable.GetLang(744);
            string okStr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelStr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
            UIMessage.ShowTwo(0, text, okStr, cancelStr, delegate(string btText)
            {
                UI_Charge.LoadSelf().ShowWindow();
                return true;
            }
            , delegate(string bnText)
            {
                return true;
            }
            );
            return;
        }

        if (PropStatic.propStage.guildData.Level >= mCfg.OpenLv)
        {
            // Mode 2 marks the diamond payment, and the config ID is cast to uint for the request.
            AG_TcpManager.Singleton.SendOpenGuildBoss(2, (uint)mCfg.ID);
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
