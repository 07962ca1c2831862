/*
 * Shows a dialog for raising one qualification entry of a hero: its current and next effect, a row
 * of stars, and one row per upgrade method. LoadSelf reuses or loads the level2 window, stores the
 * hero and an index into heroData.Qualitys, then calls RefreshUI. RefreshSuccess swaps in new
 * HeroData and, when isSuccess is true, plays the lightUp animation until it stops. Rows are
 * itemObj instances that read qualityData and heroData through the static _instance, so they
 * depend on the dialog being open. Each row's button checks local resources and sends
 * SendUpgradeHeroQua with its method number, or shows a message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class UI_HeroQuaUpAlert : UIWindow
{

    /// <summary>
    /// Index into heroData.Qualitys of the entry this dialog shows.
    /// </summary>
    public int quaIndex;
    public QualityData qualityData = null;
    public HeroData heroData = null;

    #region 属性控件
    static UI_HeroQuaUpAlert _instance = null;

    public UISprite AlertView;
    public UILabel titleLabel;
    public UISprite closeBtn;
    public UISprite topBackground;
    public UISprite skillIcon;
    public UILabel nameLabel;
    public UILabel crtEffectLab;
    public UILabel upEffectLab;
    public UILabel hanLinLabel;
    public UISprite btmBackground;
    public UIGrid mGrid;
    public GameObject alertItem;
    public GameObject starObj;
    public UIGrid StartGrid;
    /// <summary>
    /// The lightUp sprite animation. It stays hidden until RefreshSuccess runs with isSuccess set
    /// to true.
    /// </summary>
    private UISpriteAnimation BitAttack;
    /// <summary>
    /// Coroutine running CheckBit on MainGame. It is kept so OnDestroy can stop it, because it does
    /// not run on this window.
    /// </summary>
    private Coroutine bitCo = null;
    #endregion

    #region 单例
    public UI_HeroQuaUpAlert() {
        WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup() {
        if (_instance != null) {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_HeroQuaUpAlert GetInstance() {
        return _instance;
    }

    /// <summary>
    /// heroData and quaIndex must be set before RefreshUI, because RefreshUI indexes
    /// heroData.Qualitys with them.
    /// </summary>
    public static UI_HeroQuaUpAlert LoadSelf(int quaIndex,HeroData heroData) {
        if (_instance == null) {
            _instance = UIManager.Singleton.LoadUI<UI_HeroQuaUpAlert>("Prefabs/UI/UI_HeroQuaUpAlert.prefab", true);
        }
        _instance.heroData = heroData;
        _instance.quaIndex = quaIndex;
        _instance.RefreshUI();
        return _instance;
    }
    #endregion

    public override void OnInit()
    {
        // The animation and both templates start hidden; only clones made from the templates are
        // shown.
        BitAttack = FindChildComponent<UISpriteAnimation>("lightUp");
        BitAttack.gameObject.SetActive(false);

        AlertView = FindChildComponent<UISprite>("AlertView");
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        topBackground = FindChildComponent<UISprite>("topBackground");
        skillIcon = FindChildComponent<UISprite>("skillIcon");
        nameLabel = FindChildComponent<UILabel>("nameLabel");
        crtEffectLab = FindChildComponent<UILabel>("crtEffectLab");
        upEffectLab = FindChildComponent<UILabel>("upEffectLab");
        hanLinLabel = FindChildComponent<UILabel>("hanLinLabel");
        btmBackground = FindChildComponent<UISprite>("btmBackground");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        
        alertItem = FindChild("alertItem");
        alertItem.SetActive(false);
        

        StartGrid = FindChildComponent<UIGrid>("StartGrid");
        starObj = FindChild("star");
        starObj.SetActive(false);

       
    }

    /// <summary>
    /// Polls once per frame until the animation stops playing, then hides it and ends.
    /// </summary>
    IEnumerator CheckBit()
    {
        while (true)
        {
            if (!BitAttack.isPlaying)
            {
                BitAttack.gameObject.SetActive(false);
                break;
            }
            yield return null;
        }
    }

    public override void OnDestroy()
    {
        // Stopped first so the coroutine on MainGame stops polling an animation that belongs to a
        // window being destroyed.
        if (bitCo != null)
        {
            MainGame.Singleton.StopCoroutine(bitCo);
            bitCo = null;
        }
        base.OnDestroy();
        _instance = null;
    }

    public void RefreshSuccess(bool isSuccess, HeroData heroData)
    {
        if (isSuccess)
        {
            BitAttack.gameObject.SetActive(true);
            BitAttack.ResetToBeginning();
            // Started on MainGame.Singleton, so it outlives this window unless OnDestroy stops it.
            bitCo = MainGame.Singleton.StartCoroutine(CheckBit());
        }

        this.heroData = heroData;
        RefreshUI();
    }

    /// <summary>
    /// Item rows are rebuilt when the talent data object changes; otherwise later calls only
    /// refresh them.
    /// </summary>
    public void RefreshUI() 
    {

        // Fetches the entry again on each call, so a HeroData passed to RefreshSuccess supplies
        // its new entry here.
        _instance.qualityData = heroData.Qualitys[quaIndex];
        if (quaItemList.Count == 0 || builtQualityData != qualityData)
        {
            CreatAlertItem(qualityData);
        }
        else 
        {
            RefreshQuaItemUI();
        }
        
        titleLabel.text = Language(LangKey.UIHero_BookUp);

        // If QuaID is missing from the qualification table, the header labels and stars keep their
        // previous values.
        if (TableManager.QualificationsTabel.quaDic.ContainsKey(qualityData.QuaID))
        {
            QualificationsConfig qua = TableManager.QualificationsTabel.quaDic[qualityData.QuaID];
            skillIcon.spriteName = qua.Icon;
            nameLabel.text = TableManager.LangTable.GetLang(qua.Name)+" Lv."+qualityData.QuaLevel;

            string type = TableManager.QualificationsTabel.QuaStrForQuaType(qua.QuaType);

            crtEffectLab.text = Language(LangKey.UIHero_DangQianXiaoGuo)+" "+type +" "+ qualityData.QuaValue.ToString();
            // The next-level value is the current value plus the config's Star. For example, a
            // QuaValue of 12 with Star 3 shows 15.
            upEffectLab.text = Language(LangKey.UIHero_UpXiaoGuo)+" " + type +" "+ (qualityData.QuaValue+qua.Star).ToString();
            // The bonus line shows only for a positive QuaAddtion; otherwise it is blanked.
            if (qualityData.QuaAddtion > 0)
            {
                hanLinLabel.text = TableManager.LangTable.GetLang(730,qualityData.QuaAddtion);
            }
            else 
            {
                hanLinLabel.text = string.Empty;
            }
            // The star row length follows the config's Star, not the entry's own star field.
            UpdateStar(qua.Star);
        }


    }

    public string Language(int key) 
    {
        return TableManager.LangTable.GetLang(key);
    }

    /// <summary>
    /// Clears the grid, then clones count stars; a count of zero or less leaves the grid empty.
    /// </summary>
    public void UpdateStar(int count) 
    {
        NGUITools.DestroyChildren(StartGrid.gameObject.transform);

        for (int i = 0; i < count; i++)
        {
            GameObject obj = GameObject.Instantiate(starObj) as GameObject;
            obj.transform.parent = StartGrid.gameObject.transform;
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
        }
        StartGrid.Reposition();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        // The notice goes to the hero view before this dialog is destroyed.
        UI_NoticeBoot.TriggerNotice(UI_HeroView.GetInstance());
        Cleanup();
    }

    #region item
    /// <summary>
    /// One upgrade-method row. UpType 1 uses item ItemId1, type 2 uses the hero's QuaExp against
    /// BookExp, and type 3 uses item ItemId2.
    /// </summary>
    public class itemObj
    {
        ShowNetImage itemIcon;
        UILabel itemTitleLab;
        UILabel itemDecLab;
        UILabel upgradeLab;
        GameObject upgradeBtn;

        QualityData quaData = new QualityData();
        int UpType = 1;

        public itemObj() { }

        /// <summary>
        /// UpType is fixed for the row's lifetime. The qualityData argument is replaced on the
        /// first refresh by the dialog's current entry.
        /// </summary>
        public void InitItemObj(GameObject obj,QualityData qualityData, int upType)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").gameObject.GetComponent<ShowNetImage>();
            itemTitleLab = UnityUtil.FindChild(obj.transform, "itemTitleLab").gameObject.GetComponent<UILabel>();
            itemDecLab = UnityUtil.FindChild(obj.transform, "itemDecLab").gameObject.GetComponent<UILabel>();
            upgradeLab = UnityUtil.FindChild(obj.transform, "upgradeLab").gameObject.GetComponent<UILabel>();
            upgradeBtn = UnityUtil.FindChild(obj.transform, "upgradeBtn").gameObject;

            upgradeLab.text = TableManager.LangTable.GetLang(45);

            this.quaData = qualityData;
            this.UpType = upType;

            RefreshiItemUI();
        }

        public void RefreshiItemUI() 
        {
            // An upgrade rebuilds the hero's QualityData objects: take the dialog's current one.
            quaData = UI_HeroQuaUpAlert._instance.qualityData;
            if (TableManager.QualificationsTabel.quaDic.ContainsKey(quaData.QuaID))
            {
                QualificationsConfig qua = TableManager.QualificationsTabel.quaDic[quaData.QuaID];
                // The cost row is looked up by qualification type and its config Star.
                QuaLvUpConfig quaLv = TableManager.QuaLvUpTable.QuaLvUpForQuaType(qua.QuaType, qua.Star);

                RankConfig rank = TableManager.RankTabel.GetRankOnRankId(UI_HeroQuaUpAlert._instance.heroData.RankID);
                //满级
                if (rank.ID == 6 && rank.QuaMaxLv == quaData.QuaLevel)
                {
                    upgradeBtn.SetActive(false);
                }
                else 
                {
                    upgradeBtn.SetActive(true);
                }

                switch (UpType)
	            {
                    case 1:
                    {
                        ItemConfig item = TableManager.ItemTable.MyItemForId(quaLv.ItemId1);
                        itemIcon.StartCorTexture(item.Icon);
                        // Count check, for example: 3 held of 5 needed gives "(3/5)" with the
                        // second color tag.
                        Int32 myCount = PropStatic.propItem.MyItemCountForId(quaLv.ItemId1);
                        string countStr = string.Format("({0}/{1})", myCount, quaLv.Number1);

                        if (myCount >= quaLv.Number1)
                        {
                            itemTitleLab.text = "[8ac52f]" + TableManager.LangTable.GetLang(item.Name)+countStr;
                        }
                        else 
                        {
                            itemTitleLab.text = "[ce473a]" + TableManager.LangTable.GetLang(item.Name)+countStr;
                        }

                        // Value is divided by 100 for display; 2550 shows as 25.5%.
                        itemDecLab.text = UI_HeroQuaUpAlert._instance.Language(LangKey.UIHero_UpGaiLv) + " " + (float)quaLv.Value / 100 + "%";
                        break;
                    }
                    case 2:
                    {
                        // The book-experience row uses item 132 only for its icon; the check is
                        // against QuaExp, not an item count.
                        ItemConfig item = TableManager.ItemTable.MyItemForId(132);
                        itemIcon.StartCorTexture(item.Icon);

                    
                        string booKStr = string.Format("{0}/{1}", UI_HeroQuaUpAlert._instance.heroData.QuaExp, quaLv.BookExp);
                        itemDecLab.text = UI_HeroQuaUpAlert._instance.Language(LangKey.UIHero_UpGaiLv) + " " + "100%";

                        // BookExp is cast to ulong to compare with QuaExp.
                        if (UI_HeroQuaUpAlert._instance.heroData.QuaExp >= (ulong)quaLv.BookExp)
                        {
                            itemTitleLab.text = "[8ac52f]" + UI_HeroQuaUpAlert._instance.Language(LangKey.UIHero_BookExp) + booKStr;
                        }
                        else
                        {
                            itemTitleLab.text = "[ce473a]" + UI_HeroQuaUpAlert._instance.Language(LangKey.UIHero_BookExp) + booKStr;
                        }
                        break;
                    }
                    case 3:
                    {
                        ItemConfig item = TableManager.ItemTable.MyItemForId(quaLv.ItemId2);
                        itemIcon.StartCorTexture(item.Icon);
                        Int32 myCount = PropStatic.propItem.MyItemCountForId(quaLv.ItemId2);

                      
                        string countStr = string.Format("({0}/{1})", myCount, quaLv.Number2);
                        itemTitleLab.text = TableManager.LangTable.GetLang(item.Name) + countStr;
                        itemDecLab.text = UI_HeroQuaUpAlert._instance.Language(LangKey.UIHero_UpGaiLv) + " " +  "100%";

                        if (myCount >= quaLv.Number2)
                        {
                            itemTitleLab.text = "[8ac52f]" + TableManager.LangTable.GetLang(item.Name)+countStr;
                        }
                        else 
                        {
                            itemTitleLab.text = "[ce473a]" + TableManager.LangTable.GetLang(item.Name)+countStr;
                        }
                        break;
                    }
	            }

                // A click handler is set on every refresh; AddMouseClickEvent replaces the last one.
                AddMouseClickEvent(upgradeBtn, delegate(object sender, EventArgs e)
                {
                    //未满级
                    if (rank.QuaMaxLv > quaData.QuaLevel)
                    {
                        switch (UpType)
                        {
                            case 1:
                                {
                                    Int32 myCount = PropStatic.propItem.MyItemCountForId(quaLv.ItemId1);
                                    if (myCount >= quaLv.Number1)
                                    {
                                        // Sends the hero ID, the qualification ID and the method
                                        // number; the other cases differ only in the number, 2 or
                                        // 3.
                                        AG_TcpManager.Singleton.SendUpgradeHeroQua((uint)UI_HeroQuaUpAlert._instance.heroData.HeroID, (uint)quaData.QuaID, 1);
                                    }
                                    else
                                    {
                                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f);
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    if (UI_HeroQuaUpAlert._instance.heroData.QuaExp >= (ulong)quaLv.BookExp)
                                    {
                                        AG_TcpManager.Singleton.SendUpgradeHeroQua((uint)UI_HeroQuaUpAlert._instance.heroData.HeroID, (uint)quaData.QuaID, 2);
                                     }
                                    else 
                                    {
                                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(711), 1.5f);
                                     }
                                     break;
                                }
                            case 3:
                                {
                                    Int32 myCount = PropStatic.propItem.MyItemCountForId(quaLv.ItemId2);
                                    if (myCount >= quaLv.Number2)
                                    {
                                        AG_TcpManager.Singleton.SendUpgradeHeroQua((uint)UI_HeroQuaUpAlert._instance.heroData.HeroID, (uint)quaData.QuaID, 3);
                                    }
                                    else
                                    {
                                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f);
                                    }
                                    break;
                                }
                        }
                    }
                    else //当前软上限 or 满 
                    {
                        // At the cap, rank ID 6 gets message 731 and any other rank gets 713.
                        if (rank.ID == 6)
                        {
                            UIMessage.ShowOne(TableManager.LangTable.GetLang(731), TableManager.LangTable.GetLang(LangKey.UI_Confirm));
                        }
                        else 
                        {
                            UIMessage.ShowOne(TableManager.LangTable.GetLang(713), TableManager.LangTable.GetLang(LangKey.UI_Confirm));
                        }
                    }
                });
            }
        }

    }
    #endregion

   

    /// <summary>
    /// Rows now in mGrid, in UpType order.
    /// </summary>
    public List<itemObj> quaItemList = new List<itemObj>();
    /// <summary>
    /// The entry the rows were built for. RefreshUI compares it with the current entry to choose
    /// rebuild or refresh.
    /// </summary>
    private QualityData builtQualityData = null;

    /// <summary>
    /// An entry with star at most 1 gets two rows (types 1 and 2); higher values add the type 3
    /// row.
    /// </summary>
    public void CreatAlertItem(QualityData qualityData) 
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        quaItemList.Clear();
        builtQualityData = qualityData;
        
        if (qualityData.star <= 1 )
        {
            for (int i = 0; i < 2; i++)
            {
                AddItem(i+1);
            }
        }
        else 
        {
            for (int i = 0; i < 3; i++)
            {
                AddItem(i + 1);
            }
        }
        
        mGrid.Reposition();

    }

    public void AddItem(int upType) 
    {
        GameObject obj = GameObject.Instantiate(alertItem) as GameObject;
        obj.transform.parent = mGrid.gameObject.transform;
        itemObj itemObj = new itemObj();
        // Passes the qualityData field, which RefreshUI set just before calling CreatAlertItem.
        itemObj.InitItemObj(obj,qualityData,upType);
        this.quaItemList.Add(itemObj);
    }

    public void RefreshQuaItemUI() 
    {
        foreach (itemObj item in quaItemList)
        {
            item.RefreshiItemUI();
        }
    }
}
