/*
 * Shows a level2 alert with a hero portrait and a line of dialogue for one stage of an arrest: the
 * prompt naming the arena opponent, or a win or lose result. ShowAlert records the type, shows the
 * window, fills it through RefreshUI and stores the callback. The arrest button runs that callback
 * and closes the window, while cancel only closes it. One window exists at a time, held in
 * _instance.
 */
using System;
using UnityEngine;

public class UI_YMArrestAlert : UIWindow
{
    /// <summary>
    /// OnArrestBtn invokes this, so it must be non-null whenever the arrest button can be clicked.
    /// </summary>
    public YMArrestAlertDelegate Arrestdelegate;
    /// <summary>
    /// Chooses which branch RefreshUI renders.
    /// </summary>
    private ArrestEnum ArrestType;

    private static UI_YMArrestAlert _instance;
    private ShowNetImage HeroPic;
    private UILabel heroTalkLab;
    private UILabel arrestLab;
    private UILabel cancelLab;
    private UISprite arrestBtn;
    private UISprite cancelBtn;

    public UI_YMArrestAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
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

    public static UI_YMArrestAlert GetInstance()
    {
        return _instance; ;
    }

    /// <summary>
    /// Loads the prefab once; later calls return the same window.
    /// </summary>
    public static UI_YMArrestAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YMArrestAlert>(
                "Prefabs/UI/YaMen/UI_YMArrestAlert.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        HeroPic = this.FindChildComponent<ShowNetImage>("HeroPic");
        heroTalkLab = this.FindChildComponent<UILabel>("heroTalkLab");
        arrestLab = this.FindChildComponent<UILabel>("arrestLab");
        cancelLab = this.FindChildComponent<UILabel>("cancelLab");
        arrestBtn = this.FindChildComponent<UISprite>("arrestBtn");
        cancelBtn = this.FindChildComponent<UISprite>("cancelBtn");
    }

    public void ShowAlert(ArrestEnum arrestEnum, 
        int HeroId, 
        YMArrestAlertDelegate ymDelegate)
    {
        // Set through _instance while RefreshUI reads it through this, so call ShowAlert on the
        // window returned by LoadSelf.
        _instance.ArrestType = arrestEnum;
        this.ShowWindow();
        this.RefreshUI(HeroId);
        // Stored after the refresh; it is first used when the arrest button is clicked.
        this.Arrestdelegate = ymDelegate;
    }

    /// <summary>
    /// Only the Play case shows the cancel button and names the arena opponent. The win and lose
    /// cases show a single acknowledge button. Any other enum value leaves the labels and buttons
    /// as they were.
    /// </summary>
    public void RefreshUI(int heroId)
    {
        // The heroDic indexer throws for an unknown hero ID; Icon2 is the image loaded into
        // HeroPic.
        HeroConfig heroConf = TableManager.HeroTable.heroDic[heroId];
        HeroPic.StartCorTexture(heroConf.Icon2);
        if (ArrestType == ArrestEnum.ArrestEnumPlay)
        {
            arrestBtn.gameObject.SetActive(true);
            cancelBtn.gameObject.SetActive(true);
            arrestLab.text = 
                TableManager.LangTable.GetLang(LangKey.UIYM_ZhunZou);
            cancelLab.text = 
                TableManager.LangTable.GetLang(LangKey.UIYM_ZaiYi);
            // The opponent's nickname comes from PropStatic arena info and is passed with colour
            // arguments to the format string.
            string lan = 
                TableManager.LangTable.GetLang(LangKey.UIYM_ShiFouZhuoNa,
                LangTable.TextAn,
                LangTable.Green,
                PropStatic.propCollection.arenaInfoData.OpponentNickname,
                LangTable.TextAn);
            heroTalkLab.text = lan;
        }
        else if (ArrestType == ArrestEnum.ArrestEnumWin)
        {
            arrestBtn.gameObject.SetActive(true);
            cancelBtn.gameObject.SetActive(false);
            arrestLab.text = 
                TableManager.LangTable.GetLang(LangKey.UIYM_XinKuLe);
            string lan = 
                TableManager.LangTable.GetLang(LangKey.UIYM_QuanJianDiRen,
                    LangTable.TextAn);
            heroTalkLab.text = lan;
        }
        else if (ArrestType == ArrestEnum.ArrestEnumLose0)
        {
            arrestBtn.gameObject.SetActive(true);
            cancelBtn.gameObject.SetActive(false);
            arrestLab.text = 
                TableManager.LangTable.GetLang(LangKey.UIYM_FeiWu);
            string lan = 
                TableManager.LangTable.GetLang(LangKey.UIYM_NotKillEnemy,
                    LangTable.TextAn);
            heroTalkLab.text = lan;
        }
        else if (ArrestType == ArrestEnum.ArrestEnumLose1)
        {
            arrestBtn.gameObject.SetActive(true);
            cancelBtn.gameObject.SetActive(false);
            arrestLab.text = 
                TableManager.LangTable.GetLang(LangKey.UIYM_XinKuLe);
            string lan = 
                TableManager.LangTable.GetLang(LangKey.UIYM_KillYiEr,
                    LangTable.TextAn);
            heroTalkLab.text = lan;
        }
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("arrestBtn", OnArrestBtn);
        AddChildMouseClickEvent("cancelBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnArrestBtn(object sender, EventArgs e)
    {
        // The callback runs before Cleanup, so it executes while this window and _instance still
        // exist.
        Arrestdelegate ();
        Cleanup();
    }
}
