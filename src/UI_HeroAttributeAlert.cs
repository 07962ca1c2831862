/*
 * Shows a hero's attribute breakdown in a single level2 popup. LoadSelf stores the HeroData and
 * HeroConfig on the shared instance and calls RefreshUI. RefreshUI sets the header labels and
 * rebuilds a grid of four rows cloned from the hidden QuaObject template. Each QuaItem reads its
 * values through the static _instance, so heroData must be assigned before the rows are built, as
 * LoadSelf does. The Close button destroys the popup and clears the instance.
 */
using UnityEngine;
using System;

public class UI_HeroAttributeAlert : UIWindow
{
    /// <summary>
    /// The one open popup, shared with QuaItem, which reads heroData through it.
    /// </summary>
    private static UI_HeroAttributeAlert _instance;

    private UILabel Title;
    private UILabel sumAttribute;
    private UILabel heroDesc;
    private UILabel descLab;
    private GameObject QuaObject;
    private UIGrid mGrid;

    /// <summary>
    /// 武将属性面板
    /// </summary>
    public UI_HeroAttributeAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
    }

    /// <summary>
    /// Destroys the popup if one is open; LoadSelf then creates a new one on its next call.
    /// </summary>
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
        // Also clears the reference when the popup is destroyed by another path, so LoadSelf never
        // returns a destroyed window.
        _instance = null;
    }

    /// <summary>
    /// 获取单实例
    /// </summary>
    public static UI_HeroAttributeAlert GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// 加载UI
    /// </summary>
    public static UI_HeroAttributeAlert LoadSelf(HeroData heroData, HeroConfig heroConfig)
    {
        // Reuses an open popup by replacing its hero and redrawing it, so calling this again for
        // another hero updates the same window.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HeroAttributeAlert>("Prefabs/UI/UI_HeroAttributeAlert.prefab", true);
        }
        _instance.heroData = heroData;
        _instance.heroConfig = heroConfig;
        _instance.RefreshUI();
        return _instance;
    }

    public override void OnInit()
    {
        Title = FindChildComponent<UILabel>("Title");
        sumAttribute = FindChildComponent<UILabel>("sumAttribute");
        heroDesc = FindChildComponent<UILabel>("heroDesc");
        descLab = FindChildComponent<UILabel>("descLab");
        Title = FindChildComponent<UILabel>("Title");
        QuaObject = FindChild("QuaObject");
        // Template for the attribute rows; it stays hidden and AddQuaItem clones it.
        QuaObject.SetActive(false);
        mGrid = FindChildComponent<UIGrid>("mGrid");
    }

    /// <summary>
    /// Initial placeholders that LoadSelf overwrites before it calls RefreshUI.
    /// </summary>
    public HeroData heroData = new HeroData();
    public HeroConfig heroConfig = new HeroConfig();

    public void RefreshUI()
    {
        Title.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_38);
        // The total attribute figure comes straight from heroData.totalProperty.
        sumAttribute.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_39) +" "+ heroData.totalProperty;
        heroDesc.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_41);
        // HeroDes is passed to the language table as a key, and the resolved text is shown.
        descLab.text = TableManager.LangTable.GetLang(heroConfig.HeroDes);
        UpdateMGrid();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("Close", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateMGrid()
    {
        // Clears the old rows before adding four new ones for indices 0 to 3, so repeated
        // refreshes do not stack rows.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < 4; i++)
        {
            AddQuaItem(i);
        }
        mGrid.Reposition();
    }

    public void AddQuaItem(int index)
    {
        GameObject itemObj = UnityEngine.Object.Instantiate(QuaObject) as GameObject;
        itemObj.transform.SetParent(mGrid.gameObject.transform);
        // The QuaItem is not kept; the row only needs its labels filled once.
        QuaItem personObj = new QuaItem();
        personObj.InitQuaItem(itemObj, index);
    }

    /// <summary>
    /// One attribute row: the attribute's total plus four bonus values taken from that attribute's
    /// array.
    /// </summary>
    public class QuaItem
    {
        UILabel attributeLabel;
        UILabel QuationBonus;
        UILabel GirlBonus;
        UILabel DrugAdd;
        UILabel HaloAdd;
        UISprite Line;

        public void InitQuaItem(GameObject quaObj , int index)
        {
            quaObj.SetActive(true);
            quaObj.transform.localPosition = Vector3.zero;
            quaObj.transform.localScale = Vector3.one;

            attributeLabel = UnityUtil.FindChild(quaObj.transform, "attributeLabel").gameObject.GetComponent<UILabel>();
            QuationBonus = UnityUtil.FindChild(quaObj.transform, "QuationBonus").gameObject.GetComponent<UILabel>();
            GirlBonus = UnityUtil.FindChild(quaObj.transform, "GirlBonus").gameObject.GetComponent<UILabel>();
            DrugAdd = UnityUtil.FindChild(quaObj.transform, "DrugAdd").gameObject.GetComponent<UILabel>();
            HaloAdd = UnityUtil.FindChild(quaObj.transform, "HaloAdd").gameObject.GetComponent<UILabel>();
            Line = UnityUtil.FindChild(quaObj.transform, "Line").gameObject.GetComponent<UISprite>();
            // The divider line is hidden on the last row, index 3.
            Line.enabled = index == 3 ? false : true;
            // The index picks the attribute: 0 Attack, 1 Intelligence, 2 Policy, 3 Charm. Each
            // array is read in the order 0, 2, 1, 3 for the UI_Hero_1 to UI_Hero_4 labels; for
            // example, Attacks[2] fills the second label. Every array needs at least four entries.
            switch (index)
            {
                case 0:
                    attributeLabel.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_34) + " " + _instance.heroData.Attack;

                    QuationBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_1) + " " + _instance.heroData.Attacks[0];

                    GirlBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_2) + " " + _instance.heroData.Attacks[2];

                    DrugAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_3) + " " + _instance.heroData.Attacks[1];

                    HaloAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_4) + " " + _instance.heroData.Attacks[3];
                    break;
                case 1:
                    attributeLabel.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_35) + " " + _instance.heroData.Intelligence;

                    QuationBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_1) + " " + _instance.heroData.Intelligences[0];

                    GirlBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_2) + " " + _instance.heroData.Intelligences[2];

                    DrugAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_3) + " " + _instance.heroData.Intelligences[1];

                    HaloAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_4) + " " + _instance.heroData.Intelligences[3];
                    break;
                case 2:
                    attributeLabel.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_36) + " " + _instance.heroData.Policy;

                    QuationBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_1) + " " + _instance.heroData.Policys[0];

                    GirlBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_2) + " " + _instance.heroData.Policys[2];

                    DrugAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_3) + " " + _instance.heroData.Policys[1];

                    HaloAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_4) + " " + _instance.heroData.Policys[3];
                    break;
                case 3:
                    attributeLabel.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_37) + " " + _instance.heroData.Charm;

                    QuationBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_1) + " " + _instance.heroData.Charms[0];

                    GirlBonus.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_2) + " " + _instance.heroData.Charms[2];

                    DrugAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_3) + " " + _instance.heroData.Charms[1];

                    HaloAdd.text = TableManager.LangTable.GetLang(LangKey.UI_Hero_4) + " " + _instance.heroData.Charms[3];
                    break;
                // Any other index leaves the labels unset; UpdateMGrid passes only 0 to 3.
                default:
                    break;
            }
        }
    }
}
