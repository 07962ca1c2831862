/*
 * Shows a notice that a hero has been recalled, with its name, portrait and a diamond amount.
 * LoadSelf creates or reuses the single instance and refreshes it with the given hero id and
 * amount. A click on the mask destroys the window.
 */
using UnityEngine;

public class UI_HeroExiledRecall : UIWindow
{
    static UI_HeroExiledRecall _instance;

    private UILabel nameLabel;
    private ShowNetImage HeroPic;
    private UILabel recallLab1;
    private UILabel recallLab2;

    public UI_HeroExiledRecall()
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
    public static UI_HeroExiledRecall GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    /// <summary>
    /// A second call while the window is open just refreshes the existing window with the new
    /// values.
    /// </summary>
    public static UI_HeroExiledRecall LoadSelf(int heroId, ulong diamond)
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_HeroExiledRecall>("Prefabs/UI/UI_HeroExiledRecall.prefab");
        _instance.RefreshUI(heroId, diamond);
        return _instance;
    }

    public override void OnInit()
    {
        recallLab1 = FindChildComponent<UILabel>("recallLab1");
        recallLab2 = FindChildComponent<UILabel>("recallLab2");
        //便捷组件
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        HeroPic = FindChildComponent<ShowNetImage>("HeroPic");
    }

    public void RefreshUI(int heroId, ulong diamond)
    {
        // The id must exist in both the player's hero dictionary and the hero table, or the
        // indexer throws.
        HeroData hero = PropStatic.propHero.heroDic[heroId];
        HeroConfig hconfig = TableManager.HeroTable.heroDic[heroId];
        //数据初始化
        string heroName = TableManager.LangTable.GetLang(hconfig.Name);

        //初始化 名称 形象
        nameLabel.text = heroName;
        HeroPic.StartCorTexture(hconfig.Icon2);
        //第一行描述
        recallLab1.text = TableManager.LangTable.GetLang(LangKey.Hero_Recall, heroName);
        //第二行描述
        recallLab2.text = string.Format("[8ac52f]{0}[F7ECD4FF]{1}", diamond, TableManager.LangTable.GetLang(LangKey.UI_DIAMOND));
    }


    public override void AttachEvent()
    {
        base.AttachEvent();
        // The background mask is the only control that closes this window.
        AddChildMouseClickEvent("Mask", OnCloseBtn);

    }

    //关闭
    public void OnCloseBtn(System.Object sender, System.EventArgs e)
    {
        Cleanup();
    }

}
