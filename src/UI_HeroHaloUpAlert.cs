/*
 * Shows a halo-upgrade popup on the level2 layer. ShowHaloAlert opens the single window and loads
 * the hero portrait. It picks the background, title sprite and effect by the hero's HaloGroup,
 * then sets the halo's current level and value beside those of its NextLv entry. Clicks on the
 * mask, portrait or halo sprite destroy the window through Cleanup.
 */
using UnityEngine;
using System;

public class UI_HeroHaloUpAlert : UIWindow
{
    private static UI_HeroHaloUpAlert _instance;
    GameObject GetNew;
    ShowNetImage HeroPic;
    /// <summary>
    /// 光环背景
    /// </summary>
    UISprite haloBg;
    UISprite haloTitleSp;
    UILabel haloTitle;

    UILabel oldLvLab;
    UILabel newLvLab;
    //效果
    UILabel oldEffLab;
    UILabel newEffLab;
    UILabel effTitle;
    GameObject eff1;
    GameObject eff2;

    public UI_HeroHaloUpAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
    }
    ///<summary> 清理自己 </summary>  
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }
    public static UI_HeroHaloUpAlert GetInstance()
    {
        return _instance;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    public static UI_HeroHaloUpAlert LoadSelf()
    {
        if (_instance == null)
        {
            ///<remarks>加载后除非场景销毁否则不会清理。设计成单例形式，用到的时候用instance调用。需要每次加载时调用Show和Hide</remarks> 
            _instance = UIManager.Singleton.LoadUI<UI_HeroHaloUpAlert>("Prefabs/UI/UI_HeroHaloUpAlert.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        eff1 = FindChild("eff1");
        eff2 = FindChild("eff2");
        // The effects and the new marker start hidden; ShowHaloAlert turns on only the ones for
        // the hero's group.
        eff2.SetActive(false);
        eff1.SetActive(false);
        GetNew = FindChild("GetNew");
        GetNew.SetActive(false);
        HeroPic = FindChildComponent<ShowNetImage>("HeroPic");
        haloBg = FindChildComponent<UISprite>("haloBg");
        haloTitleSp = FindChildComponent<UISprite>("haloTitleSp");
        haloTitle = FindChildComponent<UILabel>("haloTitle");

        oldLvLab = FindChildComponent<UILabel>("oldLvLab");
        newLvLab = FindChildComponent<UILabel>("newLvLab");
        oldEffLab = FindChildComponent<UILabel>("oldEffLab");
        newEffLab = FindChildComponent<UILabel>("newEffLab");
        effTitle = FindChildComponent<UILabel>("effTitle");
    }
    //接收服务器协议光环升级参数
    public void ShowHaloAlert(int haloId, int heroId)
    {
        ShowWindow();
        HeroConfig hconfig = TableManager.HeroTable.heroDic[heroId];
        ///<remarks>头像图，背景，标题英雄，光环的</remarks>
        HeroPic.StartCorTexture(hconfig.Icon2);
        // HaloGroup 1 and 2 each select their own sprite pair and effect. Any other value leaves
        // the sprites unchanged and shows neither the marker nor an effect.
        if (hconfig.HaloGroup == 1)
        {
            haloBg.spriteName = "nv_1";
            haloTitleSp.spriteName = "nv_2";
            GetNew.SetActive(true);
            eff1.SetActive(true);
        }
        else if (hconfig.HaloGroup == 2)
        {
            haloBg.spriteName = "nan_1";
            haloTitleSp.spriteName = "nan_2";
            GetNew.SetActive(true);
            eff2.SetActive(true);
        }
        HaloConfig haloConfig = TableManager.HaloTable.haloDic[haloId];
        // Looks up the upgraded entry through NextLv, so both the old and the new columns come
        // from the halo table.
        HaloConfig haloUpConfig = TableManager.HaloTable.GetHaloOnId(haloConfig.NextLv);
        haloTitle.text = TableManager.LangTable.GetLang(haloConfig.Name);
        oldLvLab.text = string.Format("Lv:{0}", haloConfig.Lv);
        newLvLab.text = string.Format("Lv:{0}", haloUpConfig.Lv);
        effTitle.text = TableManager.LangTable.GetLang(haloUpConfig.Describe);
        // AttrValue1 is divided by 100 before it is shown with a percent sign; for example, 500
        // shows as 5%.
        oldEffLab.text = string.Format("{0}%", haloConfig.AttrValue1 / 100);
        newEffLab.text = string.Format("{0}%", haloUpConfig.AttrValue1 / 100);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Mask", OnCloseBtn);
        AddChildMouseClickEvent("HeroPic", OnCloseBtn);
        AddChildMouseClickEvent("haloHeroSp", OnCloseBtn);
    }
    ///<summary> 点返回按钮 关闭界面 </summary>  
    public void OnCloseBtn(object sender, EventArgs e)
    {
        UI_HeroHaloUpAlert.Cleanup();
    }
}
