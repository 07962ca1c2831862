/*
 * Shows one help text in a level2 window. The text is looked up by id in the help table, colored,
 * and each literal backslash-n pair is turned into a line break. LoadSelf fills the text only when
 * it creates the window, so a call while one is open keeps the old text.
 */
using UnityEngine;

public class UI_Rule : UIWindow
{
    private static UI_Rule _instance = null;

    private UILabel ruleLabel;

    /// <summary>Help table ids of the rule texts.</summary>
    public enum RuleType
    {
        Hero = 1,
    }

    public UI_Rule()
    {
        WindowLayer = UIManager.LayerID.level2;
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

    public static UI_Rule GetInstance()
    {
        return _instance;
    }

    public static UI_Rule LoadSelf(int helpId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_Rule>("Prefabs/UI/UI_Rule.prefab", false, false);
            _instance.RefreshUI(helpId);
        }
        return _instance;
    }

    public override void OnInit()
    {
        ruleLabel = this.FindChildComponent<UILabel>("ruleLabel");
    }

    public void RefreshUI(int helpId)
    {
        string des = TableManager.LangTable.ColorLang(TableManager.HelpTable.dic[helpId].Text, LangTable.TextBai);
        // Help texts hold the two characters backslash and n, and Replace turns each pair into a
        // real newline.
        ruleLabel.text = des.Replace("\\n", "\n");
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
