/*
 * Lists the alliance bosses as rows in a scrolling grid, each with an HP bar, a status label, and
 * a button whose action depends on the boss state. OnInit caches the widgets, hides the ItemTmp
 * template, and sends SendListGuildBoss. RefreshUI works in two modes. While list is empty, it
 * builds rows from PropStatic.propStage.bossList, pairing each entry with
 * TableManager.gbTable.upList at the same index. Once rows exist, it only rewrites the HP and
 * status widgets of those rows, using the data each row stored when it was built. A row click
 * opens the boss ranking, the boss window, or UI_AllianceFuBenSel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_AllianceFuBen : UIWindow
{
    static private UI_AllianceFuBen _instance;

    private UILabel titleLabel;
    private UILabel PicLab;
    private UILabel TipLab1;
    private UILabel TipLab2;

    UIScrollView mScrollView;
    UIGrid mGrid;
    GameObject ItemTmp;

    /// <summary>
    /// Holds one ItemObj per built row, in bossList order. Any entry here switches RefreshUI to its
    /// update-only path, and nothing in this class clears the list.
    /// </summary>
    List<ItemObj> list = new List<ItemObj>();


    public UI_AllianceFuBen()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    static public void Cleanup()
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

    static public UI_AllianceFuBen GetInstance()
    {
        return _instance;
    }

    static public UI_AllianceFuBen LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AllianceFuBen>("Prefabs/UI/Alliance/UI_AllianceFuBen.prefab", true, false);
        }
        return _instance;
    }
    public override void OnInit()
    {
        base.OnInit();

        titleLabel = FindChildComponent<UILabel>("titleLabel");
        PicLab = FindChildComponent<UILabel>("PicLab");
        TipLab1 = FindChildComponent<UILabel>("TipLab1");
        TipLab2 = FindChildComponent<UILabel>("TipLab2");

        mScrollView = FindChildComponent<UIScrollView>("mScrollView");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        ItemTmp = FindChild("ItemTmp");
        // The template stays hidden so that only its clones appear, and each clone is switched on
        // after Instantiate.
        ItemTmp.SetActive(false);

        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FuBen, LangTable.TitleLiang);
        PicLab.text = TableManager.LangTable.ColorLang(LangKey.UI_FuBen, LangTable.BtnHei);
        TipLab1.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FuBenTip1, LangTable.TextBai);
        TipLab2.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_FuBenTip2, LangTable.TextBai);

        // The request goes out during init, but the rows appear only when RefreshUI is called.
        AG_TcpManager.Singleton.SendListGuildBoss();
    }

    public void RefreshUI()
    {
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count;i++ )
            {
                ItemObj obj = list[i];
                // The HP ratio is rounded to 4 decimals. For HPLeft 99999 and HP 100000, 0.99999
                // rounds to 1, so the next check lowers it to 0.9999 and the label reads 99.99
                // instead of a full bar. For HPLeft 0 and HP 0, the float division gives NaN,
                // which is not equal to 1, so the second check sets it to 1.
                float hpValue = (float)Math.Round((float)obj.data.HPLeft/(float)obj.data.HP,4);
                if (hpValue == 1 && obj.data.HPLeft != obj.data.HP)
                {
                    hpValue = 0.9999f;
                }

                if (hpValue != 1 && obj.data.HPLeft == obj.data.HP)
                {
                    hpValue = 1f;
                }

                obj.BossHpSlider.value = hpValue;
                // The percentage is hpValue times 100, rounded to 2 decimals.
                obj.BossHpLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_BossHP, LangTable.TextBai, Math.Round(hpValue * 100,2));

                // Status 1 and 2 show OpenPic and status 0 hides it. Any other status leaves
                // OpenPic and the label as they were.
                if (obj.data.Status == 1)
                {
                    obj.OpenPic.SetActive(true);
                    obj.OpenLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_IntoFuBen, LangTable.BtnHei);
                }
                else if (obj.data.Status == 0)
                {
                    obj.OpenPic.SetActive(false);
                    obj.OpenLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenTitle, LangTable.BtnHei);
                }
                else if (obj.data.Status == 2)
                {
                    obj.OpenPic.SetActive(true);
                    obj.OpenLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeeFuBenResult, LangTable.BtnHei);
                }

                // Zero or negative HP overrides the status-based label with the result text,
                // whatever the status.
                if (obj.data.HPLeft <= 0)
                {
                    obj.OpenLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeeFuBenResult, LangTable.BtnHei);
                }

            }

            // The update-only path stops here, so the grid is not rebuilt and no new click
            // handlers are added.
            return;
        }

        // Clears every previous row under the grid before building the rows again.
        NGUITools.DestroyChildren(this.mGrid.gameObject.transform);
        for (int i = 0; i < PropStatic.propStage.bossList.Count;i++ )
        {
            var data = PropStatic.propStage.bossList[i];
            // upList is read with the same index as bossList, so it needs at least as many
            // entries.
            var cfg = TableManager.gbTable.upList[i];

            GameObject itemObj = UnityEngine.Object.Instantiate<GameObject>(this.ItemTmp);
            itemObj.SetActive(true);
            itemObj.transform.SetParent(this.mGrid.gameObject.transform);
            itemObj.transform.localScale = Vector3.one;
            itemObj.transform.localPosition = Vector3.zero;

            var bossPic = FindChildComponent<ShowNetImage>("BossPic", itemObj);
            var bossName = FindChildComponent<UILabel>("BossName", itemObj);
            var bossReward = FindChildComponent<UILabel>("Reward", itemObj);
            var bossRewardGongXian = FindChildComponent<UILabel>("GongXianLab", itemObj);
            var bossRewardExp = FindChildComponent<UILabel>("AlianceExpLab", itemObj);
            var openLab = FindChildComponent<UILabel>("OpenLab", itemObj);
            GameObject openPic = FindChild("OpenPic", itemObj);
            var bossHpSlider = FindChildComponent<UISlider>("BossHpSlider", itemObj);
            var bossHpLab = FindChildComponent<UILabel>("BossHpLab", itemObj);
            var btn = FindChild("OpenBtn", itemObj);
            
            bossPic.StartCorTexture(cfg.Icon);
            bossName.text = TableManager.LangTable.ColorLang(cfg.GuildBossName, LangTable.TextYellow);
            bossReward.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_BossReward, LangTable.TextHui);
            bossRewardGongXian.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_RewardGongXian, LangTable.Green,cfg.Contribution);
            bossRewardExp.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_RewardExp, LangTable.Green,cfg.GuildExp);

            float hpValue = (float)Math.Round((float)data.HPLeft/(float)data.HP,4);
            if (hpValue == 1 && data.HPLeft != data.HP)
            {
                hpValue = 0.9999f;
            }

            if (hpValue != 1 && data.HPLeft == data.HP)
            {
                hpValue = 1f;
            }

            bossHpSlider.value = hpValue;
            bossHpLab.text = TableManager.LangTable.ColorLang(LangKey.UILevel_BossHP, LangTable.TextBai, Math.Round(hpValue*100,2));

            if (data.Status == 1)
            {
                openPic.SetActive(true);
                openLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_IntoFuBen, LangTable.BtnHei);
            }
            else if (data.Status == 0)
            {
                openPic.SetActive(false);
                openLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_OpenTitle, LangTable.BtnHei);
            }
            else if (data.Status == 2)
            {
                openPic.SetActive(true);
                openLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeeFuBenResult, LangTable.BtnHei);
            }

            if (data.HPLeft <= 0)
            {
                openLab.text = TableManager.LangTable.ColorLang(LangKey.UIAliance_SeeFuBenResult, LangTable.BtnHei);
            }

            // data, cfg and openPic are declared inside the loop, so each row's handler captures
            // its own boss. A dead boss or status 2 opens the ranking for that BossID. Otherwise
            // an active OpenPic, which means status 1, opens the boss window. Any other case opens
            // the open-selection window with cfg. The check reads openPic.activeSelf at click
            // time, so changes from the update path take effect, while data stays as captured at
            // build time.
            AddMouseClickEvent(btn, delegate(object o, EventArgs e)
            {
                if (data.HPLeft <= 0 || data.Status == 2)
                {
                    UI_AllianceBossRank.LoadSelf((int)data.BossID).HideWindow();
                    return;
                }

                if (openPic.activeSelf)
                {
                    UI_AllianceBoss.LoadSelf().ShowWindow();
                    UI_AllianceBoss.LoadSelf().RefreshUI(0, data);
                }
                else
                {
                    UI_AllianceFuBenSel.LoadSelf().ShowWindow();
                    UI_AllianceFuBenSel.LoadSelf().RefreshUI(cfg);
                }
            });

            ItemObj obj = new ItemObj();
            obj.OpenPic = openPic;
            obj.BossHpSlider = bossHpSlider;
            obj.BossHpLab = bossHpLab;
            obj.OpenLab = openLab;
            obj.data = data;
            obj.battleBtn = btn;
            list.Add(obj);

        }
        // Lays out the newly added rows in the grid.
        mGrid.Reposition();
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);
    }

    
    
    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// Keeps each row's widgets and boss data so the update path can change HP and status without
    /// cloning the rows again.
    /// </summary>
    class ItemObj
    {
        public GameObject OpenPic;
        public UISlider BossHpSlider;
        public UILabel BossHpLab;
        public UILabel OpenLab;
        public GuildBossData data;
        public GameObject battleBtn;
    }
}
