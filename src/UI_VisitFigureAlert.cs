/*
 * Shows a scrollable catalogue of the visit NPCs for one building. LoadSelf reuses the cached
 * window, stores the visit list and building ID, and calls RefreshUI. RefreshUI sets the building
 * title and rebuilds the grid: old cells are destroyed, then the hidden figureCell template is
 * cloned once per entry. Each clone is filled by a FigureItem, which reads its config through the
 * static _instance. The grid is then laid out and the scroll view reset, and the close button
 * destroys the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_VisitFigureAlert : UIWindow
{
    private static UI_VisitFigureAlert _instance;

    /// <summary>
    /// 图鉴的标题
    /// </summary>
    private UILabel titleLabel;

    /// <summary>
    /// ScrollView
    /// </summary>
    private UIScrollView scrollView;

    /// <summary>
    /// 图鉴的grid
    /// </summary>
    private UIGrid mGrid;

    /// <summary>
    /// Hidden template for a catalogue cell; only its clones are shown.
    /// </summary>
    private GameObject figureCell;

    public UI_VisitFigureAlert()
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

    //维护单例的实现

    public static UI_VisitFigureAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    /// <summary>
    /// Replaced on every LoadSelf call; FigureItem reads it through _instance, so cells can only be
    /// built while _instance is set.
    /// </summary>
    private List<BuildingVisitConfig> visitList = new List<BuildingVisitConfig>();

    /// <summary>
    /// Key into the building table for the title; LoadSelf always overwrites it.
    /// </summary>
    private int budingID = 1;

    /// <summary>
    /// Even a cached window gets the new data and a full rebuild on every call.
    /// </summary>
    public static UI_VisitFigureAlert LoadSelf(List<BuildingVisitConfig> visitList, int budingID)
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_VisitFigureAlert>("Prefabs/UI/XunFang/UI_VisitFigureAlert.prefab");
        }
        _instance.visitList = visitList;
        _instance.budingID = budingID;
        _instance.RefreshUI();
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        figureCell = FindChild("figureCell");
        figureCell.SetActive(false);
    }
    public void RefreshUI()
    {
        BuildingConfig g = TableManager.BuildingTable.buildingDic[budingID];
        titleLabel.text = TableManager.LangTable.GetLang(g.BuildingName);
        UpdateCell();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateCell()
    {
        // Old cells are removed first so that repeated calls do not pile up entries.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (var i = 0; i < visitList.Count; i++)
        {
            AddCloverItem(i);
        }
        // Layout runs once after all cells are added, and the scroll view returns to its start
        // position.
        mGrid.Reposition();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// The FigureItem is not kept; its fields are used only while the clone is being filled.
    /// </summary>
    public void AddCloverItem(int index)
    {
        GameObject cloverObj = GameObject.Instantiate(figureCell) as GameObject;
        cloverObj.transform.SetParent(this.mGrid.transform);
        FigureItem item = new FigureItem();
        item.InitFigureItem(cloverObj, index);
    }
    /// <summary>
    /// 每一项
    /// </summary>
    public class FigureItem
    {
        /// <summary>
        /// 英雄头像
        /// </summary>
        private ShowNetImage heroIcon;

        /// <summary>
        /// 英雄名称
        /// </summary>
        private UILabel nameLab;

        /// <summary>
        /// 英雄称号
        /// </summary>
        private UILabel heroTitleLab;

        /// <summary>
        /// 英雄描述
        /// </summary>
        private UILabel heroDescLab;

        /// <summary>
        /// 解锁路线
        /// </summary>
        private UILabel UnlockLab;


        public void InitFigureItem(GameObject cloverObj, int index)
        {
            // A clone of the inactive template starts inactive, and its scale and position are
            // reset after reparenting under the grid.
            cloverObj.SetActive(true);
            cloverObj.transform.localScale = Vector3.one;
            cloverObj.transform.localPosition = UnityEngine.Vector3.zero;
            var config = UI_VisitFigureAlert._instance.visitList[index];
            heroIcon = UnityUtil.FindChild(cloverObj.transform, "heroIcon").gameObject.GetComponent<ShowNetImage>();
            nameLab = UnityUtil.FindChild(cloverObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
            heroTitleLab = UnityUtil.FindChild(cloverObj.transform, "heroTitleLab").gameObject.GetComponent<UILabel>();
            heroDescLab = UnityUtil.FindChild(cloverObj.transform, "heroDescLab").gameObject.GetComponent<UILabel>();
            UnlockLab = UnityUtil.FindChild(cloverObj.transform, "UnlockLab").gameObject.GetComponent<UILabel>();

            // NpcType 0 uses the visit config's own icon; other types use the girl portrait found
            // by NpcId.
            if (config.NpcType == 0)
            {
                heroIcon.StartCorTexture(config.NpcIcon);
            }
            else
            {
                GirlConfig girlConfig = TableManager.GirlTable.dic[config.NpcId];

                heroIcon.StartCorTexture(girlConfig.Icon1);
            }
            nameLab.text = TableManager.LangTable.GetLang(config.NpcName);
            heroTitleLab.text = TableManager.LangTable.GetLang(config.NpcTitle);
            heroDescLab.text = TableManager.LangTable.GetLang(config.NpcDes);
            // Only type 1 shows an unlock hint, built from the Channel text; all other types get
            // an empty line.
            if (config.NpcType == 1)
            {
                string str = TableManager.LangTable.GetLang(config.Channel);
                UnlockLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_UnLockMode, str);
            }
            else
            {
                UnlockLab.text = "";
            }
        }

    }
}
