/*
 * Shows a short message naming the hero that was exiled, then closes itself. LoadSelf creates or
 * reuses the single instance and calls RefreshUI, which fills the text and hands Cleanup to Invoke
 * with a delay of 1.5.
 */
using UnityEngine;

public class UI_HeroExiledSuccess : UIWindow
{
    static UI_HeroExiledSuccess _instance;
    private UILabel descLab;

    public UI_HeroExiledSuccess()
    {
        // Uses the main layer, unlike the level2 layer of the other exile windows.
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
    public static UI_HeroExiledSuccess GetInstance()
    {
        return _instance;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    static System.Action abr;
    public static UI_HeroExiledSuccess LoadSelf(int heroID)
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_HeroExiledSuccess>("Prefabs/UI/UI_HeroExiledSuccess.prefab");
        _instance.RefreshUI(heroID);
        return _instance;
    }

    public override void OnInit()
    {
        descLab = FindChildComponent<UILabel>("descLab");
    }

    public void RefreshUI(int heroID)
    {
        HeroConfig hconfig = TableManager.HeroTable.heroDic[heroID];
        string heroName = TableManager.LangTable.GetLang(hconfig.Name);
        string str = TableManager.LangTable.GetLang(LangKey.Hero_Exiled_Succeed, heroName);
        descLab.text = str;
        // Each refresh passes Cleanup to Invoke again with a delay of 1.5.
        Invoke(Cleanup, 1.5f);
    }

    public override void AttachEvent()
    {
        // Clicks on the background are routed to OnBackBtn.
        AddChildMouseClickEvent("exiledBg", OnBackBtn);
    }

    public void OnBackBtn(System.Object sender, System.EventArgs e)
    {

    }
}
