/*
 * Bag window with four tabs (owned items, merge recipes, titles, skins) and a shared detail panel
 * that shows the selected entry's icon, name, effect, source and count. The tab toggles all route
 * through OnSelect. It records the active tab in mType, shows one panel, refreshes that panel's
 * list and fills the detail panel from the first entry of that type. Each list is built once and
 * afterwards only refreshed in place. The use button, UpdateBottomNum and server replies act on
 * whatever mType and mCurItem the last tab switch or cell click left behind, and LoadSelf keeps a
 * single instance in a static field.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_Bag : UIWindow
{
    /// <summary>
    /// Set by LoadSelf and cleared by Cleanup and OnDestroy. The nested list classes reach the
    /// window's labels through it, so their panel updates need the window to exist.
    /// </summary>
    static UI_Bag _instance = null;
    public UILabel JiaoBiaoLabel;
    public UILabel TitleLabel;
    public GameObject bottomBg;
    public GameObject ItemParent;
    public UILabel ItemName;
    public UILabel XiaoGuo;
    public UILabel TuJing;
    public UILabel ShuLiang;
    public GameObject UseBtn;
    public UILabel UseLab;
    public UILabel Desc;

    /// <summary>
    /// Preview icon in the detail panel. UpdateBottomItem recreates it each time it shows an entry,
    /// and the use button and UpdateBottomNum read the selected id from it.
    /// </summary>
    public UI_Item mCurItem;

    public UIToggle DaoJu;
    public UIToggle Merge;
    public UIToggle Title;
    public UIToggle Skin;

    public UILabel DaoJuLab;
    public UILabel MergeLab;
    public UILabel TitleLab;
    public UILabel SkinLab;
    /// <summary>
    /// Active tab as an int cast from EnItemType. It stays -1 until a tab is selected, and while it
    /// is -1 the use button and UpdateBottomNum do nothing.
    /// </summary>
    int mType = -1;

    public GameObject bagScrollObj;
    /// <summary>
    /// Owned-item list; titleScrollClass below is a second instance of the same class holding the
    /// title list, both created in OnInit.
    /// </summary>
    public BagScrollClass bagScrollClass;

    public GameObject titleScrollObj;
    public BagScrollClass titleScrollClass;

    public GameObject HeCheng;
    public HeChengClass heChengClass;

    /// <summary>
    /// One scrollable grid of UI_Item cells. Every instance writes into the same detail panel of
    /// the window.
    /// </summary>
    public class BagScrollClass
    {
        public UIScrollView ScrollView_OTF;
        public UIGrid m_grid_OTF;
        public EnItemType mType;
        public List<ItemObj> items = new List<ItemObj>();
        /// <summary>
        /// Links a cell to its data: itemData for bag cells, tid for title cells. tid is null when
        /// the title had no data when the list was built.
        /// </summary>
        public class ItemObj
        {
            public UI_Item item;
            public TitleItemData tid;
            public ItemData itemData;
        }
        /// <summary>
        /// Finds the scroll view and grid by child name under gameObj. disableDragIfFits stops
        /// dragging when all cells fit in view.
        /// </summary>
        public void InitClass(GameObject gameObj)
        {
            ScrollView_OTF = UnityUtil.FindChild(gameObj.transform, "ScrollView_OTF").GetComponent<UIScrollView>();
            m_grid_OTF = UnityUtil.FindChild(gameObj.transform, "m_grid_OTF").GetComponent<UIGrid>();
            ScrollView_OTF.disableDragIfFits = true;
        }

        /// <summary>
        /// The grid is built only while items is empty. Every later call just rewrites the count
        /// and grey state of the existing cells, so the set of cells stays what the first build
        /// produced.
        /// </summary>
        public void UpdateUI(EnItemType type)
        {
            mType = type;
            if (items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    items[i].item.SetItemNum(items[i].itemData.ItemAmount);
                    // A cell whose count has dropped to zero stays in the list but is greyed.
                    if (items[i].itemData.ItemAmount == 0)
                    {
                        items[i].item.SetGray(true);
                    }
                    else
                    {
                        items[i].item.SetGray(false);
                    }
                }
                return;
            }
            // First build only: fetch the owned entries of this type from the player's item data.
            Dictionary<int, ItemData> dic = PropStatic.propItem.GetDicByType(type);
            // Clear any cells left under the grid before building.
            NGUITools.DestroyChildren(m_grid_OTF.gameObject.transform);
            foreach (var pair in dic)
            {
                // Entries with an amount of zero or less get no cell at build time.
                if (pair.Value.ItemAmount <= 0)
                {
                    continue;
                }
                AddItem(pair);
            }
            // Lay out the new cells, scroll back to the start and clamp the view to the content.
            m_grid_OTF.Reposition();
            ScrollView_OTF.ResetPosition();
            ScrollView_OTF.RestrictWithinBounds(true);
        }

        /// <summary>
        /// Unlike UpdateUI, builds one cell for every configured title item, owned or not. Titles
        /// that are not held appear greyed with a count of 0.
        /// </summary>
        public void UpdateTitleUI()
        {
            mType = EnItemType.Title;
            if (items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    // Refreshes only cells that had title data at build time, re-reading that
                    // object's Amount and ValidTime.
                    if (items[i].tid != null)
                    {
                        items[i].item.SetItemNum((int)items[i].tid.Amount);
                        items[i].item.SetActiveTime(items[i].tid.ValidTime);
                    }
                }
                return;
            }

            NGUITools.DestroyChildren(m_grid_OTF.gameObject.transform);
            for(int i = 0; i < TableManager.ItemTable.TitleItemList.Count; i++)
            {
                ItemConfig cfg = TableManager.ItemTable.TitleItemList[i];
                UI_Item item = UI_Item.LoadSelf();
                ItemObj obj = new ItemObj();
                obj.item = item;
                items.Add(obj);
                // Cell is placed in the grid with count 0; the real count and time are set below
                // from the title data.
                item.InitItem(cfg.ID, 0, m_grid_OTF.gameObject);
                TitleItemData tid = null;
                // tid stays null when the player holds no entry for this title id.
                PropStatic.propItem.titleList.TryGetValue(cfg.ID, out tid);
                if(tid != null && tid.Amount > 0)
                {
                    item.SetItemNum((int)tid.Amount);
                    item.SetActiveTime(tid.ValidTime);
                    item.SetGray(false);
                }
                else
                {
                    item.SetGray(true);
                    item.SetItemNum(0);
                }
                // On click, reads the current title data and copies its id, amount and config into
                // a fresh ItemData so the shared detail panel can show it.
                item.m_clickCallBack = delegate (UI_Item clickedItem)
                {
                    TitleItemData titleData = PropStatic.propItem.GetTitleById(clickedItem.mItemId);
                    ItemData itemD = new ItemData();
                    itemD.ItemID = (int)titleData.ItemID;
                    itemD.ItemAmount = (int)titleData.Amount;
                    itemD.cfg = titleData.cfg;
                    UpdateBottomItem(itemD);
                };
                // Kept on the cell's entry so the refresh path above can update it later.
                obj.tid = tid;
            }
            m_grid_OTF.Reposition();
        }

        /// <summary>
        /// Adds one bag cell for an entry; configs whose Type is 0 get no cell.
        /// </summary>
        public void AddItem(KeyValuePair<int, ItemData> pair)
        {
            ItemConfig itemCfg = TableManager.ItemTable.MyItemForId(pair.Key);
            if (itemCfg.Type != 0)
            {
                UI_Item item = UI_Item.LoadSelf();
                ItemObj obj = new ItemObj();
                obj.itemData = pair.Value;
                obj.item = item;
                items.Add(obj);
                item.InitItem(pair.Key, pair.Value.ItemAmount, m_grid_OTF.gameObject);
                if (pair.Value.ItemAmount == 0)
                {
                    item.SetGray(true);
                }
                // Looks the item up by the clicked cell's id at click time, so the panel shows
                // current data.
                item.m_clickCallBack = delegate (UI_Item clickedItem)
                {
                    ItemData itemD = PropStatic.propItem.GetItemById(clickedItem.mItemId);
                    UpdateBottomItem(itemD);
                };
            }
        }

        /// <summary>
        /// Fills the window's detail panel for data, reaching the window through
        /// UI_Bag.GetInstance(). There are three outcomes: blank when this list has no cells, an
        /// empty message when data is null, otherwise the full entry.
        /// </summary>
        public void UpdateBottomItem(ItemData data)
        {
            UI_Bag bag = UI_Bag.GetInstance();
            // With no cells in this list the panel is blanked and the use button hidden, whatever
            // data is passed.
            if (items.Count == 0)
            {
                if (bag.mCurItem != null)
                    bag.mCurItem.Destroy(true, true);
                bag.ItemName.text = string.Empty;
                bag.XiaoGuo.text = string.Empty;
                bag.TuJing.text = string.Empty;
                bag.ShuLiang.text = string.Empty;
                bag.UseBtn.SetActive(false);
                return;
            }

            if (data != null)
            {
                // The previous preview icon is destroyed before a new one is created under
                // ItemParent, so only one exists at a time.
                if (bag.mCurItem != null)
                    bag.mCurItem.Destroy(true, true);
                bag.mCurItem = UI_Item.LoadSelf();
                bag.mCurItem.InitItem(data.ItemID, 0, bag.ItemParent);
                bag.ItemName.text = TableManager.LangTable.ColorLang(data.cfg.Name, LangTable.TextYellow);
                bag.XiaoGuo.text = TableManager.LangTable.ColorLang(LangKey.UIBag_XiaoGuoVal, LangTable.Green, TableManager.LangTable.GetLang(data.cfg.Explain1));
                bag.TuJing.text = TableManager.LangTable.ColorLang(LangKey.UIBag_TuJing, LangTable.Green, TableManager.LangTable.GetLang(data.cfg.Explain2));
                int num = 0;
                // Ids from 20001 up to 29999 take their count from the title list and all others
                // from the item list. For example, 20005 reads a title's Amount and 10001 an
                // item's ItemAmount; a missing entry shows 0.
                if (data.ItemID >= 20001 && data.ItemID < 30000)
                {
                    TitleItemData title = PropStatic.propItem.GetTitleById(data.ItemID);
                    if (title != null)
                        num = (int)title.Amount;
                }
                else
                {
                    ItemData itemD = PropStatic.propItem.GetItemById(data.ItemID);
                    if (itemD != null)
                        num = itemD.ItemAmount;
                }
                bag.ShuLiang.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextYellow, num);
                // IsUse 0 hides the use button and any other value shows it. OnSelect sets the
                // button before calling here, so this decision is the one that stays.
                ItemConfig itemCfg = TableManager.ItemTable.ItemDic[data.ItemID];
                if (itemCfg.IsUse == 0)
                {
                    bag.UseBtn.SetActive(false);
                }
                else
                {
                    bag.UseBtn.SetActive(true);
                }
            }
            else
            {
                // No entry of this type: clear the panel and show the UIBag_PiFuNoItem text.
                bag.ItemName.text = string.Empty;
                bag.XiaoGuo.text = TableManager.LangTable.ColorLang(LangKey.UIBag_PiFuNoItem, LangTable.TextBai);
                bag.TuJing.text = string.Empty;
                bag.ShuLiang.text = string.Empty;
                bag.UseBtn.SetActive(false);
            }
        }
    }

    private bool timeOP;
    public UI_Bag() 
    {
        // Places the window on the main UI layer.
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Destroys the open window and clears the static reference; the back button calls this.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    /// <summary>
    /// Clears the static reference however the window is destroyed, so GetInstance returns null
    /// afterwards.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_Bag GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Loads the prefab on first use and returns the same instance until it is destroyed.
    /// </summary>
    public static UI_Bag LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_Bag>("Prefabs/UI/UI_Bag.prefab", true, false);
        }

        return _instance;
    }

    /// <summary>
    /// Rewrites only the count label of the previewed entry: from the item list on the item tab,
    /// from the title list on the title tab. Other tabs and a missing preview leave it unchanged.
    /// </summary>
    public void UpdateBottomNum()
    {
        if (mCurItem == null)
        {
            return;
        }
        if (mType == (int)EnItemType.Item)
        {
            ItemData itemD = PropStatic.propItem.GetItemById(mCurItem.mItemId);
            int num = 0;
            if (itemD != null)
            {
                num = itemD.ItemAmount;
            } 
            ShuLiang.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextYellow, num);
        }
        else if (mType == (int)EnItemType.Title)
        {
            TitleItemData title = PropStatic.propItem.GetTitleById(mCurItem.mItemId);
            int num = 0;
            if (title != null)
            {
                num = (int)title.Amount;
            }
            ShuLiang.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ShuLiangVal, LangTable.TextYellow, num);
        }
    }

    /// <summary>
    /// Binds children by name, wires the four tab toggles to OnSelect, creates the two list helpers
    /// and the merge helper, writes fixed labels, then asks the server for the title list.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();

        JiaoBiaoLabel = FindChildComponent<UILabel>("JiaoBiaoLabel");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        bottomBg = this.FindChild("bottomBg");
        ItemParent = FindChild("ItemParent");
        ItemName = FindChildComponent<UILabel>("ItemName");
        XiaoGuo = FindChildComponent<UILabel>("XiaoGuo");
        TuJing = FindChildComponent<UILabel>("TuJing");
        ShuLiang = FindChildComponent<UILabel>("ShuLiang");
        UseBtn = FindChild("UseBtn");
        UseLab = FindChildComponent<UILabel>("UseLab");
        Desc = FindChildComponent<UILabel>("Desc");

        DaoJu = FindChildComponent<UIToggle>("DaoJu");
        Merge = FindChildComponent<UIToggle>("Merge");
        Title = FindChildComponent<UIToggle>("Title");
        Skin = FindChildComponent<UIToggle>("Skin");

        // All toggles share one handler; OnSelect tells them apart through UIToggle.current.
        EventDelegate.Add(DaoJu.onChange, OnSelect);
        EventDelegate.Add(Merge.onChange, OnSelect);
        EventDelegate.Add(Title.onChange, OnSelect);
        EventDelegate.Add(Skin.onChange, OnSelect);

        DaoJuLab = FindChildComponent<UILabel>("DaoJuLab");
        MergeLab = FindChildComponent<UILabel>("MergeLab");
        TitleLab = FindChildComponent<UILabel>("TitleLab");
        SkinLab = FindChildComponent<UILabel>("SkinLab");
        bagScrollObj = FindChild("bagScrollObj");
        bagScrollClass = new BagScrollClass();
        bagScrollClass.InitClass(bagScrollObj);
        titleScrollObj = FindChild("titleScrollObj");
        titleScrollClass = new BagScrollClass();
        titleScrollClass.InitClass(titleScrollObj);

        HeCheng = FindChild("HeCheng");
        heChengClass = new HeChengClass();
        heChengClass.InitClass(HeCheng);
        InitUI();
        AG_TcpManager.Singleton.SendTitleItemList();
    }

    /// <summary>
    /// onChange also fires for the toggle being switched off; only the one switched on does
    /// anything.
    /// </summary>
    private void OnSelect()
    {
        if (UIToggle.current.value)
        {
            if (UIToggle.current == DaoJu)
            {
                mType = (int)EnItemType.Item;
                bagScrollObj.SetActive(true);
                titleScrollObj.SetActive(false);
                HeCheng.SetActive(false);
                // The list is refreshed before the panel is filled, because UpdateBottomItem
                // blanks the panel when the list has no cells.
                bagScrollClass.UpdateUI(EnItemType.Item);
                bottomBg.SetActive(true);
                // Shown here, then hidden again by UpdateBottomItem when the first item's IsUse is
                // 0.
                UseBtn.SetActive(true);
                Desc.gameObject.SetActive(false);

                // The detail panel starts on the first owned item of this type; null gives the
                // empty message.
                bagScrollClass.UpdateBottomItem(PropStatic.propItem.GetFirstItemByType(EnItemType.Item));
                DaoJuLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.BtnHei);
                MergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHui);
                TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Title, LangTable.BtnHui);
                SkinLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHui);
                // Hides the preview icon that UpdateBottomItem just set up.
                if (mCurItem != null)
                    mCurItem.HideWindow();
            }
            else if (UIToggle.current == Merge)
            {
                // The merge tab hides the detail panel; the merge helper builds or refreshes its
                // own grid.
                mType = (int)EnItemType.Formula;
                bagScrollObj.SetActive(false);
                titleScrollObj.SetActive(false);
                HeCheng.SetActive(true);
                heChengClass.UpdateHeChengUI();
                bottomBg.SetActive(false);

                DaoJuLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.BtnHui);
                MergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHei);
                TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Title, LangTable.BtnHui);
                SkinLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHui);
            }
            else if (UIToggle.current == Title)
            {
                mType = (int)EnItemType.Title;
                bagScrollObj.SetActive(false);
                titleScrollObj.SetActive(true);
                HeCheng.SetActive(false);
                titleScrollClass.UpdateTitleUI();
                bottomBg.SetActive(true);
                // Hidden here; UpdateBottomItem shows it again when the first title's config has
                // IsUse other than 0, which is how OnUseBtn's title branch is reached.
                UseBtn.SetActive(false);
                Desc.gameObject.SetActive(false);

                titleScrollClass.UpdateBottomItem(PropStatic.propItem.GetFirstItemByType(EnItemType.Title));
                DaoJuLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.BtnHui);
                MergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHui);
                TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Title, LangTable.BtnHei);
                SkinLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHui);
                if (mCurItem != null)
                    mCurItem.HideWindow();
            }
            else if (UIToggle.current == Skin)
            {
                mType = (int)EnItemType.Skin;
                bagScrollObj.SetActive(false);
                titleScrollObj.SetActive(false);
                HeCheng.SetActive(false);
                bottomBg.SetActive(true);
                UseBtn.SetActive(false);
                Desc.gameObject.SetActive(true);

                // The skin tab has no list of its own and borrows the bag list's panel logic. An
                // empty bag list therefore blanks the panel instead of showing the empty message.
                bagScrollClass.UpdateBottomItem(PropStatic.propItem.GetFirstItemByType(EnItemType.Skin));
                DaoJuLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.BtnHui);
                MergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHui);
                TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Title, LangTable.BtnHui);
                SkinLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHei);
                if (mCurItem != null)
                    mCurItem.HideWindow();
            }
        }
    }

    /// <summary>
    /// Runs every frame to keep each title cell's time display current. The list is empty until the
    /// title tab is first opened.
    /// </summary>
    public override void OnUpdate()
    {
        for (int i = 0; i < titleScrollClass.items.Count; i++)
        {
            BagScrollClass.ItemObj obj = titleScrollClass.items[i];
            obj.item.UpdateTime();
        }
    }

    /// <summary>
    /// Writes fixed texts. All four tab labels start in the selected colour until OnSelect
    /// recolours them.
    /// </summary>
    void InitUI()
    {
        JiaoBiaoLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TextAn);

        TitleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIBag_ItemList, LangTable.TextHui);

        UseLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Use, LangTable.BtnHei);
        Desc.text = TableManager.LangTable.ColorLang(LangKey.UIBag_PiFuDesc, LangTable.TextAn);

        DaoJuLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Item, LangTable.BtnHei);
        MergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHei);
        TitleLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_Title, LangTable.BtnHei);
        SkinLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHei);
    }

    public override void AttachEvent()
    {
        // Registers the property notification handler and the back and use button clicks.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
        AddChildMouseClickEvent("UseBtn", OnUseBtn);
    }

    /// <summary>
    /// Handles server property events; only the rename reply is acted on.
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.PlayerRenameReply:
                {
                    GameServer_Player_Messages.PlayerRenameReply reply = (GameServer_Player_Messages.PlayerRenameReply)eventObj;
                    // On RetCode 0, store the new nickname, apply the item count the reply
                    // carries, refresh the bag counts and main UI, and show a HUD message for 1.5
                    // seconds. Any other code is only logged.
                    if (reply.RetCode == 0)
                    {
                        PropStatic.userInfo.Nickname = reply.Nickname;
                        if (reply.Item != null)
                        {
                            // Item is nullable; its value is copied into a local so it can be
                            // passed by ref.
                            GameServer_Player_Messages.ItemInfo item = reply.Item.Value;
                            PropStatic.propItem.SetItemCount(ref item);
                        }

                        if (UI_Bag.GetInstance() != null)
                        {
                            // Takes the existing cells' refresh path, so the counts update in
                            // place.
                            UI_Bag.GetInstance().bagScrollClass.UpdateUI(EnItemType.Item);
                        }

                        UIMain.GetInstance().RefreshUI();
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(763), 1.5f, true);
                    }
                    else
                    {
                        Debug.Log("PlayerRenameReply.RetCode: " + reply.RetCode);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Acts on the current tab and preview item: items go through ProcessUseItem, and titles are
    /// checked, then activated by a server request.
    /// </summary>
    public void OnUseBtn(object sender, EventArgs e)
    {
        if (mType == (int)EnItemType.Item)
        {
            // The preview item's config IsUse picks the use flow.
            ProcessUseItem(mCurItem.cfg.IsUse);
        }
        else if (mType == (int)EnItemType.Title)
        {
            TitleItemData title = PropStatic.propItem.GetTitleById(mCurItem.mItemId);
            if (title == null)
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(749), 1.5f, true);
                return;
            }
            if (title != null && title.Amount <= 0)
            {
                string name = TableManager.LangTable.GetLang(title.cfg.Name);
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, name), 1.5f, true);
                return;
            }
            // When the title's valid time is still later than server time, a two-button dialog is
            // shown first. Only the first button's callback sends the activation; the second sends
            // nothing.
            if (title.ValidTime > PropStatic.serverTime)
            {
                string tips = TableManager.LangTable.GetLang(583);
                string btn1 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                string btn2 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

                UIMessage.ShowTwo(0, tips, btn1, btn2, delegate (string btnText){
                    AG_TcpManager.Singleton.SendTitleActive((uint)mCurItem.mItemId);
                    return true;
                },
                delegate (string btnText) {
                    return true;
                }
                );
            }
            else
            {
                AG_TcpManager.Singleton.SendTitleActive((uint)mCurItem.mItemId);
            }
        }
    }

    /// <summary>
    /// Proceeds only if the player holds at least one of the previewed item. useType 1 and 2 open
    /// selection windows for the item, 3 opens a count dialog capped at Int32.MaxValue, 4 and 5
    /// send a single use, and 101 opens the rename alert. Other values do nothing.
    /// </summary>
    void ProcessUseItem(int useType)
    {
        ItemData iData = PropStatic.propItem.GetItemById(mCurItem.mItemId);
        if (iData == null)
        {
            return;
        }
        if (iData.ItemAmount <= 0)
        {
            return;
        }
        switch (useType)
        {
            case 1:
                {
                    UI_HeroSelect.LoadSelf().ShowWindow();
                    UI_HeroSelect.LoadSelf().HeroSelectShow(mCurItem.mItemId);
                }
                break;
            case 2:
                {
                    UI_GirlSelect.LoadSelf().ShowWindow();
                    UI_GirlSelect.LoadSelf().GirlSelectShow(mCurItem.mItemId);
                }
                break;
            case 3:
                {
                    UI_BagItemUse.LoadSelf().ShowWindow();
                    UI_BagItemUse.LoadSelf().RefreshUI(mCurItem.mItemId, Int32.MaxValue, delegate(int count)
                    { 
                        // mCurItem is read when the dialog returns a count, not when it opened.
                        AG_TcpManager.Singleton.SendItemUse((uint)mCurItem.mItemId, (uint)count, 0);
                    });
                }
                break;
            case 4:
            case 5:
                {
                    AG_TcpManager.Singleton.SendItemUse((uint)mCurItem.mItemId, 1, 0);
                }
                break;
            //改名卡
            case 101:
                {
                    if (iData.ItemAmount > 0)
                    {
                        UI_ChildCNameAlert.LoadSelf().ShowWindow();
                        UI_ChildCNameAlert.LoadSelf().RefreshAllianceUI((int)ChildCTag.tagNew_rename, string.Empty);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Merge tab: one row per configured merge recipe, with markers shown when the player holds
    /// enough of the recipe's FormulaId item.
    /// </summary>
    public class HeChengClass
    {
        public UIScrollView ScrollViewMerge;
        public UIGrid m_gridMerge;
        public GameObject HeChengTmp;
        /// <summary>
        /// Filled on the first build and reused by later refreshes.
        /// </summary>
        List<MergeObj> itemMergeList = new List<MergeObj>();
        class MergeObj
        {
            public GameObject RedPoint;
            public int FormulaId;
            public ItemConfig cfg;
        }
        /// <summary>
        /// Finds the scroll view, grid and row template by name. The template stays hidden and is
        /// only cloned.
        /// </summary>
        public void InitClass(GameObject gameObj)
        {
            ScrollViewMerge = FindChild(gameObj.transform, "ScrollViewMerge").GetComponent<UIScrollView>();
            m_gridMerge = FindChild(gameObj.transform, "m_gridMerge").GetComponent<UIGrid>();
            HeChengTmp = FindChild(gameObj.transform, "HeChengTmp").gameObject;
            HeChengTmp.SetActive(false);
        }

        public void UpdateHeChengUI()
        {
            // Built only while the list is empty. Later calls refresh just the red points, so the
            // jiaoBiao marker keeps its build-time state.
            if (itemMergeList.Count > 0)
            {
                for (int i = 0; i < itemMergeList.Count; i++)
                {
                    // A red point shows when the held amount of the FormulaId item reaches
                    // cfg.Number. With Number 10, holding 12 shows it and holding 9 hides it.
                    ItemData item = PropStatic.propItem.GetItemById(itemMergeList[i].FormulaId);
                    ItemConfig cfg = TableManager.ItemTable.MyItemForId(itemMergeList[i].FormulaId);
                    //合成按钮数量
                    if (item.ItemAmount >= itemMergeList[i].cfg.Number)
                    {
                        itemMergeList[i].RedPoint.SetActive(true);
                    }
                    else
                    {
                        itemMergeList[i].RedPoint.SetActive(false);
                    }
                }
                return;
            }
            //合成按钮数量
            NGUITools.DestroyChildren(m_gridMerge.gameObject.transform);
            for (int i = 0; i < TableManager.ItemTable.HeChengItemList.Count; i++)
            {
                ItemConfig cfg = TableManager.ItemTable.HeChengItemList[i];
                // Clone the hidden template, enable it and reset scale and position under the grid
                // so Reposition lays out uniform rows.
                GameObject obj = GameObject.Instantiate(HeChengTmp);
                obj.SetActive(true);
                obj.transform.SetParent(m_gridMerge.gameObject.transform);
                obj.transform.localScale = Vector3.one;
                obj.transform.localPosition = Vector3.zero;
                GameObject jiaoBiao = FindChild(obj.transform, "jiaoBiao").gameObject;
                GameObject ItemRoot = FindChild(obj.transform, "ItemRoot").gameObject;
                UILabel nameLab = FindChild(obj.transform, "NameLab").GetComponent<UILabel>();
                GameObject buttonBg = FindChild(obj.transform, "buttonBg").gameObject;
                UILabel mergeLab = FindChild(obj.transform, "mergeLab").GetComponent<UILabel>();
                GameObject redPoint = FindChild(obj.transform, "RedPoint").gameObject;

                ItemData item = PropStatic.propItem.GetItemById(cfg.FormulaId);
                ItemConfig itemCfg = TableManager.ItemTable.MyItemForId(cfg.FormulaId);
                if (item.ItemAmount >= cfg.Number)
                {
                    jiaoBiao.SetActive(true);
                    redPoint.SetActive(true);
                }
                else
                {
                    jiaoBiao.SetActive(false);
                    redPoint.SetActive(false);
                }
                // Icon for the recipe's own id, with clicks on it disabled.
                UI_Item it = UI_Item.LoadSelf();
                it.InitItem(cfg.ID, 0, ItemRoot);
                it.DisabledClick();

                MergeObj mObj = new MergeObj();
                mObj.RedPoint = redPoint;
                mObj.FormulaId = cfg.FormulaId;
                mObj.cfg = cfg;
                itemMergeList.Add(mObj);
                nameLab.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextAn);
                mergeLab.text = TableManager.LangTable.ColorLang(LangKey.UIBag_HeCheng, LangTable.BtnHei);
                // cfg is declared inside the loop body, so each button's closure opens the merge
                // window for its own recipe.
                AddMouseClickEvent(buttonBg, delegate (object sender, EventArgs e)
                {
                    UI_BagItemMerge.LoadSelf().ShowWindow();
                    UI_BagItemMerge.LoadSelf().RefreshUI(cfg);
                });
            }
            m_gridMerge.Reposition();
        }
    }

    /// <summary>
    /// Back closes the window by destroying it.
    /// </summary>
    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
