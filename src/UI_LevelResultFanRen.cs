/*
 * Shows the prisoner taken after a fight. RefreshUI looks up the prison row by id, fills in its
 * name and picture when the row exists, and always sets the two button labels. The go-to button
 * opens the ward view and destroys both this window and UI_LevelMain. The continue button closes
 * only this window.
 */
using System;
using UnityEngine;

public class UI_LevelResultFanRen : UIWindow
{
    private static UI_LevelResultFanRen _instance;

    public ShowNetImage FanRenPic;
    private UILabel nameDesc;

    private UILabel goToLab;
    private UILabel continueLab;

    public UI_LevelResultFanRen()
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

    public static UI_LevelResultFanRen GetInstance()
    {
        return _instance;
    }

    public static UI_LevelResultFanRen LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_LevelResultFanRen>("Prefabs/UI/FuBenLevel/UI_LevelResultFanRen.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        FanRenPic = this.FindChildComponent<ShowNetImage>("FanRenPic");
        nameDesc = this.FindChildComponent<UILabel>("nameDesc");

        goToLab = this.FindChildComponent<UILabel>("goToLab");
        continueLab = this.FindChildComponent<UILabel>("continueLab");

    }

    public void RefreshUI(int pid)
    {
        PrisonConfig pc;
        // TryGetValue leaves pc null for an id that is not in the table, so the name and picture
        // are left unchanged.
        TableManager.PrisonTable.prisonDic.TryGetValue(pid,out pc);

        if (pc != null)
        {
            nameDesc.text = TableManager.LangTable.ColorLang(pc.Name, LangTable.TextBai);
            FanRenPic.StartCorTexture(pc.Picture);
        }
        // The button labels are set even when the lookup fails.
        goToLab.text = TableManager.LangTable.ColorLang(LangKey.UI_JiaoYuFanRen, LangTable.BtnHei);
        continueLab.text = TableManager.LangTable.ColorLang(LangKey.UI_JiXuTiaoZhan, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("goToBtnbg", OnGoToBtn);
        AddChildMouseClickEvent("continueBtn", OnCancelBtn);
    }

    public void OnGoToBtn(object sender, EventArgs e)
    {
        // The ward view is shown first, then this window and the level main window are destroyed.
        UI_WardView.LoadSelf().ShowWindow();
        Cleanup();
        UI_LevelMain.Cleanup();
    }

    public void OnCancelBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
