/*
 * Lists the player's available, non-exiled heroes for a party and reports the chosen hero's ID
 * through a caller-supplied delegate. LoadSelf creates one static instance. OnInit finds the
 * widgets, hides the template row and builds the list, so the list reflects hero data at load
 * time. Callers then pass their callback to HeroSelectShow. Each row's choose button opens a
 * confirm dialog that names item 4. Confirming invokes the delegate with the hero ID and destroys
 * the window.
 */
using GameServer_Player_Messages;
using UnityEngine;

public class UI_PartyHeroSelect : UIWindow
{
    /// <summary>
    /// Called with the selected hero's ID on confirm. It must be set through HeroSelectShow before
    /// the player confirms, because it is invoked directly.
    /// </summary>
    public PtHeroSelectDelegate myDelegate;

    private static UI_PartyHeroSelect _instance;
    private UILabel titleLabel;
    private UIScrollView scrollView;
    private UIGrid mGrid;
    private GameObject heroItemObj;

    public UI_PartyHeroSelect()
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

    public static UI_PartyHeroSelect GetInstance()
    {
        return _instance;
    }

    public static UI_PartyHeroSelect LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_PartyHeroSelect>("Prefabs/UI/Party/UI_PartyHeroSelect.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        heroItemObj = FindChild("heroItemObj");
        // The template row stays hidden; each row is an activated copy of it.
        heroItemObj.SetActive(false);

        RefreshUI();
    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(136);
        UpDataHeroList();
    }

    public void HeroSelectShow(PtHeroSelectDelegate selectDelegate)
    {
        // Writes to the static instance rather than this object, which is the same window while
        // only one exists.
        _instance.myDelegate = selectDelegate;
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    public void UpDataHeroList()
    {
        // Old rows are destroyed first so repeated rebuilds do not stack duplicates.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        // Each available ID must be a key in heroDic. Heroes with Exiled above zero are left out.
        foreach (int i in PropStatic.propCollection.party.AvailableHeros)
        {
            HeroData heroData = PropStatic.propHero.heroDic[i];
            if (heroData.Exiled <= 0)
            {
                AddHeroCell(heroData);
            }
        }
        // The grid is laid out again and the scroll view reset after the children change.
        mGrid.Reposition();
        scrollView.ResetPosition();
    }

    public void AddHeroCell(HeroData heroData)
    {
        GameObject cell = UnityEngine.Object.Instantiate(heroItemObj);
        // SetParent keeps the copy's world transform, which is why InitHeroCell then resets its
        // local scale and position.
        cell.transform.SetParent(mGrid.gameObject.transform);
        HeroCell mCell = new HeroCell();
        mCell.InitHeroCell(cell, heroData);
    }

    /// <summary>
    /// Binds one row's widgets to a hero. The window keeps no reference to it; only the row's click
    /// handler captures it.
    /// </summary>
    public class HeroCell
    {

        ShowNetImage HeroPic;
        UISprite HeroKuang;
        UILabel nameLab;
        UILabel powerLab;
        UISprite ChooseBtn;
        UILabel chooseLab;

        public HeroCell()
        {
        }

        public void InitHeroCell(GameObject obj, HeroData heroData)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            HeroPic = UnityUtil.FindChild(obj.transform, "HeroPic").GetComponent<ShowNetImage>();
            HeroKuang = UnityUtil.FindChild(obj.transform, "HeroKuang").GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            powerLab = UnityUtil.FindChild(obj.transform, "powerLab").GetComponent<UILabel>();
            ChooseBtn = UnityUtil.FindChild(obj.transform, "ChooseBtn").GetComponent<UISprite>();
            chooseLab = UnityUtil.FindChild(obj.transform, "chooseLab").GetComponent<UILabel>();

            chooseLab.text = TableManager.LangTable.GetLang(221);

            // The hero's ID must exist in the hero table, which supplies the icon, its offset, its
            // size and the name key.
            HeroConfig heroInfo = TableManager.HeroTable.heroDic[heroData.HeroID];
            HeroPic.StartCorTexture(heroInfo.Icon2);
            HeroPic.gameObject.transform.localPosition = new Vector3(heroInfo.TransformX, heroInfo.TransformY, 0);
            HeroPic.m_uiTexture.width = heroInfo.Size1;
            HeroPic.m_uiTexture.height = heroInfo.Size2;
            nameLab.text = TableManager.LangTable.GetLang(heroInfo.Name);
            // The frame sprite comes from the rank entry that matches the hero's rank ID.
            RankConfig rankTabel = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
            HeroKuang.spriteName = RankTable.GetRankIconStrOnId(rankTabel.Rank);
            powerLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ColorAttribute, heroData.totalProperty);

            // The handler captures this row's heroData, so each button reports its own hero.
            AddMouseClickEvent(ChooseBtn.gameObject, delegate (object sender, System.EventArgs e)
            {
                ItemConfig itemInfo = TableManager.ItemTable.ItemDic[4];
                string name = TableManager.LangTable.GetLang(itemInfo.Name);
                string desc = TableManager.LangTable.GetLang(809, name);
                UIMessage.ShowTwo(4, desc,
                    TableManager.LangTable.GetLang(LangKey.UI_Confirm),
                    TableManager.LangTable.GetLang(LangKey.UI_Cancel),
                    delegate (string sss)
                    {
                        // The ID is cast to uint for the delegate, then the selection window is
                        // destroyed.
                        _instance.myDelegate((uint)heroData.HeroID);
                        Cleanup();
                        return true;
                    }, delegate (string sss) { return true; });
            });
        }
    }
}
