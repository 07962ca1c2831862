/*
 * Asks the player to confirm exiling one hero, showing its name, rank frame and portrait along
 * with fixed rule texts. A caller gets the single instance from LoadSelf and then calls ShowAlert
 * with the hero id and a callback. The callback runs only when the confirm button is pressed;
 * close and cancel just destroy the window.
 */
using UnityEngine;

public class UI_HeroExiledConfirm : UIWindow
{
    /// <summary>
    /// Set by ShowAlert; OnConfirmBtn calls it directly, so ShowAlert must run before confirm can
    /// be pressed.
    /// </summary>
    private HeroExiledConfirmDelegate ConfirmDelegate;      //确认代理
    static UI_HeroExiledConfirm _instance;

    ////定义组件
    private UILabel titleLabel; //顶部标题
    private UILabel confirmLab; //确认按钮
    private UILabel cancelLab;  //取消按钮
    private UISprite backIcon;  //英雄边框
    private ShowNetImage heroIcon;  //英雄形象
    private UILabel nameLabel; //名字
    private UILabel ruleLab;   //规则
    private UILabel releDescLab;   //英雄操作描述
    private UILabel exileLab;   //放逐

    public UI_HeroExiledConfirm()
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
    public static UI_HeroExiledConfirm GetInstance()
    {
        return _instance;
    }
    public static UI_HeroExiledConfirm LoadSelf()
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_HeroExiledConfirm>("Prefabs/UI/UI_HeroExiledConfirm.prefab");
        return _instance;
    }

    public override void OnInit()
    { 
        //获取组件
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        confirmLab = FindChildComponent<UILabel>("confirmLab");
        cancelLab = FindChildComponent<UILabel>("cancelLab");
        backIcon = FindChildComponent<UISprite>("backIcon");
        heroIcon = FindChildComponent<ShowNetImage>("heroIcon");
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        ruleLab = FindChildComponent<UILabel>("ruleLab");
        releDescLab = FindChildComponent<UILabel>("releDescLab");
        exileLab = FindChildComponent<UILabel>("exileLab");

        // Texts that do not depend on the hero are set once here; RefreshUI fills in the rest for
        // each hero.
        exileLab.text = TableManager.LangTable.GetLang( LangKey.Hero_Right_ExiledSurce);
        titleLabel.text = TableManager.LangTable.GetLang( LangKey.Hero_Exiled);
        confirmLab.text = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        cancelLab.text = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
        ruleLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Right_ExiledRes);
    }

    public void ShowAlert(int heroId, HeroExiledConfirmDelegate confirmDelegate)
    {
        // Because the refresh runs before the callback is stored, a failing table lookup leaves
        // the earlier callback in place.
        RefreshUI(heroId);

        ConfirmDelegate = confirmDelegate;

    }
    //刷新UI
    public void RefreshUI(int heroId)
    {
        HeroConfig config = TableManager.HeroTable.heroDic[heroId];
        // The hero must be in both the config table and the player's hero dictionary, or the
        // indexer throws.
        HeroData hero = PropStatic.propHero.heroDic[heroId];


        nameLabel.text = TableManager.LangTable.GetLang(config.Name);
        // The language text stores line breaks as a backslash followed by n; replacing them gives
        // real line breaks in the label.
        releDescLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Right_Reles_dec).Replace("\\n", "\n");
        RankConfig rank = TableManager.RankTabel.GetRankOnRankId(hero.RankID);
        backIcon.spriteName = RankTable.GetRankIconStrOnId(rank.Rank);
        heroIcon.StartCorTexture(config.Icon2);
        heroIcon.gameObject.transform.localPosition = new Vector3(config.TransformX, config.TransformY, 0);
        heroIcon.m_uiTexture.width = config.Size1;
        heroIcon.m_uiTexture.height = config.Size2;

    }

    //绑定按钮事件
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
        AddChildMouseClickEvent("ConfirmBtn", OnConfirmBtn);
        AddChildMouseClickEvent("CancelBtn", OnCancleBtn);
        
    }

    public void OnCloseBtn(System.Object sender, System.EventArgs e)
    {
        Cleanup();
    }

    public void OnConfirmBtn(System.Object sender, System.EventArgs e)
    {
        // The window is destroyed first; the callback is still reachable because it is read from
        // this object, not from the cleared static field.
        Cleanup();

        ConfirmDelegate();
    }

    public void OnCancleBtn(System.Object sender, System.EventArgs e)
    {
        Cleanup();
    }

}
