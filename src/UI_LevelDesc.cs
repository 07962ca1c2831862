/*
 * Shows a stage intro popup. On init it looks up the current stage's config and fills the
 * background image, title, description and a continue prompt, and clicking the mask destroys it.
 * One static instance is kept: LoadSelf creates it, and Cleanup or OnDestroy clears it.
 */
using System;
using UnityEngine;

public class UI_LevelDesc : UIWindow
{
    private static UI_LevelDesc _instance;

    public UILabel title;
    public UILabel levelDesc;
    public UILabel continues;

    private ShowNetImage centerBg;

    public UI_LevelDesc()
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

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_LevelDesc GetInstance()
    {
        return _instance;
    }

    public static UI_LevelDesc LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_LevelDesc>("Prefabs/UI/FuBenLevel/UI_LevelDesc.prefab", true);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        title = FindChildComponent<UILabel>("title");

        levelDesc = FindChildComponent<UILabel>("levelDesc");
        // The field named continues is bound to the child named continue.
        continues = FindChildComponent<UILabel>("continue");
        centerBg = FindChildComponent<ShowNetImage>("centerBg");

        InitUI();
    }

    private void InitUI()
    {
        // Indexes the stage table directly, so the current stage must have an entry there.
        StageConfig cfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];

        centerBg.StartCorTexture(cfg.Background);
        title.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TitleHui);
        levelDesc.text = TableManager.LangTable.ColorLang(cfg.Desc, LangTable.TextAn);
        continues.text = TableManager.LangTable.ColorLang(LangKey.UILevel_GoToLevel, LangTable.TextAn);
    }

    public override void AttachEvent()
    {
        // The mask is the only click target, and clicking it closes the window.
        AddChildMouseClickEvent("Mask", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
