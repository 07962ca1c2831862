/*
 * Shows a single popup that lists the heroes in heroDic so the player can pick one for the seat in
 * seatID, either to exile it or to start its training, depending on type. LoadSelf creates or
 * reuses the static instance, stores the three inputs and calls RefreshUI. RefreshUI sets the
 * texts and rebuilds the grid through UpdateAlertItem and AddItem. Each row is a clone of the
 * hidden heroItemObj template, set up by a heroItem. The row's button either opens
 * UI_HeroExiledConfirm and sends an exile request on confirmation, or sends a training request
 * straight away. Rows read type and seatID from the static instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_HeroExiledAlert : UIWindow
{
    /// <summary>
    /// The only live window; both Cleanup and OnDestroy clear it, so it never refers to a destroyed
    /// window.
    /// </summary>
    static UI_HeroExiledAlert _instance;

    /// <summary>
    /// Excluded selects the exile flow and any other value selects the training flow, both for the
    /// description and for each row's button.
    /// </summary>
    public HeroChooseAlertType type;
    /// <summary>
    /// Seat id sent with exile or training requests; rows read it from the static instance when
    /// their button is clicked.
    /// </summary>
    public int seatID;
    /// <summary>
    /// Heroes to list, one row per value; keys are only used to look up the values.
    /// </summary>
    public Dictionary<int,HeroData> heroDic; 

    //================================================================

    public UILabel titleLabel;
    public UILabel decLab;
    public UILabel decEffLab;
    public UIScrollView scrollView;
    public UIGrid mGrid;
    public GameObject heroItemObj;


    public UI_HeroExiledAlert()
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
    public static UI_HeroExiledAlert GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// Calling this again while the window is open overwrites all three fields and rebuilds every
    /// row, so the window shows the data of the latest call.
    /// </summary>
    public static UI_HeroExiledAlert LoadSelf(HeroChooseAlertType type, int seatID, Dictionary<int,HeroData> heroDic)
    {
        if (_instance == null)
            _instance = UIManager.Singleton.LoadUI<UI_HeroExiledAlert>("Prefabs/UI/UI_HeroExiledAlert.prefab");
        _instance.type = type;
        _instance.seatID = seatID;
        _instance.heroDic = heroDic;
        _instance.RefreshUI();
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        decLab = FindChildComponent<UILabel>("decLab");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        heroItemObj = FindChild("heroItemObj");
        // The template row stays hidden; AddItem clones it and InitHeroItem turns each clone on.
        heroItemObj.SetActive(false);
        decEffLab = FindChildComponent<UILabel>("decEffLab");
        // Cleared here because only the training branch of RefreshUI fills this label; the exile
        // branch leaves it as it is.
        decEffLab.text = string.Empty;

    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.Hero_Replace_Title); //更换英雄

        if (type == HeroChooseAlertType.Excluded)
        {
            decLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Replace_Dec1); //请选择你要更换的英雄：更换后的英雄将被驻留
        } 
        else{
            decLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Replace_Dec2); // 请选择你要更换的英雄
            // Both item names are looked up by fixed keys, and the dictionary indexer throws if a
            // key is absent.
            ItemConfig confit1 = TableManager.ItemTable.ItemDic[(int)ItemsKey.Ability];
            string trainHeroPropName1 = string.Format("{0} +10", TableManager.LangTable.GetLang(confit1.Name));
            ItemConfig confit2 = TableManager.ItemTable.ItemDic[(int)ItemsKey.Aspiration];
            string trainHeroPropName2 = string.Format("{0} +100",TableManager.LangTable.GetLang(confit2.Name));
            // A title above zero may scale the displayed bonuses: for a title whose Effect is
            // Nature and whose EffectValue is 150, value is 1.5 and the first text becomes "<name>
            // +10*1.5%".
            if (PropStatic.userInfo.Title > 0)
            {
                TitleConfig titleConfig = TableManager.titleTable.dic[(int)PropStatic.userInfo.Title];
                if (titleConfig.Effect == (int)TrainHeroEffectType.Nature)
                {
                    float value = titleConfig.EffectValue / 100f;
                    trainHeroPropName1 += string.Format("*{0}%", value);
                    trainHeroPropName2 += string.Format("*{0}%", value);
                }
            }
            // The leading bracket code is an NGUI color tag, so the whole list is tinted; the
            // result is passed as the argument of language entry 429.
            string trainHeroPropDesc = string.Format("[8ac52f]{0}、{1}", trainHeroPropName1, trainHeroPropName2);
            string decEffDesStr = TableManager.LangTable.GetLang(429, trainHeroPropDesc);
            decEffLab.text = decEffDesStr;
        }

        UpdateAlertItem();

    }

    public override void AttachEvent()
    {
        base.AttachEvent();
       
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);

    
    }

    //关闭
    public void OnCloseBtn(System.Object sender, System.EventArgs e)
    {
        Cleanup();
    }

    public void UpdateAlertItem()
    {
        // Removes rows left from an earlier refresh before new ones are added.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        foreach (int index in heroDic.Keys)
        {
            AddItem(heroDic[index]);
        }
        // Lays out the new cells; without this call they would all sit at the zero local position
        // that InitHeroItem sets.
        mGrid.Reposition();
    }

    public void AddItem( HeroData herodata)
    {
        GameObject cell = GameObject.Instantiate(heroItemObj) as GameObject;
        // SetParent keeps the world position by default, so InitHeroItem resets the local scale
        // and position afterwards.
        cell.transform.SetParent(mGrid.gameObject.transform);

        // The heroItem is not stored; it stays alive through the click handlers, which capture its
        // hero.
        heroItem  hero = new heroItem();
        hero.InitHeroItem(cell, herodata );
    }

    //==========================================
    public class heroItem
    {
        private UISprite HeroKuang;
        private ShowNetImage HeroPic;
        private UILabel nameLab;
        private UILabel levelLab;
        private UILabel quaLab;
        private UILabel powerLab;
        private UILabel exiledLab;


        private GameObject exiledBtn;

        public void InitHeroItem(GameObject itemObj,HeroData hero)
        {
            itemObj.SetActive(true);
            itemObj.transform.localScale = Vector3.one;
            itemObj.transform.localPosition = Vector3.zero;

            HeroKuang = UnityUtil.FindChild(itemObj.transform,"HeroKuang").gameObject.GetComponent<UISprite>();
            HeroPic = UnityUtil.FindChild(itemObj.transform,"HeroPic").gameObject.GetComponent<ShowNetImage>();
            nameLab = UnityUtil.FindChild(itemObj.transform,"nameLab").gameObject.GetComponent<UILabel>();
            levelLab = UnityUtil.FindChild(itemObj.transform,"levelLab").gameObject.GetComponent<UILabel>();
            quaLab = UnityUtil.FindChild(itemObj.transform,"quaLab").gameObject.GetComponent<UILabel>();
            powerLab = UnityUtil.FindChild(itemObj.transform,"powerLab").gameObject.GetComponent<UILabel>();
            exiledLab = UnityUtil.FindChild(itemObj.transform,"exiledLab").gameObject.GetComponent<UILabel>();

            exiledBtn = UnityUtil.FindChild(itemObj.transform,"exiledBtn").gameObject;

            // Both lookups expect the hero's id and rank to exist in the tables.
            HeroConfig hconfig = TableManager.HeroTable.heroDic[hero.HeroID];
            RankConfig rank = TableManager.RankTabel.GetRankOnRankId(hero.RankID);

            HeroKuang.spriteName = RankTable.GetRankIconStrOnId(rank.Rank);
            levelLab.text = TableManager.LangTable.GetLang(LangKey.Hero_HeroDef_Level,hero.Level);
            quaLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Quality,hero.QualityValue);
            powerLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Total_DEAMA,hero.totalProperty);
            HeroPic.StartCorTexture(hconfig.Icon2);
            // The portrait offset and size come from the hero's config, so each image fits its
            // frame.
            HeroPic.gameObject.transform.localPosition = new Vector3(hconfig.TransformX, hconfig.TransformY, 0f);
            HeroPic.m_uiTexture.width = hconfig.Size1;
            HeroPic.m_uiTexture.height = hconfig.Size2;

            nameLab.text = TableManager.LangTable.GetLang(hconfig.Name);

            // Reads type from the static instance, so the rows follow the mode set by the latest
            // LoadSelf.
            if (UI_HeroExiledAlert._instance.type == HeroChooseAlertType.Excluded)
            {
                exiledLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Exiled);
                AddMouseClickEvent(exiledBtn, (object sender, System.EventArgs e) =>
                {

                    bool isHero = false;
                    // Sets the flag when any learning entry holds this hero; such a hero is not
                    // exiled, and a notice is shown instead.
                    foreach (ulong pkId in PropStatic.propHero.learningDic.Keys)
                    {
                        LearningHeroData ld = PropStatic.propHero.learningDic[pkId];
                        if (ld.HeroID == hero.HeroID)
                            isHero = true;
                    }

                    if (isHero)
                    {
                        UIMessage.ShowOne(TableManager.LangTable.GetLang(LangKey.Hero_Exiled_Pro),
                        TableManager.LangTable.GetLang(LangKey.UI_Confirm));
                    }
                    else
                    {
                        // The request is sent only from the confirm window's callback, and seatID
                        // is read from the static instance at that moment.
                        UI_HeroExiledConfirm.LoadSelf().ShowAlert(hero.HeroID, () =>
                        {
                            AG_TcpManager.Singleton.SendExileHero((uint)UI_HeroExiledAlert._instance.seatID, (uint)hero.HeroID);
                        });
                    }
                });

            }
            else
            {
                exiledLab.text = TableManager.LangTable.GetLang(LangKey.Hero_Task_Cultivation);
                AddMouseClickEvent(exiledBtn, (object sender, System.EventArgs e) =>
                 {
                     // Training needs no confirmation: a click sends the request at once.
                     AG_TcpManager.Singleton.SendStartHeroLearning((uint)UI_HeroExiledAlert._instance.seatID, (uint)hero.HeroID);
                 });

            }
            
        }
    }


}
