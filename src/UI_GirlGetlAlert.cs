/*
 * Shows a newly obtained girl's base stats, picture, name and line. It closes on a click on the
 * mask, the picture or the GetNew child. Close clicks do nothing until 1.5 seconds after OnInit,
 * when a scheduled call sets isShow. LoadSelf reuses an open instance and only redraws its
 * content.
 */
using UnityEngine;
public class UI_GirlGetlAlert : UIWindow
{
    /// <summary>
    /// Stays false until EnabledButtonClick runs, and OnCloseBtn checks it.
    /// </summary>
    bool isShow = false;
    private static UI_GirlGetlAlert _instance = null;
    private UILabel effectLabel1;
    private UILabel effectLabel2;
    private UILabel nameLabel;
    private ShowNetImage girlPic;
    private UILabel talkLab;
    public UI_GirlGetlAlert()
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
    public static UI_GirlGetlAlert GetInstance()
    {
        return _instance;
    }
    public static UI_GirlGetlAlert LoadSelf(int girlId)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlGetlAlert>("Prefabs/UI/HongYan/UI_GirlGetlAlert.prefab");
        }
        _instance.RefreshUI(girlId);
        return _instance;

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public override void OnInit()
    {
        effectLabel1 = FindChildComponent<UILabel>("effectLabel1");
        effectLabel2 = FindChildComponent<UILabel>("effectLabel2");
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        girlPic = FindChildComponent<ShowNetImage>("girlPic");
        talkLab = FindChildComponent<UILabel>("talkLab");

        // Starts the 1.5 s delay during which close clicks are ignored.
        Invoke(EnabledButtonClick, 1.5f);

    }
    public void RefreshUI(int girlID)
    {
        // The girl ID must exist in the girl table. Intimacy and charm shown here are the table's
        // base values, not player data.
        GirlConfig girlConfig = TableManager.GirlTable.dic[girlID];
        effectLabel1.text = string.Format("{0} {1}", TableManager.LangTable.GetLang(98), girlConfig.IntimacyBase);
        effectLabel2.text = string.Format("{0} {1}", TableManager.LangTable.GetLang(99), girlConfig.CharmBase);
        girlPic.StartCorTexture(girlConfig.Icon1);
        nameLabel.text = TableManager.LangTable.GetLang(girlConfig.Name);
        talkLab.text = TableManager.LangTable.GetLang(girlConfig.Talk1);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Mask", OnCloseBtn);
        AddChildMouseClickEvent("girlPic", OnCloseBtn);
        AddChildMouseClickEvent("GetNew", OnCloseBtn);
    }

    public void EnabledButtonClick()
    {
        isShow = true;
    }
    public void OnCloseBtn(object sender, System.EventArgs e)
    {
        // Before the delay ends, a click is ignored and the window stays open.
        if (isShow)
            Cleanup();
    }
}
