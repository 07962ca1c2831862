//
//内阁名望奖励界面
//

using System.Collections.Generic;
using UnityEngine;
using System;

public class UI_NGRewardListAlert : UIWindow
{
    /// <summary>
    /// Destroys the window and clears the static reference.
    /// </summary>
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
        // Clears the static reference so the next LoadSelf loads a fresh prefab.
        _instance = null;
    }

    static UI_NGRewardListAlert _instance = null;
    public static UI_NGRewardListAlert GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// Loads the prefab only once, but sets rewardType and rebuilds the list on every call. Calling
    /// it again with another type refreshes the same window for that type.
    /// </summary>
    public static UI_NGRewardListAlert LoadSelf(int rewardType)
    {
        if (_instance == null) _instance = UIManager.Singleton.LoadUI<UI_NGRewardListAlert>("Prefabs/UI/NeiGeHanLin/UI_NGRewardListAlert.prefab", true, false);
        _instance.rewardType = rewardType;
        _instance.RefreshUI();
        return _instance;
    }
    public UI_NGRewardListAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
    }
    private UILabel titleLabel;
    private UILabel DescLab;
    private UILabel TRankLab;
    private UILabel PlayerRewardLab;
    private UILabel HeroRewardLab;
    private UIScrollView ScrollView;
    private GameObject RankItem;
    private UIGrid mGrid;
    /// <summary>
    /// Public because each RankCell reads its entry by index through GetInstance.
    /// </summary>
    public List<CabinetRewardConfig> cabinetRewards = new List<CabinetRewardConfig>();
    private int rewardType;
    public override void OnInit()
    {
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        DescLab = this.FindChildComponent<UILabel>("DescLab");
        TRankLab = this.FindChildComponent<UILabel>("TRankLab");
        PlayerRewardLab = this.FindChildComponent<UILabel>("PlayerRewardLab");
        HeroRewardLab = this.FindChildComponent<UILabel>("HeroRewardLab");
        ScrollView = this.FindChildComponent<UIScrollView>("ScrollView");
        RankItem = FindChild("RankItem");
        // The template stays hidden; only its clones are shown.
        RankItem.SetActive(false);
        mGrid = this.FindChildComponent<UIGrid>("mGrid");
    }

    /// <summary>
    /// Sets the fixed localized texts, then rebuilds the reward rows for the current rewardType.
    /// </summary>
    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(670);
        DescLab.text = TableManager.LangTable.GetLang(672);
        TRankLab.text = TableManager.LangTable.GetLang(673);
        PlayerRewardLab.text = TableManager.LangTable.GetLang(674);
        HeroRewardLab.text = TableManager.LangTable.GetLang(675);
        UpdateRankItem();
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Keeps the table entries whose RewardType matches, in table order, then clones one row per
    /// match. The clone at index i shows cabinetRewards[i]. No matches leave the grid empty.
    /// </summary>
    public void UpdateRankItem()
    {
        cabinetRewards.Clear();
        for (int i = 0; i < TableManager.CabinetRewardTable.rewardList.Count; i++)
        {
            CabinetRewardConfig cabinetRewardConfig = TableManager.CabinetRewardTable.rewardList[i];
            if (cabinetRewardConfig.RewardType == rewardType)
            {
                cabinetRewards.Add(cabinetRewardConfig);
            }
        }
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < cabinetRewards.Count; i++)
        {
            GameObject item = Instantiate(RankItem) as GameObject;
            item.transform.SetParent(mGrid.gameObject.transform);
            var rankCell = new RankCell();
            rankCell.InitRankCell(item, i);
        }
        mGrid.Reposition();
        ScrollView.ResetPosition();
    }

    public class RankCell
    {
        public RankCell()
        {

        }

        /// <summary>
        /// The top three rows are chosen by their position in the filtered list, not by the Ranking
        /// field. They get the highlight colour and medal sprites: jin for index 0, yin for 1 and
        /// tong for 2. Every later row shows its Ranking number as text instead of a sprite.
        /// </summary>
        public void InitRankCell(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            ItemKuang = UnityUtil.FindChild(obj.transform, "ItemKuang").GetComponent<UISprite>();
            RankSp = UnityUtil.FindChild(obj.transform, "RankSp").GetComponent<UISprite>();
            RankLab = UnityUtil.FindChild(obj.transform, "RankLab").GetComponent<UILabel>();
            ExpRewardLab = UnityUtil.FindChild(obj.transform, "ExpRewardLab").GetComponent<UILabel>();
            bookRewardLab = UnityUtil.FindChild(obj.transform, "bookRewardLab").GetComponent<UILabel>();

            CabinetRewardConfig cabinetRewardConfig = UI_NGRewardListAlert.GetInstance().cabinetRewards[index];
            // Both item ids must exist in the item table; their localized names are shown together
            // with each row's counts.
            ItemConfig iConfig = TableManager.ItemTable.ItemDic[cabinetRewardConfig.ItemId1];
            string itemName1 = TableManager.LangTable.GetLang(iConfig.Name);
            ItemConfig iConfig2 = TableManager.ItemTable.ItemDic[cabinetRewardConfig.ItemId2];
            string itemName2 = TableManager.LangTable.GetLang(iConfig2.Name);
            bookRewardLab.text = string.Format("{0}x{1}", itemName2, cabinetRewardConfig.Number2);
            if (index < 3)
            {
                ExpRewardLab.text = "[FFAE40FF]" + string.Format("{0}x{1}", itemName1, cabinetRewardConfig.Number1);
                bookRewardLab.text = "[FFAE40FF]" + string.Format("{0}x{1}", itemName2, cabinetRewardConfig.Number2);
                ItemKuang.spriteName = "qiasan";
                RankSp.enabled = true;
                RankLab.enabled = false;
                if (index == 0)
                {
                    RankSp.spriteName = "jin";
                }
                else if (index == 1)
                {
                    RankSp.spriteName = "yin";
                }
                else
                {
                    RankSp.spriteName = "tong";
                }
            }
            else
            {
                ExpRewardLab.text = "[c7c7c6]" + string.Format("{0}x{1}", itemName1, cabinetRewardConfig.Number1);
                bookRewardLab.text = "[c7c7c6]" + string.Format("{0}x{1}", itemName2, cabinetRewardConfig.Number2);
                ItemKuang.spriteName = "4minghou";
                RankSp.enabled = false;
                RankLab.enabled = true;
                // Shows the configured Ranking as text, so the label for row index 5 may differ
                // from 6 if the table's rankings skip or repeat.
                RankLab.text = string.Format("{0}", cabinetRewardConfig.Ranking);
            }
        }
        private UISprite ItemKuang;
        private UISprite RankSp;
        private UILabel RankLab;
        private UILabel ExpRewardLab;
        private UILabel bookRewardLab;
    }
}
