/*
 * Shows a shop window with two tabs, one for single items of shop type 1 and one for parcels,
 * filled from server replies and config tables. LoadSelf creates the single instance, hides it and
 * sends both list requests. OnInit first caches the template objects and creates a ViewObject for
 * each tab that holds its line and grid templates. Replies come in through OnPropertyChanged: a
 * list reply adds a tab button, a scroll view and one cloned row per entry, and purchase replies
 * find their row again in the tab's lineDic by the same key to rewrite it. Closing destroys the
 * instance, and OnDestroy removes every tab object so the next LoadSelf starts again.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_MainShop : UIWindow
{
    private static UI_MainShop _instance;
    /// <summary>
    /// Holds one tab's objects. lineDic maps each row key to its cloned row: "shopID|itemID" for
    /// items and the ParcelID for parcels. Purchase replies use it to find the row to update.
    /// </summary>
    public class ViewObject
    {
        public GameObject topTabBtn;
        public UIToggle togTabToggle;
        public GameObject scrollView;
        public GameObject lineSeed;
        public Transform lineNode;
        public GameObject gridSeed;
        public Dictionary<string, GameObject> lineDic = new Dictionary<string, GameObject>();
    }

    public UI_MainShop()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Does nothing when no instance exists. Otherwise it destroys the window and drops the static
    /// reference, so the next LoadSelf loads the prefab again and sends both requests again.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_MainShop GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// A window that already exists is returned as it is, without new requests. A new one stays
    /// hidden until the item-shop reply is handled.
    /// </summary>
    public static UI_MainShop LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_MainShop>("Prefabs/UI/MainShop/UI_MainShop.prefab", true, false);
            _instance.HideWindow();
            _instance.RequestServer();
        }
        return _instance;
    }

    int requestCount = 0;
    int replyCount = 0;

    private const int ITEM_SHOP_VIEW_ID = 0;
    private const int PARCEL_SHOP_VIEW_ID = 1;

    private GameObject topTabBtnSeed;
    private Transform topTabBtnNode;
    private GameObject viewSeed;
    private Transform viewNode;
    private GameObject line1Seed;
    private GameObject line2Seed;
    private GameObject grid1Seed;
    private GameObject grid2Seed;
    private Dictionary<int, ViewObject> viewObjectDic = new Dictionary<int, ViewObject>();

    private UILabel topDimCountLab;
    bool isCreateAll = false;
    bool isRecvShop = false;
    bool isRecvParce = false;
    GameServer_Player_Messages.GetShopReply shopReply;
    GameServer_Player_Messages.GetShopParcelReply parcelReply;

    //------------------------------------------------------------------------
    public override void OnInit()
    {
        base.OnInit();
        // Templates are cached once here; the tab, view and row builders clone them with
        // InstantiateSeed.
        topTabBtnSeed = FindChild("top_tab_btn_seed");
        topTabBtnNode = FindChild("BtnsObj").transform;
        viewSeed = FindChild("view_seed");
        viewNode = FindChild("view_node").transform;
        line1Seed = FindChild("line_1_seed");
        line2Seed = FindChild("line_2_seed");
        grid1Seed = FindChild("grid_1_seed");
        grid2Seed = FindChild("grid_2_seed");
        // Creates the ViewObject for both tabs ahead of any reply and stores their line and grid
        // templates. ViewObject_AddView and ViewObject_AddViewLine later read these templates.
        ViewObject_SetViewLineSeed(ITEM_SHOP_VIEW_ID);
        ViewObject_SetViewLineSeed(PARCEL_SHOP_VIEW_ID);
        ViewObject_SetGridSeed(ITEM_SHOP_VIEW_ID);
        ViewObject_SetGridSeed(PARCEL_SHOP_VIEW_ID);
        topDimCountLab = this.FindChildComponent<UILabel>("dim_count");
        requestCount = 0;
        replyCount = 0;
        isCreateAll = false;
        isRecvShop = false;
        isRecvParce = false;
    }

    /// <summary>
    /// Sends the shop-type-1 item request and the parcel request; both replies come back through
    /// OnPropertyChanged.
    /// </summary>
    public void RequestServer()
    {
        AG_TcpManager.Singleton.SendGetShop(1);
        requestCount += 1;
        AG_TcpManager.Singleton.SendGetShopParcel();
        requestCount += 1;
        Debug.Log("requestCount " + requestCount);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        // Network replies reach this window only through this notification.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
        AddChildMouseClickEvent("redcross", OnCloseBtn);
        AddChildMouseClickEvent("add_dim", OnAddDiamond);
    }

    void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            case (int)NetworkConfig.GetShopReply://5632
                {
                    this.OnGetShopReplyReply(eventObj);
                }
                break;
            case (int)NetworkConfig.GetShopParcelReply://5634
                {
                    this.OnGetShopParcelReply(eventObj);
                }
                break;
            case (int)NetworkConfig.PurchaseItemReply://5633
                {
                    OnPurchaseItemReply(eventObj);
                }
                break;
            case (int)NetworkConfig.PurchaseParcelReply:
                {
                    OnPurchaseParcelReply(eventObj);
                }
                break;
            // Event types other than the four replies above are ignored.
            default:
                {

                }
                break;
        }
    }

    public void OnCloseBtn(System.Object sender, System.EventArgs e)
    {
        // Closing destroys the window rather than hiding it, so reopening rebuilds both tabs from
        // new replies.
        Cleanup();
    }

    public void OnAddDiamond(System.Object sender, System.EventArgs e)
    {
        UI_Charge.LoadSelf();
    }

    public override void OnDestroy()
    {
        // Per-tab objects are destroyed before the dictionary is cleared, because
        // ClearViewObject(key) reaches them through it. Clearing first would leave them alive.
        ClearViewObject(ITEM_SHOP_VIEW_ID);
        ClearViewObject(PARCEL_SHOP_VIEW_ID);
        ClearViewObject();
        isCreateAll = false;
        isRecvShop = false;
        isRecvParce = false;
        base.OnDestroy();
        // Drops the static reference even when the window is destroyed other than through Cleanup,
        // so LoadSelf creates a new instance.
        _instance = null;
    }

    private void RefreshLayout(int key, ref GameServer_Player_Messages.GetShopReply reply)
    {
        RefreshViewLine(key, ref reply);
    }

    /// <summary>
    /// Adds one row per shop entry, looks up its config by ShopID and fills the row with
    /// RefreshViewLineDetail.
    /// </summary>
    private void RefreshViewLine(int key, ref GameServer_Player_Messages.GetShopReply reply)
    {
        for (int i = 0; i < reply.ShopItemLength; ++i)
        {
            GameServer_Player_Messages.ShopItemInfo shopItemInfo = reply.ShopItem(i).Value;
            int shopID = (int)shopItemInfo.ShopID;
            ShopConfig cfgShop = TableManager.ShopTable.upDic[(int)shopItemInfo.ShopID];
            int itemID = cfgShop.ItemID;
            // OnPurchaseItemReply builds the same key to find the row. For example, ShopID 12 with
            // ItemID 3005 gives "12|3005". A repeated ShopID in one reply repeats the key, and
            // lineDic.Add throws.
            string id = shopID.ToString() + "|" + itemID.ToString();
            GameObject lineGo = this.ViewObject_AddViewLine(key, id);            
            this.RefreshViewLineDetail(lineGo, ref shopItemInfo, cfgShop);
        }
    }

    /// <summary>
    /// Fills one item row: the icon, the name and description from the item table, the server price
    /// and remaining amount, the VIP badge, and a buy button whose sprite and click depend on the
    /// player's diamonds.
    /// </summary>
    void RefreshViewLineDetail(GameObject lineGo, ref GameServer_Player_Messages.ShopItemInfo shopItemInfo, ShopConfig cfgShop)
    {
        GameObject gridGo = this.FindChild("item_grid", lineGo);
        GameServer_Player_Messages.ShopItemInfo _shopItemInfo = shopItemInfo;
        UI_Item.LoadClick(cfgShop.ItemID, cfgShop.Bundle, gridGo, false);

        ItemConfig cfgItem = TableManager.ItemTable.MyItemForId(TableManager.ShopTable.upDic[(int)shopItemInfo.ShopID].ItemID);
        UILabel nameLab = this.FindChildComponent<UILabel>("name_lab", lineGo);
        nameLab.text = TableManager.LangTable.ColorLang(cfgItem.Name, LangTable.TextGold);

        UILabel descLab = this.FindChildComponent<UILabel>("desc_lab", lineGo);
        descLab.text = TableManager.LangTable.ColorLang(cfgItem.Explain1, LangTable.TextBai);

        UILabel priceHeadLab = this.FindChildComponent<UILabel>("price_head_lab", lineGo);
        priceHeadLab.text = TableManager.LangTable.ColorLang(927, LangTable.TextBai);

        UILabel priceLab = this.FindChildComponent<UILabel>("price_lab", lineGo);
        priceLab.text = shopItemInfo.Price.ToString();

        UILabel numberLab = this.FindChildComponent<UILabel>("consume_number_lab", lineGo);
        numberLab.text = TableManager.LangTable.ColorLang(928, LangTable.TextBai) + ":" + shopItemInfo.ItemAmount;

        UILabel vipLabel = this.FindChildComponent<UILabel>("vip_level", lineGo);
        vipLabel.text = cfgShop.Vip.ToString();
        // The VIP badge's parent is hidden when the row needs no VIP level, that is when Vip is 0.
        vipLabel.gameObject.transform.parent.gameObject.SetActive(cfgShop.Vip>0);

        GameObject buyBtnGo = this.FindChild("btn", lineGo);
        if (buyBtnGo != null)
        {
            // These values are copied into locals because the click lambda cannot capture the ref
            // parameter shopItemInfo.
            ulong price = (ulong)shopItemInfo.Price;
            uint ShopID = shopItemInfo.ShopID;
            UISprite bg = this.FindChildComponent<UISprite>("bg", buyBtnGo);
            bg.spriteName = "anniu_1";
            // Greyed out when any single condition fails. For example, 50 diamonds against a price
            // of 80 gives anniu_2, and so does 100 diamonds against 80 when the amount is 0.
            if (PropStatic.userInfo.Diamond < price || shopItemInfo.ItemAmount <= 0 || PropStatic.userInfo.VIP< cfgShop.Vip)
            {
                bg.spriteName = "anniu_2";
            }
            UIWindow.AddMouseClickEvent(buyBtnGo, (object o, System.EventArgs e) =>//MessageBox
            {
                // Diamonds are read again at click time, so a balance that changed after the row
                // was built counts. Stock and VIP level only change the sprite and do not stop the
                // request. When the player is short, a two-button message opens the charge window
                // on confirm; both callbacks return true.
                if (PropStatic.userInfo.Diamond < price)
                {              
                    string text = TableManager.LangTable.GetLang(744);
                    string replytext = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                    string canceltext = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                    UIMessage.ShowTwo(0, text, replytext, canceltext, (btText) =>
                    {
                        UI_Charge.LoadSelf().ShowWindow();
                        return true;
                    }, (bnText) =>
                    {
                        return true;
                    });
                }
                else
                {                 
                    AG_TcpManager.Singleton.SendPurchaseItem(1, ShopID);
                }         
            });
        }

         UILabel buyBtnLab = this.FindChildComponent<UILabel>("btnlable", buyBtnGo);
         buyBtnLab.text = TableManager.LangTable.ColorLang(926, LangTable.BtnHei);
    }

    private void RefreshViewLineDetail(GameObject lineGo, ref GameServer_Player_Messages.ShopParcelInfo shopParcelInfo)
    {
        GameObject gridGo = this.FindChild("item_grid", lineGo);
        // The copy is needed because the click lambda cannot capture the ref parameter; each
        // button sends its own row's ParcelID.
        GameServer_Player_Messages.ShopParcelInfo _shopParcelInfo = shopParcelInfo;
        LoadSaleListItem(ref shopParcelInfo, lineGo, gridGo);

        GameObject buyBtnGo = this.FindChild("btn", lineGo);
        if (buyBtnGo != null)
        {
            UIWindow.AddMouseClickEvent(buyBtnGo, (object o, System.EventArgs e) =>
            {
                Debug.Log("Parcel click");
                AG_TcpManager.Singleton.SendPurchaseParcel(_shopParcelInfo.ParcelID);
            });
        }
        UILabel buyBtnLab = this.FindChildComponent<UILabel>("btnlable", buyBtnGo);
        buyBtnLab.text = TableManager.LangTable.ColorLang(900, LangTable.BtnHei);
    }

    /// <summary>
    /// Fills a parcel row from the sale-list config for its ParcelID and from the server's amount
    /// and valid time. It runs when the row is built and again after a purchase, once the grid's
    /// icons have been destroyed.
    /// </summary>
    private void LoadSaleListItem(ref GameServer_Player_Messages.ShopParcelInfo shopParcelInfo, GameObject lineGo, GameObject gridGo)
    {
        GameServer_Player_Messages.ShopParcelInfo _shopParcelInfo = shopParcelInfo;
        SaleListTableconfig cfgSaleList = TableManager.SaleListTable.upDic[(int)shopParcelInfo.ParcelID];
        // Each of the eight slots is shown only when its ID is positive, so a slot with an ID of 0
        // or less is left out. Icons go into gridGo in slot order.
        if (cfgSaleList.Item1ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item1ID, cfgSaleList.Item1Num, gridGo, false);
        }
        if (cfgSaleList.Item2ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item2ID, cfgSaleList.Item2Num, gridGo, false);
        }
        if (cfgSaleList.Item3ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item3ID, cfgSaleList.Item3Num, gridGo, false);
        }
        if (cfgSaleList.Item4ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item4ID, cfgSaleList.Item4Num, gridGo, false);
        }
        if (cfgSaleList.Item5ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item5ID, cfgSaleList.Item5Num, gridGo, false);
        }
        if (cfgSaleList.Item6ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item6ID, cfgSaleList.Item6Num, gridGo, false);
        }
        if (cfgSaleList.Item7ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item7ID, cfgSaleList.Item7Num, gridGo, false);
        }
        if (cfgSaleList.Item8ID > 0)
        {
            UI_Item.LoadClick(cfgSaleList.Item8ID, cfgSaleList.Item8Num, gridGo, false);
        }

        // Lays out the icons added above in the grid.
        gridGo.GetComponent<UIGrid>().Reposition();

        UILabel nameLab = this.FindChildComponent<UILabel>("name_lab", lineGo);
        nameLab.text = TableManager.LangTable.ColorLang(cfgSaleList.SaleName, LangTable.TextBai);

        UILabel priceLab = this.FindChildComponent<UILabel>("price_lab", lineGo);
        // The price comes from the config's PriceCurrent, not from the server, unlike item rows;
        // for example, 300 shows as "X300".
        priceLab.text = "X" + cfgSaleList.PriceCurrent;

        UILabel numberLab = this.FindChildComponent<UILabel>("buy_num_lab", lineGo);
        numberLab.text = TableManager.LangTable.ColorLang(928, LangTable.TextBai) + ":" + (shopParcelInfo.ParcelAmount);

        UILabel countdownHead = this.FindChildComponent<UILabel>("countdown_head", lineGo);
        countdownHead.text = TableManager.LangTable.GetLang(596, new object[] { " " });

        UILabel countdownValue = this.FindChildComponent<UILabel>("countdown_value", lineGo);
        // The countdown starts from the server's ValidTime for this parcel.
        this.AddDownCountLab(countdownValue, shopParcelInfo.ValidTime, null);

        UILabel vipNeed = this.FindChildComponent<UILabel>("vip_need", lineGo);
        // The VIP limit is only shown as text; the sprite check below does not compare it.
        vipNeed.text = TableManager.LangTable.ColorLang(936, LangTable.TextBai, cfgSaleList.VIPLimit);

        UISprite bg = this.FindChildComponent<UISprite>("bg", lineGo);
        bg.spriteName = "anniu_1";
        // The sprite is greyed when diamonds are below PriceCurrent or when no parcels remain.
        // Here "bg" is searched under the whole row.
        if (PropStatic.userInfo.Diamond < (ulong)cfgSaleList.PriceCurrent || shopParcelInfo.ParcelAmount <= 0)
        {
            bg.spriteName = "anniu_2";
        }
    }

    private void RefreshLayout(int key, ref GameServer_Player_Messages.GetShopParcelReply reply)
    {
        RefreshViewLine(key, ref reply);
    }

    /// <summary>
    /// Parcel rows are keyed by ParcelID as a string, for example 7 gives "7";
    /// OnPurchaseParcelReply looks the row up the same way.
    /// </summary>
    private void RefreshViewLine(int key, ref GameServer_Player_Messages.GetShopParcelReply reply)
    {
        for (int i = 0; i < reply.ParcelLength; ++i)
        {
            GameServer_Player_Messages.ShopParcelInfo shopParcelInfo = reply.Parcel(i).Value;
            string id = ((int)shopParcelInfo.ParcelID).ToString();
            GameObject lineGo = this.ViewObject_AddViewLine(key, id);
            this.RefreshViewLineDetail(lineGo, ref shopParcelInfo);
        }
    }

    /// <summary>
    /// Clones a tab button into the tab grid and asks the grid to lay its buttons out again. The
    /// item tab starts selected with BtnHei text and any other tab starts unselected with white
    /// text. Every toggle reports changes to OnSelect.
    /// </summary>
    private void ViewObject_AddTopTabBtn(int key)
    {
        //创建标签按钮
        GameObject btnGo = null;
        btnGo = InstantiateSeed(this.topTabBtnSeed, this.topTabBtnNode);
        UIGrid grid = this.topTabBtnNode.GetComponent<UIGrid>();
        grid.repositionNow = true;
        //添加页面对象
        ViewObject viewObj = null;
        viewObj = this.AddViewObject(key);
        viewObj.topTabBtn = btnGo;
        viewObj.togTabToggle = btnGo.GetComponent<UIToggle>();
        UILabel togbtnlab = this.FindChildComponent<UILabel>("t1_lable", viewObj.togTabToggle.gameObject);
        if (key == ITEM_SHOP_VIEW_ID)
        {
           viewObj.togTabToggle.Set(true, true);
            togbtnlab.text = TableManager.LangTable.ColorLang(929, LangTable.BtnHei);
        }
        else
        {
             viewObj.togTabToggle.Set(false, true);
            togbtnlab.text = TableManager.LangTable.ColorLang(930, LangTable.TextBai); 
        }
        EventDelegate.Add(viewObj.togTabToggle.onChange, this.OnSelect);
    }

    /// <summary>
    /// Clones the tab's view, shifts it 10 units left and clones the tab's grid template under
    /// grid_node as lineNode, which is where rows are added. Only the item view gets the bounds
    /// offset. It needs the gridSeed set in OnInit.
    /// </summary>
    private void ViewObject_AddView(int key)
    {
        //创建视图
        GameObject viewGo = null;
        viewGo = InstantiateSeed(this.viewSeed, this.viewNode);
        viewGo.transform.localPosition = new Vector3(viewGo.transform.localPosition.x - 10f, viewGo.transform.localPosition.y, viewGo.transform.localPosition.z);
        //添加页面对象
        ViewObject viewObj = this.AddViewObject(key);
        viewObj.scrollView = viewGo;
        Transform gridNode = this.FindChild("grid_node", viewGo).transform;
       UIScrollView scrollview = FindChildComponent<UIScrollView>("scrollview", viewGo);
        if (key == ITEM_SHOP_VIEW_ID)
        {
            scrollview.boundsOffset = -45f;
        }
        GameObject lineNode = null;
        lineNode = InstantiateSeed(viewObj.gridSeed, gridNode);
        viewObj.lineNode = lineNode.transform;
    }

    /// <summary>
    /// Keys other than the two view IDs get a null line template.
    /// </summary>
    private void ViewObject_SetViewLineSeed(int key)
    {
        GameObject lineSeed = null;
        if (key == ITEM_SHOP_VIEW_ID) {
            lineSeed = this.line1Seed;
        }
        else if (key == PARCEL_SHOP_VIEW_ID) {
            lineSeed = this.line2Seed;
        }
        ViewObject viewObj = null;
        viewObj = this.AddViewObject(key);
        viewObj.lineSeed = lineSeed;
    }

    private void ViewObject_SetGridSeed(int key)
    {
        GameObject gridSeed = null;
        if (key == ITEM_SHOP_VIEW_ID) {
            gridSeed = this.grid1Seed;
        }
        else if (key == PARCEL_SHOP_VIEW_ID) {
            gridSeed = this.grid2Seed;
        }
        ViewObject viewObj = null;
        viewObj = this.AddViewObject(key);
        viewObj.gridSeed = gridSeed;
    }

    /// <summary>
    /// ViewObject_AddView must have run for this key, or lineNode is null. Add throws when the id
    /// is already present. After each row, the grid is laid out again and the scroll view is reset
    /// so the list shows from its start. The scroll view is found two parents above the grid, so
    /// the prefab must keep that nesting.
    /// </summary>
    private GameObject ViewObject_AddViewLine(int key, string id)
    { 
        ViewObject viewObj = this.GetViewObject(key);
        GameObject lineGo = null;
        lineGo = InstantiateSeed(viewObj.lineSeed, viewObj.lineNode);
        viewObj.lineDic.Add(id, lineGo);
        UIGrid grid = viewObj.lineNode.GetComponent<UIGrid>();
        grid.Reposition();
        UIScrollView scrollView = grid.transform.parent.parent.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
        scrollView.RestrictWithinBounds(true);
        return lineGo;
    }

    /// <summary>
    /// Finds or creates the ViewObject for a key. The OnInit template setters and the tab and view
    /// builders all fill this one object.
    /// </summary>
    private ViewObject AddViewObject(int key)
    {
        ViewObject viewObj = null;
        if (!viewObjectDic.TryGetValue(key, out viewObj))
        {
            viewObj = new ViewObject();
            viewObjectDic[key] = viewObj;
        }
        return viewObj;
    }

    /// <summary>
    /// Returns null when the key has no entry.
    /// </summary>
    private ViewObject GetViewObject(int key)
    {
        ViewObject viewObj = null;
        viewObjectDic.TryGetValue(key, out viewObj);
        return viewObj;
    }

    /// <summary>
    /// Runs on every toggle change but acts only for the toggle being switched on. For example,
    /// clicking the parcel tab switches the item toggle off, which is ignored, and then the parcel
    /// toggle on, which shows the parcel view and hides the item view. Entries without a scroll
    /// view are skipped.
    /// </summary>
    private void OnSelect()
    {
        if (UIToggle.current.value)
        {
            foreach (ViewObject viewObj in viewObjectDic.Values)
            {
                if (viewObj.togTabToggle != UIToggle.current)
                {
                    if (viewObj.scrollView != null)
                    {
                        viewObj.scrollView.SetActive(false);
                    }

                }
                else
                {
                    if (viewObj.scrollView != null)
                    {
                        viewObj.scrollView.SetActive(true);
                    }
                }
            }
        }
    }

    private void OnGetShopReplyReply(System.Object eventObj)
    {
        GameServer_Player_Messages.GetShopReply reply = (GameServer_Player_Messages.GetShopReply)eventObj;
        if (reply.RetCode == (uint)ErrorCode.Success)
        {
            // Replies for other shop types are ignored, so they never add a tab or count as a
            // reply; so is the re-fetch after a purchase, once the tab is built.
            if (reply.ShopType != 1 || isRecvShop)
                return;
            replyCount+=1;
            // The diamond count comes from the first score entry of the reply.
            GameServer_Player_Messages.ScoreInfo scoreInfo=reply.Score(0).Value;
            RefreshDiamondCount(scoreInfo.Score);
            ViewObject_AddTopTabBtn(ITEM_SHOP_VIEW_ID);
            ViewObject_AddView(ITEM_SHOP_VIEW_ID);
            RefreshLayout(ITEM_SHOP_VIEW_ID, ref reply);
            // Only this reply shows the window, so the shop stays hidden until the item list
            // arrives, even when the parcel list came first.
            ShowWindow();          
            shopReply = reply;
            isRecvShop = true;
        }
        else
        {
            Debug.LogError("GetShopReply Error: " + reply.RetCode);
        }
    }

	private void CreateShop(ref GameServer_Player_Messages.GetShopReply reply)
	{
        GameServer_Player_Messages.ScoreInfo scoreInfo = reply.Score(0).Value;
        RefreshDiamondCount(scoreInfo.Score);
        ViewObject_AddTopTabBtn (ITEM_SHOP_VIEW_ID);
        ViewObject_AddView(ITEM_SHOP_VIEW_ID);
        RefreshLayout(ITEM_SHOP_VIEW_ID, ref reply);
    }

    private void CreateParcel(ref GameServer_Player_Messages.GetShopParcelReply reply)
    {
        ViewObject_AddTopTabBtn(PARCEL_SHOP_VIEW_ID);
        ViewObject_AddView(PARCEL_SHOP_VIEW_ID);
        RefreshLayout(PARCEL_SHOP_VIEW_ID, ref reply);
    }

	private void CreateAll()
	{
		if (!isCreateAll && isRecvShop && isRecvParce)
		{
			CreateShop (ref shopReply);
			CreateParcel (ref parcelReply);
			ShowWindow();
			GetViewObject (ITEM_SHOP_VIEW_ID).scrollView.GetComponentInChildren<UIScrollView> ().ResetPosition ();
			GetViewObject (PARCEL_SHOP_VIEW_ID).scrollView.GetComponentInChildren<UIScrollView> ().ResetPosition ();
			isCreateAll = true;
		}
	}

    private void OnGetShopParcelReply(System.Object eventObj)
    {
        // Builds the parcel tab and its rows but does not show the window.
        GameServer_Player_Messages.GetShopParcelReply reply = (GameServer_Player_Messages.GetShopParcelReply)eventObj;
        if (reply.RetCode == (uint)ErrorCode.Success)
        {      
            replyCount+=1;
            Debug.Log("replyCount " + replyCount);
            ViewObject_AddTopTabBtn(PARCEL_SHOP_VIEW_ID);
            ViewObject_AddView(PARCEL_SHOP_VIEW_ID);
            RefreshLayout(PARCEL_SHOP_VIEW_ID, ref reply);
            // The parcel view starts hidden because the item tab is the one selected at start.
            GetViewObject(PARCEL_SHOP_VIEW_ID).scrollView.SetActive(false);
            parcelReply = reply;
            isRecvParce = true;
        }
        else
        {
            Debug.Log("GetShopParcelReply Error: " + reply.RetCode);
        }
    }

    private void OnPurchaseItemReply(System.Object eventObj)
    {
        // Only successful purchases for shop type 1 change anything; the other replies are ignored
        // without a message.
        GameServer_Player_Messages.PurchaseItemReply reply = (GameServer_Player_Messages.PurchaseItemReply)eventObj;
        if (reply.RetCode == (uint)ErrorCode.Success)
        {
            if (reply.ShopType == 1)
            {
                ViewObject viewObj = this.GetViewObject(ITEM_SHOP_VIEW_ID);
                GameServer_Player_Messages.ShopItemInfo shopItemInfo = reply.ShopItem.Value;
                int shopID = (int)shopItemInfo.ShopID;
                ShopConfig cfgShop = TableManager.ShopTable.upDic[(int)shopItemInfo.ShopID];
                int itemID = cfgShop.ItemID;
                string id = shopID.ToString() + "|" + itemID.ToString();
                // Uses the key format of RefreshViewLine; the indexer throws when no row was built
                // for that key.
                GameObject lineGo = viewObj.lineDic[id];

                UILabel numberLab = this.FindChildComponent<UILabel>("consume_number_lab", lineGo);
                numberLab.text = TableManager.LangTable.ColorLang(928, LangTable.TextBai) + ":" + shopItemInfo.ItemAmount;

                UISprite bg = this.FindChildComponent<UISprite>("bg", lineGo);
                bg.spriteName = "anniu_1";
                // The sprite is checked again with the new amount. Unlike the build step, VIP
                // level is not checked here.
                if (PropStatic.userInfo.Diamond < shopItemInfo.Price || shopItemInfo.ItemAmount <= 0)
                {
                    bg.spriteName = "anniu_2";
                }

                for (int i = 0; i < reply.ItemLength; ++i)
                {
                    GameServer_Player_Messages.ItemInfo itemInfo = reply.Item(i).Value;
                    Debug.Log("[Debug] " + i + " item=" + itemInfo.ItemID + " amount=" + itemInfo.ItemAmount);
                    // The diamond label takes the amount of the entry at index 1, and the other
                    // entries are only logged. A reply with fewer than two entries leaves the
                    // label as it was.
                    if (i == 1)
                    {
                        RefreshDiamondCount(itemInfo.ItemAmount);
                    }
                }
            }
        }
    }

    private void OnPurchaseParcelReply(System.Object eventObj)
    {
        GameServer_Player_Messages.PurchaseParcelReply reply = (GameServer_Player_Messages.PurchaseParcelReply)eventObj;
        if (reply.RetCode == (uint)ErrorCode.Success)
        {
            for (int i = 0; i < reply.ItemLength; ++i)
            {
                GameServer_Player_Messages.ItemInfo itemInfo = reply.Item(i).Value;
            }
            Debug.Log("PurchaseParcelReply left dim =" + reply.Diamond);
            // The remaining diamonds come straight from the reply here, not from its item list.
            RefreshDiamondCount(reply.Diamond);
            ViewObject viewObj = this.GetViewObject(PARCEL_SHOP_VIEW_ID);
            GameServer_Player_Messages.ShopParcelInfo shopParcelInfo = reply.Parcel.Value;
            GameObject lineGo = viewObj.lineDic[((int)shopParcelInfo.ParcelID).ToString()];
            GameObject gridGo = this.FindChild("item_grid", lineGo);
            // The old icons are destroyed first so that LoadSaleListItem does not add the parcel's
            // items to the grid a second time; it also rewrites the row's labels and sprite.
            NGUITools.DestroyChildren(gridGo.transform);
            LoadSaleListItem(ref shopParcelInfo, lineGo, gridGo);
        }
        else
        {
            Debug.Log("PurchaseParcelReply Error: " + reply.RetCode);
        }
    }

    private void RefreshDiamondCount(ulong count)
    {
        topDimCountLab.text = count.ToString();
    }

    /// <summary>
    /// Does nothing for a key with no entry. Otherwise it destroys the tab button, the rows, the
    /// line node and the view, and clears their references. The ViewObject itself stays in the
    /// dictionary.
    /// </summary>
    private void ClearViewObject(int key)
    {
        ViewObject viewObj = null;
        viewObj = this.GetViewObject(key);
        if (viewObj != null && viewObj.topTabBtn != null)
        {
            	GameObject.Destroy(viewObj.topTabBtn);
            viewObj.topTabBtn = null;
        }
        if (viewObj != null)
        {
            ClearLines(viewObj);
            if (viewObj.lineNode != null)
            {
                GameObject.Destroy(viewObj.lineNode.gameObject);
                viewObj.lineNode = null;
            }
            if (viewObj.scrollView != null)
            {
                GameObject.Destroy(viewObj.scrollView);
                viewObj.scrollView = null;
            }
        }
    }

    /// <summary>
    /// Destroys each row and empties lineDic so the same keys can be added again later.
    /// </summary>
    private void ClearLines(ViewObject viewObj)
    {
        if (viewObj != null && viewObj.lineDic != null && viewObj.lineDic.Count > 0)
        {
            foreach (KeyValuePair<string, GameObject> kvp in viewObj.lineDic)
            {
                GameObject.Destroy(kvp.Value);
            }
            viewObj.lineDic.Clear();
        }
    }

    private void ClearViewObject()
    {
        // Drops every ViewObject; OnDestroy calls this only after both per-key clears.
        viewObjectDic.Clear();
    }
}
