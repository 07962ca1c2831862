/*
 * Shows a seven-day reward track made of day tabs, a reward grid for the selected day, a claim
 * button and a hero or girl showcase. OnInit caches nodes and sends an info request. The reply,
 * delivered through a property notification, supplies a day index and a status, which RefreshUI
 * stores and uses to rebuild every part. Pressing the claim button sends a finish request. Its
 * reply updates the stored day, redraws, may open a hero or girl alert, and is followed by a fresh
 * info request so the view picks up the server's state. replyDays and replyStats are read by most
 * refresh methods, and dayItems maps each tab index to its tab object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class UI_SevenDaysReward : UIWindow
{
    private static UI_SevenDaysReward _instance = null;
    private UIScrollView dayScrollView;
    private UIGrid dayGrid;
    private UIGrid itemGrid;
    private GameObject dayItem;
    private GameObject ReceiveBtn;
    private UISprite topRecvSp;
    private GameObject spineNodeParenet;
    private UILabel spineNameLa;
    private UILabel spineRelationLa;
    private UILabel spineValueLa;
    /// <summary>
    /// Day rows from SevenDayTable, indexed by day index. The code reads index 6 and the showcase
    /// reads indexes 1 and 4, so the table needs at least seven entries.
    /// </summary>
    private List<SevenDayConfig> cfgSevenDay;
    /// <summary>
    /// Zero-based day index from the last reply. A value of 7 or more is drawn as all seven tabs
    /// received, with the last tab selected.
    /// </summary>
    private int replyDays;
    /// <summary>
    /// Status from the last reply. Status 1 is the only value that shows the claim button and the
    /// qiandao_6 background on the current tab.
    /// </summary>
    private int replyStats;
    private bool heroRev;
    private bool girlRev;
    /// <summary>
    /// Set by RefreshSpine from the table and used by the hero alert after a claim reply with day
    /// 2.
    /// </summary>
    private int heroID;
    /// <summary>
    /// Set by RefreshSpine from upList[4] and used by the girl alert after a claim reply with day
    /// 5.
    /// </summary>
    private int girlID;
    /// <summary>
    /// Tab index to tab object. CreateBottomTab overwrites the entries on each rebuild, and
    /// OnButtomTabClick walks it by index.
    /// </summary>
    private Dictionary<int, GameObject> dayItems = new Dictionary<int, GameObject>();
    /// <summary>
    /// Last known status for each day index, written by both reply handlers.
    /// </summary>
    private Dictionary<int, int> replyStatsDic = new Dictionary<int, int>();
    /// <summary>
    /// Chooses the showcase scale in OnResLoaded: 0.9 when true and 1.3 when false. RefreshSpine
    /// sets it to false when the showcase entry is a hero.
    /// </summary>
    private bool loadGirl = true;

    public UI_SevenDaysReward()
    {
        base.WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_SevenDaysReward GetInstance()
    {
        return _instance;
    }

    public static UI_SevenDaysReward LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_SevenDaysReward>("Prefabs/UI/Activity/UI_SevenDaysReward.prefab", false, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        this.dayScrollView = base.FindChildComponent<UIScrollView>(nameof(dayScrollView), null);
        this.itemGrid = base.FindChildComponent<UIGrid>("ItemGrid", null);
        this.dayItem = base.FindChild(nameof(dayItem), (GameObject) null);
        // The day grid is looked up under the scroll view, not the whole window.
        this.dayGrid = base.FindChildComponent<UIGrid>(nameof(dayGrid), this.dayScrollView.gameObject);
        this.ReceiveBtn = base.FindChild("bottombtn", (GameObject) null);
        UILabel label = base.FindChildComponent<UILabel>("btnlable", this.ReceiveBtn);
        label.text = TableManager.LangTable.ColorLang(900, LangTable.BtnHei, new object[0]);
        this.topRecvSp = base.FindChildComponent<UISprite>("rec_s", null);
        this.spineNodeParenet = base.FindChild("spine", (GameObject) null);
        this.spineNameLa = base.FindChildComponent<UILabel>("spineName", null);
        this.spineRelationLa = base.FindChildComponent<UILabel>("spineRelation", null);
        this.spineValueLa = base.FindChildComponent<UILabel>("spineValue", null);
        this.loadGirl = true;
        UILabel label2 = base.FindChildComponent<UILabel>("naviLab", null);
        // The navigation title comes from the ActivityAccountTable entry with key 1.
        ActivityAccountConfig config = TableManager.ActivityAccountTable.upDic[1];
        label2.text = TableManager.LangTable.ColorLang(config.Name, LangTable.TextBai, new object[0]);
        this.replyDays = 0;
        this.replyStats = 0;
        this.cfgSevenDay = TableManager.SevenDayTable.upList;
        // OnInit only sends the request; tabs, rewards and the showcase are drawn when the reply
        // arrives.
        AG_TcpManager.Singleton.SendSevenDaysGetInfo();
    }

    public override void AttachEvent()
    {
        base.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, new PropertyNotifyManager.OnPropertyChanged(this.OnNetPropertyChanged));
        base.AddChildMouseClickEvent("backBtn", new EventHandler<EventArgs>(this.OnBackBtn));
    }

    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.SevenDaysGetInfoReply:
                GameServer_Player_Messages.SevenDaysGetInfoReply reply = (GameServer_Player_Messages.SevenDaysGetInfoReply) eventObj;
                // Stores the reply's day and status and rebuilds the whole view.
                this.RefreshUI(ref reply);
                break;

            case NetworkConfig.SevenDaysFinishReply:
                this.OnSevenDaysFinishReply(eventObj);
                // The finish handler first redraws from the claim reply with status 0, and this
                // info request then brings the view back in line with the server's reported state.
                AG_TcpManager.Singleton.SendSevenDaysGetInfo();
                break;
        }
    }

    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnRecvBtn(object sender, EventArgs e)
    {
        GameObject obj2 = (GameObject) sender;
        // Disabling the pressed button blocks repeat claims while the request is pending.
        // RefreshBottom then hides the button on the next redraw.
        obj2.GetComponent<UIButton>().isEnabled = false;
        AG_TcpManager.Singleton.SendSevenDaysFinish();
    }

    private void OnSevenDaysFinishReply(object eventObj)
    {
        GameServer_Player_Messages.SevenDaysFinishReply content = (GameServer_Player_Messages.SevenDaysFinishReply) eventObj;
        if (content.RetCode == 0)
        {
            // Takes the day from the finish reply and forces status 0, so the claim button stays
            // hidden until the follow-up info reply arrives.
            this.replyDays = (int) content.Days;
            this.replyStats = 0;
            this.replyStatsDic[(int) content.Days] = 0;
            this.RefreshUI(this.replyDays, this.replyStats);
            // Day 2 opens the hero alert with heroID and day 5 opens the girl alert with girlID.
            // Both ids were last set by RefreshSpine.
            if (this.replyDays == 2)
            {
                UI_HeroGetAlert.LoadSelf().ShowNewHero(this.heroID, -1);
            }
            else if (this.replyDays == 5)
            {
                UI_GirlGetlAlert.LoadSelf(this.girlID).ShowWindow();
            }
        }
        else
        {
            Debug.Log("SevenDaysFinishReply Error: " + content.RetCode);
        }
    }

    public override void OnDestroy()
    {
        // Destroys the cloned tabs and reward cells before the base teardown.
        this.ClearBottom();
        base.OnDestroy();
        _instance = null;
    }

    public void RefreshUI(ref GameServer_Player_Messages.SevenDaysGetInfoReply reply)
    {
        this.replyDays = (int) reply.Days;
        this.replyStats = (int) reply.Stats;
        this.replyStatsDic[this.replyDays] = this.replyStats;
        this.RefreshUI(this.replyDays, this.replyStats);
    }

    /// <summary>
    /// Redraws in a fixed order: tabs and rewards, then the showcase, then the top flag.
    /// </summary>
    public void RefreshUI(int days, int stats)
    {
        this.RefreshBottom(days, stats);
        this.RefreshSpine(days, stats);
        this.RefreshTopRecvFlag(days, stats);
    }

    private void RefreshBottom(int days, int stats)
    {
        // The button is hidden first, and ShowBottomRevBtn decides at the end whether to show it
        // again.
        this.HideButtomBtn();
        this.ClearBottomTab();
        this.ClearButtomItemGrid();
        this.CreateBottomTab(days, stats);
        this.CreateButtomItemGrid(days, stats);
        this.ShowBottomRevBtn(days, stats);
    }

    private void ClearBottomTab()
    {
        if (this.dayGrid != null)
        {
            NGUITools.DestroyChildren(this.dayGrid.transform);
        }
    }

    private void ClearButtomItemGrid()
    {
        if (this.itemGrid != null)
        {
            NGUITools.DestroyChildren(this.itemGrid.transform);
        }
    }

    private void HideButtomBtn()
    {
        this.ReceiveBtn.SetActive(false);
    }

    /// <summary>
    /// Builds one tab per config row, named by index and labeled index+1, so row 0 reads "1". It
    /// then highlights the current day and marks the received days.
    /// </summary>
    private void CreateBottomTab(int days, int stats)
    {
        int count = this.cfgSevenDay.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject oneDay = UIWindow.InstantiateSeed(this.dayItem, this.dayGrid.transform, false);
            UILabel label = base.FindChildComponent<UILabel>("dayLab", oneDay);
            // The name holds the index, which OnButtomTabClick parses back with Convert.ToInt32.
            oneDay.name = i.ToString();
            label.text = (i + 1).ToString();
            this.dayItems[i] = oneDay;
            UIWindow.AddMouseClickEvent(oneDay, new EventHandler<EventArgs>(this.OnButtomTabClick));
        }
        this.dayGrid.Reposition();
        this.dayScrollView.RestrictWithinBounds(true);
        // When the day index is past 3, the list is scrolled by a fixed amount so that later tabs
        // come into view.
        if (days > 3)
        {
            this.dayScrollView.Scroll(3f);
        }
        // Highlights the tab at the current day index, or the last tab (index 6) once the index
        // reaches 7. dayItems[days] assumes the table has more rows than the day index.
        if (days < 7)
        {
            this.FindChild("out_line", this.dayItems[days]).SetActive(true);
            this.FindChild("arrow", this.dayItems[days]).SetActive(true);
            this.RefreshButtomTabRecvFlag(days, stats);
        }
        else
        {
            this.FindChild("out_line", this.dayItems[6]).SetActive(true);
            this.FindChild("arrow", this.dayItems[6]).SetActive(true);
            this.RefreshButtomTabRecvFlag(days, stats);
        }
    }

    /// <summary>
    /// For days below 7, tabs before the current day get the received flag and the qiandao_8
    /// background, and the current tab gets qiandao_6 only when state is 1. For example, days 3
    /// with state 1 marks tabs 0 to 2 received and gives tab 3 qiandao_6. From 7 on, all seven tabs
    /// are marked received.
    /// </summary>
    private void RefreshButtomTabRecvFlag(int days, int state)
    {
        if (days < 7)
        {
            for (int i = 0; i <= days; i++)
            {
                UISprite sprite;
                if (i < days)
                {
                    this.FindChild("recv_flag", this.dayItems[i]).SetActive(true);
                    sprite = base.FindChildComponent<UISprite>("bg", this.dayItems[i]);
                    sprite.spriteName = "qiandao_8";
                }
                else if ((i == days) && ((state == 1) && (days < 7)))
                {
                    sprite = base.FindChildComponent<UISprite>("bg", this.dayItems[i]);
                    sprite.spriteName = "qiandao_6";
                }
            }
        }
        else
        {
            for (int j = 0; j < 7; j++)
            {
                UISprite sprite2;
                this.FindChild("recv_flag", this.dayItems[j]).SetActive(true);
                sprite2 = base.FindChildComponent<UISprite>("bg", this.dayItems[j]);
                sprite2.spriteName = "qiandao_8";
            }
        }
    }

    /// <summary>
    /// Moves the outline and arrow to the clicked tab, rebuilds the reward grid for that tab's
    /// config row, and re-evaluates the claim button for the tab's index.
    /// </summary>
    public void OnButtomTabClick(object sender, EventArgs e)
    {
        GameObject obj2 = (GameObject) sender;
        GameObject obj3 = this.FindChild("out_line", obj2);
        obj3.SetActive(true);
        GameObject obj4 = this.FindChild("arrow", obj2);
        obj4.SetActive(true);
        int index = 0;
        int num2 = 0;
        // Finds the clicked tab by reference and turns off the highlight on every other tab.
        while (num2 < this.dayItems.Count)
        {
            if (this.dayItems[num2] != obj2)
            {
                obj3 = this.FindChild("out_line", this.dayItems[num2]);
                obj3.SetActive(false);
                obj4 = this.FindChild("arrow", this.dayItems[num2]);
                obj4.SetActive(false);
            }
            else
            {
                index = num2;
            }
            num2++;
        }
        this.ClearButtomItemGrid();
        this.CreateButtomItemGrid(this.cfgSevenDay[index], this.itemGrid);
        // The index is read again from the tab name set in CreateBottomTab; it matches the loop
        // result because each name is its own index.
        index = Convert.ToInt32(obj2.name);
        this.ShowBottomRevBtn(index, this.replyStats);
    }

    /// <summary>
    /// For days below 7 this shows the row at replyDays rather than at the days argument; its
    /// callers pass replyDays, so the two agree. From 7 on it shows row 6.
    /// </summary>
    private void CreateButtomItemGrid(int days, int stats)
    {
        if (days < 7)
        {
            this.CreateButtomItemGrid(this.cfgSevenDay[this.replyDays], this.itemGrid);
        }
        else
        {
            this.CreateButtomItemGrid(this.cfgSevenDay[6], this.itemGrid);
        }
    }

    /// <summary>
    /// The button shows only when the given day equals replyDays and replyStats is 1. For example,
    /// with replyDays 3 and status 1, tab 3 shows the button while tabs 2 and 4 hide it. Days of 7
    /// or more always hide it.
    /// </summary>
    private void ShowBottomRevBtn(int day, int stats)
    {
        if (day >= 7)
        {
            this.ReceiveBtn.gameObject.SetActive(false);
        }
        else if (day <= this.replyDays)
        {
            if (day == this.replyDays)
            {
                if (this.replyStats == 1)
                {
                    this.ReceiveBtn.gameObject.SetActive(true);
                    UIWindow.AddMouseClickEvent(this.ReceiveBtn.gameObject, new EventHandler<EventArgs>(this.OnRecvBtn));
                }
                else
                {
                    this.ReceiveBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                this.ReceiveBtn.gameObject.SetActive(false);
            }
        }
        else
        {
            this.ReceiveBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks the showcase row: upList[1] for day index 1 or less, or for day 2 with status 0, and
    /// upList[4] otherwise. The top received sprite is hidden for days up to 1 and for day 2 with
    /// status 1. It is shown for day 2 with status 0 and from day 5 on, and left unchanged in the
    /// other cases. For example, day 6 shows upList[4] with the sprite visible.
    /// </summary>
    private void RefreshSpine(int days, int stats)
    {
        string iconName = string.Empty;
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        List<SevenDayConfig> upList = TableManager.SevenDayTable.upList;
        // Both alert ids are taken from the table before the branches, and the hero branch below
        // may overwrite heroID with the same row's ItemId1.
        this.heroID = upList[1].ItemId1;
        this.girlID = upList[4].ItemId1;
        SevenDayConfig config = null;
        if (days <= 1)
        {
            config = upList[1];
            this.topRecvSp.gameObject.SetActive(false);
        }
        else if ((days == 2) && (stats == 0))
        {
            config = upList[1];
            this.topRecvSp.gameObject.SetActive(true);
            this.heroRev = true;
            this.girlRev = false;
        }
        else if ((days == 2) && (stats == 1))
        {
            config = upList[4];
            this.topRecvSp.gameObject.SetActive(false);
            this.heroRev = true;
            this.girlRev = false;
        }
        else
        {
            this.heroRev = true;
            this.girlRev = false;
            config = upList[4];
        }
        if (days >= 5)
        {
            this.heroRev = true;
            this.girlRev = true;
            this.topRecvSp.gameObject.SetActive(true);
        }
        // Type1 2 loads hero data (icon, name, linked girl's name, qualification value) and sets
        // loadGirl to false. Type1 3 loads girl data (spine, name, linked hero's name, base
        // charm). Any other type leaves an empty icon path and lang id 0.
        if (config.Type1 == 2)
        {
            this.loadGirl = false;
            HeroConfig heroInfoOnId = TableManager.HeroTable.GetHeroInfoOnId(config.ItemId1);
            this.heroID = config.ItemId1;
            iconName = heroInfoOnId.Icon1;
            num = heroInfoOnId.Name;
            num2 = TableManager.GirlTable.dic[heroInfoOnId.GirlId].Name;
            num3 = HeroTable.HeroAllBasicQualification(config.ItemId1);
        }
        else if (config.Type1 == 3)
        {
            GirlConfig config4 = TableManager.GirlTable.dic[config.ItemId1];
            iconName = config4.WifeSpine1;
            num = config4.Name;
            num2 = TableManager.HeroTable.GetHeroInfoOnId(config4.HeroId).Name;
            num3 = config4.CharmBase;
        }
        // The load runs as a coroutine on MainGame, so the labels below are set before OnResLoaded
        // places the model.
        MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(iconName, null, new ResourceManager.AsyncLoadCallback(this.OnResLoaded), true, 0f));
        this.spineNameLa.text = TableManager.LangTable.ColorLang(num, LangTable.TextBai, new object[0]);
        this.spineRelationLa.text = TableManager.LangTable.ColorLang(num2, LangTable.TextBai, new object[0]);
        this.spineValueLa.text = num3.ToString();
    }

    /// <summary>
    /// Same selection and loading as RefreshSpine, with these differences: day 2 with status 0
    /// shows upList[4], the top sprite follows the heroRev or girlRev arguments, and it is forced
    /// on for day 5 with status 1 or any day after 5. It sets no alert ids.
    /// </summary>
    private void RefreshSpine2(int days, int stats, bool heroRev, bool girlRev)
    {
        string iconName = string.Empty;
        int num = 0;
        int num2 = 0;
        int num3 = 0;
        List<SevenDayConfig> upList = TableManager.SevenDayTable.upList;
        SevenDayConfig config = null;
        if (days <= 1)
        {
            config = upList[1];
            this.topRecvSp.gameObject.SetActive(false);
        }
        else if ((days == 2) && (stats == 0))
        {
            config = upList[4];
            this.topRecvSp.gameObject.SetActive(heroRev);
        }
        else if ((days == 2) && (stats == 1))
        {
            config = upList[4];
            this.topRecvSp.gameObject.SetActive(girlRev);
        }
        else
        {
            config = upList[4];
            this.topRecvSp.gameObject.SetActive(girlRev);
        }
        if ((days == 5) && (stats == 1))
        {
            this.topRecvSp.gameObject.SetActive(true);
        }
        if (days > 5)
        {
            this.topRecvSp.gameObject.SetActive(true);
        }
        if (config.Type1 == 2)
        {
            this.loadGirl = false;
            HeroConfig heroInfoOnId = TableManager.HeroTable.GetHeroInfoOnId(config.ItemId1);
            iconName = heroInfoOnId.Icon1;
            num = heroInfoOnId.Name;
            num2 = TableManager.GirlTable.dic[heroInfoOnId.GirlId].Name;
            num3 = HeroTable.HeroAllBasicQualification(config.ItemId1);
        }
        else if (config.Type1 == 3)
        {
            GirlConfig config4 = TableManager.GirlTable.dic[config.ItemId1];
            iconName = config4.WifeSpine1;
            num = config4.Name;
            num2 = TableManager.HeroTable.GetHeroInfoOnId(config4.HeroId).Name;
            num3 = config4.CharmBase;
        }
        MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(iconName, null, new ResourceManager.AsyncLoadCallback(this.OnResLoaded), true, 0f));
        this.spineNameLa.text = TableManager.LangTable.ColorLang(num, LangTable.TextBai, new object[0]);
        this.spineRelationLa.text = TableManager.LangTable.ColorLang(num2, LangTable.TextBai, new object[0]);
        this.spineValueLa.text = num3.ToString();
    }

    private void ClearBottom()
    {
        if (this.dayGrid != null)
        {
            NGUITools.DestroyChildren(this.dayGrid.transform);
        }
        this.ClearButtomItemGrid();
    }

    /// <summary>
    /// Resolves up to nine Type/ItemId pairs of the row and then asks LoadItem to add a cell for
    /// each pair with its matching Num. Only pairs resolved as plain items produce cells, so hero
    /// and girl rewards add nothing to this grid.
    /// </summary>
    public void CreateButtomItemGrid(SevenDayConfig oneDayCfg, UIGrid oneDayGrid)
    {
        ItemConfig config = null;
        HeroConfig config2 = null;
        GirlConfig config3 = null;
        this.GetItemConfig(oneDayCfg.Type1, oneDayCfg.ItemId1, out config, out config2, out config3);
        ItemConfig config4 = null;
        HeroConfig config5 = null;
        GirlConfig config6 = null;
        this.GetItemConfig(oneDayCfg.Type2, oneDayCfg.ItemId2, out config4, out config5, out config6);
        ItemConfig config7 = null;
        HeroConfig config12 = null;
        GirlConfig config13 = null;
        this.GetItemConfig(oneDayCfg.Type3, oneDayCfg.ItemId3, out config7, out config12, out config13);
        ItemConfig config14 = null;
        HeroConfig config15 = null;
        GirlConfig config16 = null;
        this.GetItemConfig(oneDayCfg.Type4, oneDayCfg.ItemId4, out config14, out config15, out config16);
        ItemConfig config17 = null;
        HeroConfig config18 = null;
        GirlConfig config19 = null;
        this.GetItemConfig(oneDayCfg.Type5, oneDayCfg.ItemId5, out config17, out config18, out config19);
        ItemConfig config20 = null;
        HeroConfig config21 = null;
        GirlConfig config22 = null;
        this.GetItemConfig(oneDayCfg.Type6, oneDayCfg.ItemId6, out config20, out config21, out config22);
        ItemConfig config23 = null;
        HeroConfig config24 = null;
        GirlConfig config25 = null;
        this.GetItemConfig(oneDayCfg.Type7, oneDayCfg.ItemId7, out config23, out config24, out config25);
        ItemConfig config26 = null;
        HeroConfig config27 = null;
        GirlConfig config28 = null;
        this.GetItemConfig(oneDayCfg.Type8, oneDayCfg.ItemId8, out config26, out config27, out config28);
        ItemConfig config29 = null;
        HeroConfig config30 = null;
        GirlConfig config31 = null;
        this.GetItemConfig(oneDayCfg.Type9, oneDayCfg.ItemId9, out config29, out config30, out config31);
        this.LoadItem(config, config2, config3, oneDayCfg.Num1, oneDayGrid.gameObject);
        this.LoadItem(config4, config5, config6, oneDayCfg.Num2, oneDayGrid.gameObject);
        this.LoadItem(config7, config12, config13, oneDayCfg.Num3, oneDayGrid.gameObject);
        this.LoadItem(config14, config15, config16, oneDayCfg.Num4, oneDayGrid.gameObject);
        this.LoadItem(config17, config18, config19, oneDayCfg.Num5, oneDayGrid.gameObject);
        this.LoadItem(config20, config21, config22, oneDayCfg.Num6, oneDayGrid.gameObject);
        this.LoadItem(config23, config24, config25, oneDayCfg.Num7, oneDayGrid.gameObject);
        this.LoadItem(config26, config27, config28, oneDayCfg.Num8, oneDayGrid.gameObject);
        this.LoadItem(config29, config30, config31, oneDayCfg.Num9, oneDayGrid.gameObject);
        oneDayGrid.Reposition();
    }

    /// <summary>
    /// Type 1 looks up an item, type 2 a hero and type 3 a girl. Any other type leaves all three
    /// outputs null, so the slot is skipped. The type 3 dictionary indexer throws on an unknown id.
    /// </summary>
    private void GetItemConfig(int itemType, int itemID, out ItemConfig itemCfg, out HeroConfig heroCfg, out GirlConfig girlCfg)
    {
        itemCfg = null;
        heroCfg = null;
        girlCfg = null;
        switch (itemType)
        {
            case 1:
                itemCfg = TableManager.ItemTable.MyItemForId(itemID);
                break;

            case 2:
                heroCfg = TableManager.HeroTable.GetHeroInfoOnId(itemID);
                break;

            case 3:
                girlCfg = TableManager.GirlTable.dic[itemID];
                break;
        }
    }

    /// <summary>
    /// Only the item config is used; for hero or girl rewards this method adds nothing.
    /// </summary>
    private void LoadItem(ItemConfig itemCfg, HeroConfig heroCfg, GirlConfig girlCfg, int itemNum, GameObject gridNode)
    {
        if (itemCfg != null)
        {
            UI_Item.LoadClick(itemCfg.ID, itemNum, gridNode, true, null);
        }
    }

    /// <summary>
    /// Replaces the showcase: it removes the previous model and clones the loaded prefab under the
    /// spine node. The clone gets the prefab's x and y scale times 0.9 or 1.3 (chosen by loadGirl)
    /// and the prefab's x and y position with z set to 0. A result that is not a GameObject is
    /// ignored.
    /// </summary>
    private void OnResLoaded(UnityEngine.Object res)
    {
        GameObject mPrefab = res as GameObject;
        if ((this.spineNodeParenet != null) && (mPrefab != null))
        {
            NGUITools.DestroyChildren(this.spineNodeParenet.transform);
            GameObject obj3 = UIWindow.InstantiateSeed(mPrefab, this.spineNodeParenet.transform, true);
            if (!this.loadGirl)
            {
                obj3.transform.localScale = new Vector3(mPrefab.transform.localScale.x * 1.3f, mPrefab.transform.localScale.y * 1.3f, 1f);
            }
            else
            {
                obj3.transform.localScale = new Vector3(mPrefab.transform.localScale.x * 0.9f, mPrefab.transform.localScale.y * 0.9f, 1f);
            }
            obj3.transform.localPosition = new Vector3(mPrefab.transform.localPosition.x, mPrefab.transform.localPosition.y, 0f);
            obj3.SetActive(true);
            // After cloning, the loaded source object itself is deactivated.
            mPrefab.SetActive(false);
        }
    }

    private void RefreshTopRecvFlag(int days, int state)
    {
    }
}
