/*
 * Pops up an alert describing a party the player is holding, with a hold-type text and the
 * player's ID placed into localized templates. The single static instance is filled only when
 * LoadSelf first creates it. Later calls return the existing window without refreshing it, so a
 * different type has no effect until Cleanup or destruction clears the reference. A click on the
 * background, the alert body or the success button closes it.
 */
using UnityEngine;

public class UI_OpenPartyAlert : UIWindow
{
    private static UI_OpenPartyAlert _instance;
    private UILabel holdDescLab;
    private UILabel playerNumLab;

    public UI_OpenPartyAlert()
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

    public static UI_OpenPartyAlert GetInstance()
    {
        return _instance;
    }

    public static UI_OpenPartyAlert LoadSelf(int type)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_OpenPartyAlert>("Prefabs/UI/Party/UI_OpenPartyAlert.prefab", true, false);
            // The refresh sits inside the creation branch, so only the first type passed is shown.
            _instance.RefreshUI(type);
        }
        return _instance;
    }

    public override void OnInit()
    {
        holdDescLab = FindChildComponent<UILabel>("holdDescLab");
        playerNumLab = FindChildComponent<UILabel>("playerNumLab");
    }

    public void RefreshUI(int type)
    {
        // A type of 1 picks text 812 and any other value picks 813. The chosen text is then
        // inserted into template 811; for example, type 2 fills 811 with text 813.
        int lang = type == 1 ? 812 : 813;
        string lang1 = TableManager.LangTable.GetLang(lang);
        holdDescLab.text = TableManager.LangTable.GetLang(811, lang1);

        // Template 814 receives the local player's ID, not a count.
        playerNumLab.text = TableManager.LangTable.GetLang(814, PropStatic.userInfo.PlayerID);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("background", OnBackBtn);
        AddChildMouseClickEvent("alertView", OnBackBtn);
        AddChildMouseClickEvent("success", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
}
