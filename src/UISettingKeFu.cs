/*
 * Information panel opened from UISetting's kefuBtn. LoadSelf creates one shared instance, and
 * OnInit calls RefreshUI. RefreshUI looks up six labels by name and fills them from the language
 * table: Title1 in gold, and the title and the other labels in white or title colour. The close
 * button destroys the window through Cleanup.
 */
using UnityEngine;

public class UISettingKeFu : UIWindow
{
    public UISettingKeFu()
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
        // Clearing only a matching reference keeps a newer instance registered if an older one is
        // destroyed later.
        if (_instance == this)
        {
            _instance = null;
        }
    }

    public static UISettingKeFu GetInstance()
    {
        return _instance;
    }

    public static UISettingKeFu LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UISettingKeFu>("Prefabs/UI/UISettingKeFu.prefab");
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();

        RefreshUI();
    }

    public void RefreshUI()
    {
        // The labels are looked up again on each call instead of being cached in fields, so
        // RefreshUI works whenever it is called after init.
        UILabel titleLabel = FindChildComponent<UILabel>("titleLabel");
        UILabel Title1 = FindChildComponent<UILabel>("Title1");
        UILabel Title2 = FindChildComponent<UILabel>("Title2");
        UILabel Tip1 = FindChildComponent<UILabel>("Tip1");
        UILabel Tip2 = FindChildComponent<UILabel>("Tip2");
        UILabel Tip3 = FindChildComponent<UILabel>("Tip3");

        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UISetting_KF, LangTable.TitleLiang);
        Title1.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Title1, LangTable.TextGold);
        Title2.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Title2, LangTable.TextBai);
        Tip1.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Tip1, LangTable.TextBai);
        Tip2.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Tip2, LangTable.TextBai);
        Tip3.text = TableManager.LangTable.ColorLang(LangKey.UISetting_Tip3, LangTable.TextBai);
    }
    public override void AttachEvent()
    {
        base.AttachEvent();
        this.AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    private static UISettingKeFu _instance;
}
