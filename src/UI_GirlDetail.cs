/*
 * Shows one girl's detail: her title name, picture, intimacy and charm progress toward the next
 * title's conditions, and the current title's attribute bonus. RefreshUI stores the GirlData it
 * receives. The use button passes that same data to UI_GirlCeFeng, shows that window and closes
 * this one, so RefreshUI must run before the button is used. The fixed label texts are set once
 * from OnInit through InitUI.
 */
using System;
using UnityEngine;

public class UI_GirlDetail : UIWindow
{
    private static UI_GirlDetail _instance;
    public UILabel titleLabel;

    public UILabel GirlName;
    public ShowNetImage GirlImage;

    public UISlider QinMi;
    public UILabel qmVal;
    public UILabel qmLab;

    public UISlider MeiLi;
    public UILabel mlVal;
    public UILabel mlLab;

    public UILabel itemDecLab;
    public UILabel useLab;

    private GirlData mGirlData;
    /// <summary>
    /// Conferring config for the title after the current one. It stays null when the girl already
    /// holds the last title in the table.
    /// </summary>
    private GirlConferringConfig nextCfg = null;

    public UI_GirlDetail()
    {
        WindowLayer = UIManager.LayerID.level2;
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

    public static UI_GirlDetail GetInstance()
    {
        return _instance;
    }

    public static UI_GirlDetail LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlDetail>("Prefabs/UI/HongYan/UI_GirlDetail.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");

        GirlName = FindChildComponent<UILabel>("GirlName");
        GirlImage = FindChildComponent<ShowNetImage>("GirlImage");

        QinMi = FindChildComponent<UISlider>("QinMi");
        qmVal = FindChildComponent<UILabel>("qmVal");
        qmLab = FindChildComponent<UILabel>("qmLab");

        MeiLi = FindChildComponent<UISlider>("MeiLi");
        mlVal = FindChildComponent<UILabel>("mlVal");
        mlLab = FindChildComponent<UILabel>("mlLab");

        itemDecLab = FindChildComponent<UILabel>("itemDecLab");
        useLab = FindChildComponent<UILabel>("useLab");

        InitUI();
    }

    private void InitUI()
    {
        qmLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_QinMiDu, LangTable.TextYellow);
        mlLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_MeiLiZhi, LangTable.TextYellow);
        useLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_CeFeng, LangTable.BtnHei);
    }

    public void RefreshUI(GirlData d)
    {
        mGirlData = d;
        // Title names are language keys offset by 112 from the title number, matching
        // UI_GirlCeFeng's slot labels.
        titleLabel.text = TableManager.LangTable.ColorLang((int)d.Title + 112, LangTable.TitleLiang);
        GirlConfig girlConfig = TableManager.GirlTable.dic[(int)d.GirlID];
        GirlName.text = TableManager.LangTable.ColorLang(girlConfig.Name, LangTable.TextBai);
        GirlImage.StartCorTexture(girlConfig.Icon1);
        var curconfig = TableManager.GirlConferringTable.dic[(int)d.Title];
        // TryGetValue leaves nextCfg null when Title + 1 has no entry, and that selects the MAX
        // display below.
        TableManager.GirlConferringTable.dic.TryGetValue((int)d.Title + 1, out nextCfg);
        if (nextCfg != null)
        {
            // Each bar fills by the ratio of the current value to the next title's condition, so
            // intimacy 300 against 500 gives 0.6.
            QinMi.value = d.Intimacy / (float)nextCfg.IntimacyCondition;
            qmVal.text = LangTable.TextBai + d.Intimacy + "/" + nextCfg.IntimacyCondition + LangTable.E;
            MeiLi.value = d.Charm / (float)nextCfg.CharmCondition;
            mlVal.text = LangTable.TextBai + d.Charm + "/" + ((float)nextCfg.CharmCondition) + LangTable.E;
        }
        else
        {
            // At the top title both bars show full and both values read MAX.
            QinMi.value = 1;
            qmVal.text = LangTable.TextBai + "MAX" + LangTable.E;
            MeiLi.value = 1;
            mlVal.text = LangTable.TextBai + "MAX" + LangTable.E;
        }
        // The bonus shown is the current title's AttUp divided by 100 and rounded to one decimal,
        // so 1230 gives 12.3.
        var oldVal = Math.Round(curconfig.AttUp / 100f, 1);
        itemDecLab.text = TableManager.LangTable.GetLang(LangKey.UIHongYan_WeiFenXiaoGUo, oldVal);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("useBtn", OnUseBtn);
    }

    public void OnUseBtn(object sender, EventArgs e)
    {
        // LoadSelf returns the existing window when one is open, so both calls act on the same
        // instance. The stored data is handed over before this window is cleaned up.
        UI_GirlCeFeng.LoadSelf().ShowWindow();
        UI_GirlCeFeng.LoadSelf().RefreshUI(mGirlData);
        Cleanup();
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
