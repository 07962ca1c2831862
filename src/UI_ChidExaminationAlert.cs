/*
 * Shows a modal alert for one grown child, with the child's name, mother, attributes, four stats,
 * an education badge and a portrait that depends on the child's degree. LoadSelf builds the window
 * only when none exists, stores the ChildAdultData and fills every widget through RefreshUI, which
 * relies on the widgets OnInit binds. Clicking the background calls Cleanup, which destroys the
 * window and clears the static instance so the next LoadSelf builds a fresh one.
 */
using System;

public class UI_ChidExaminationAlert : UIWindow
{
    private static UI_ChidExaminationAlert _instance;

    public ShowNetImage childIcon;
    public UISprite educationIcon;
    public UILabel childName;
    public UILabel gradeLab;
    public UILabel attributeLab;
    public UILabel forceLab;
    public UILabel intelligenceLab;
    public UILabel politicsLab;
    public UILabel charmLab;
    public UILabel descLab;

    public ChildAdultData adultData = new ChildAdultData(); 

    public UI_ChidExaminationAlert()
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
    public static UI_ChidExaminationAlert GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Clearing the static here too keeps GetInstance and LoadSelf consistent when the window is
    /// destroyed by some path other than Cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }
    /// <summary>
    /// If a window already exists, the passed data is ignored and the existing window is returned
    /// without a refresh; only a fresh load stores the data and redraws.
    /// </summary>
    static public UI_ChidExaminationAlert LoadSelf(ChildAdultData adultData)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_ChidExaminationAlert>("Prefabs/UI/ZiSi/UI_ChidExaminationAlert.prefab");
            _instance.adultData = adultData;
            _instance.RefreshUI();
        }
        return _instance;
    }

    public override void OnInit()
    {
        childIcon = FindChildComponent<ShowNetImage>("childIcon");
        educationIcon = FindChildComponent<UISprite>("educationIcon");
        childName = FindChildComponent<UILabel>("childName");
        gradeLab = FindChildComponent<UILabel>("gradeLab");
        attributeLab = FindChildComponent<UILabel>("attributeLab");
        forceLab = FindChildComponent<UILabel>("forceLab");
        intelligenceLab = FindChildComponent<UILabel>("intelligenceLab");
        politicsLab = FindChildComponent<UILabel>("politicsLab");
        charmLab = FindChildComponent<UILabel>("charmLab");
        descLab = FindChildComponent<UILabel>("descLab");
    }

    public void RefreshUI()
    {
        ChildData childInfo = adultData.Child;

        childName.text = adultData.Child.Name; 
        // Looks up the mother's config by the child's GirlID so her localized name can follow the
        // mother label.
        GirlConfig motherInfo = TableManager.GirlTable.dic[(int)childInfo.GirlID];
        gradeLab.text = Language(LangKey.UIChildAlert_Mother) + TableManager.LangTable.GetLang(motherInfo.Name);
        attributeLab.text = TableManager.LangTable.GetLang(LangKey.UIChildAlert_attribute, childInfo.attributes);
        forceLab.text = Language(LangKey.UIHero_WuLi) + childInfo.Attack;
        intelligenceLab.text = Language(LangKey.UIHero_ZhiLi) + childInfo.Intelligence;
        politicsLab.text = Language(LangKey.UIHero_ZhengZhi) + childInfo.Policy;
        charmLab.text = Language(LangKey.UIHero_MeiLi) + childInfo.Charm;
        descLab.text = Language(LangKey.UIChildAlert_Desc);

        // The degree config supplies both the education sprite and the two portrait textures used
        // below.
        ChildDegreeConfig childDegree = childInfo.GetChildDegree();
        educationIcon.spriteName = childDegree.DegreePic;

        // Sex 0 selects the degree's Clothes1 portrait, and any other value selects Clothes2.
        if (childInfo.Sex == 0)
        {
            childIcon.StartCorTexture(childDegree.Clothes1);
        }
        else
        {
            childIcon.StartCorTexture(childDegree.Clothes2);
        }
    }
    public string Language(int key)
    {
        return TableManager.LangTable.GetLang(key);
    }

    public override void AttachEvent()
    {        
        AddChildMouseClickEvent("background", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
