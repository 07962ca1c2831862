/*
 * Briefly shows a message built from a girl's name, then closes itself. Each LoadSelf redraws the
 * text and schedules Cleanup 1.5 seconds later. The window sits on the main layer, unlike the
 * level2 dialogs.
 */
using UnityEngine;
public class UI_GirlExiledSuccess : UIWindow
{

    private static UI_GirlExiledSuccess _instance = null;

    private UILabel descLab;

    public UI_GirlExiledSuccess()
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
    public static UI_GirlExiledSuccess GetInstance()
    {
        return _instance;
    }
    public static UI_GirlExiledSuccess LoadSelf(int girlID)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlExiledSuccess>("Prefabs/UI/HongYan/UI_GirlExiledSuccess.prefab");
        }
        _instance.RefreshUI(girlID);
        return _instance;

    }
    public override void OnInit()
    {
        descLab = FindChildComponent<UILabel>("descLab");

    }
    public void RefreshUI(int girlId)
    {
        GirlConfig girlConfig = TableManager.GirlTable.dic[girlId];
        string name = TableManager.LangTable.GetLang(girlConfig.Name);
        // Entry 9932 is formatted with the girl's localized name and the number 100.
        string lang = TableManager.LangTable.GetLang(9932, name, 100);
        descLab.text = lang;
        // Passes the static Cleanup, so whichever instance is current is destroyed when the delay
        // ends.
        Invoke((System.Action)Cleanup, 1.5f);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("exiledBg", OnBackBtn);
    }
    public void OnBackBtn(object sender, System.EventArgs e)
    {

    }


}
