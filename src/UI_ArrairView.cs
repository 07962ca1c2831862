/*
 * Runs the affair screen, which shows the player's stats, the current affair and its two reward
 * choices. When no attempts are left, it shows a cooldown countdown and offers item 12 to buy more
 * attempts. OnInit binds the widgets and calls RequestArraitData to ask the server for affair
 * data. RefreshUI then rebuilds every label from whatever PropStatic holds at that moment. During
 * cooldown, OnUpdate calls RefreshUI on each frame, and it requests fresh data once when the
 * countdown string comes back empty. Buttons send the chosen option, open recharge, player info or
 * the item-use dialog, and close the window through the static Cleanup.
 */
using UnityEngine;

public class UI_ArrairView : UIWindow
{
    /// <summary>
    /// Snapshot taken from PropStatic in RefreshUI. It stays null until the first RefreshUI call,
    /// which keeps OnUpdate idle until then.
    /// </summary>
    private TakeAffairData affairData;
    /// <summary>
    /// Singleton handle: LoadSelf sets it, and Cleanup and OnDestroy clear it.
    /// </summary>
    private static UI_ArrairView _instance;
    private UILabel naviLab;
    private ShowNetImage UserIcon;
    private GameObject EffectPlayer;

    private UILabel ruleLab;
    private UILabel ShiLiLabel;
    private UILabel GuanZhiLabel;
    private UILabel CoinVal;
    private UILabel BingVal;
    private UILabel LiangVal;
    private UILabel GoldVal;

    private UISlider expSlider;
    private UILabel expLabel;

    private ShowNetImage arrairPic;
    private UILabel arrairDesLabel;
    private UILabel arrairNumLab;
    private UILabel CoolingLabel;

    private GameObject ChooseObj;
    private UIButton chooseItemBtn;
    private UILabel cItemDesc;
    private UILabel getItemDesc;
    private UIButton chooseExpBtn;
    private UILabel cExpDesc;
    private UILabel gExpDesc;

    private GameObject PropObj;
    private GameObject propKuangObj;
    private UI_Item propItemUI;
    private UILabel propName;
    private UILabel propDesc;
    private UIButton PropButton;
    private UILabel propBtnTitle;

    /// <summary>
    /// Set once OnUpdate has sent a data request after the cooldown ran out, so the request is not
    /// repeated on later frames.
    /// </summary>
    private bool timeOP = false;
    
    public UI_ArrairView()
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
        // The event-hint request goes out on every Cleanup call, even when no window instance
        // existed.
        AG_TcpManager.Singleton.SendGetEventHint();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;

    }
    public static UI_ArrairView GetInstance()
    {
        return _instance;
    }
    public static UI_ArrairView LoadSelf()
    {
        if (_instance == null)
        {
            // Only the first call loads the prefab; later calls return the cached instance until
            // Cleanup or OnDestroy clears it.
            _instance = UIManager.Singleton.LoadUI<UI_ArrairView>("Prefabs/UI/LaoFang/UI_ArrairView.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        naviLab = FindChildComponent<UILabel>("naviLab");

        UserIcon = FindChildComponent<ShowNetImage>("UserIcon");
        EffectPlayer = FindChild("EffectPlayer");
        // The level-up effect starts hidden; RefreshUI turns it on when experience allows a level
        // up.
        EffectPlayer.SetActive(false);
        ShiLiLabel = FindChildComponent<UILabel>("ShiLiLabel");
        GuanZhiLabel = FindChildComponent<UILabel>("GuanZhiLabel");

        CoinVal = FindChildComponent<UILabel>("CoinVal");
        BingVal = FindChildComponent<UILabel>("BingVal");
        LiangVal = FindChildComponent<UILabel>("LiangVal");
        GoldVal = FindChildComponent<UILabel>("GoldVal");

        expSlider = FindChildComponent<UISlider>("expSlider");
        expLabel = FindChildComponent<UILabel>("expLabel");

        #region Arrair
        arrairPic = FindChildComponent<ShowNetImage>("arrairPic");
        CoolingLabel = FindChildComponent<UILabel>("CoolingLabel");
        arrairDesLabel = FindChildComponent<UILabel>("arrairDesLabel");
        arrairNumLab = FindChildComponent<UILabel>("arrairNumLab");
        ChooseObj = FindChild("ChooseObj");
        cItemDesc = FindChildComponent<UILabel>("cItemDesc");
        getItemDesc = FindChildComponent<UILabel>("getItemDesc");
        cExpDesc = FindChildComponent<UILabel>("cExpDesc");
        gExpDesc = FindChildComponent<UILabel>("gExpDesc");
        PropObj = FindChild("PropObj");
        propKuangObj = FindChild("propKuangObj");
        // The item widget comes from UI_Item.LoadSelf rather than a child lookup. It must exist
        // before RequestArraitData runs at the end of OnInit, because that method initialises it.
        propItemUI = UI_Item.LoadSelf();
        propName = FindChildComponent<UILabel>("propName");
        propDesc = FindChildComponent<UILabel>("propDesc");
        propBtnTitle = FindChildComponent<UILabel>("propBtnTitle");
        #endregion


        RequestArraitData();
    }
    public void RequestArraitData()
    {
        // This only sends the request; the labels are filled later by RefreshUI.
        AG_TcpManager.Singleton.SendGetAffair();

        //道具信息
        propItemUI.InitItem(12, 0, propKuangObj);
    }

    public void RefreshUI()
    {
        // The window is shown first, then the affair data stored in PropStatic at this moment is
        // read.
        ShowWindow();
        affairData = PropStatic.propCollection.affairData;
        naviLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_HandleAffair);

        ShiLiLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_ShiLiLabel) + ": " + PropStatic.userInfo.GetShiLi();
        // The row for the current level gives the experience needed (Exp) and the PoliticalExp
        // offered by the experience option further down.
        PlayerExpConfig tmpPlayerExp = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        string playerlvName = TableManager.LangTable.GetLang(tmpPlayerExp.PlayerLvDes);
        GuanZhiLabel.text = TableManager.LangTable.GetLang(LangKey.UIMain_GuanZhiLabel) + ": " + playerlvName;
        CoinVal.text = PropStatic.userInfo.GetMoney();
        BingVal.text = PropStatic.userInfo.GetSoldier();
        LiangVal.text = PropStatic.userInfo.GetFood();
        GoldVal.text = PropStatic.userInfo.GetDiamond();
        UserIcon.StartCorTexture(PropStatic.userInfo.Avatar);

        // The fill ratio is current experience over required experience; for example, 300 of 1200
        // gives 0.25 and the label 300/1200.
        expSlider.value = PropStatic.userInfo.Exp / (float)tmpPlayerExp.Exp;
        expLabel.text = PropStatic.userInfo.Exp + "/" + tmpPlayerExp.Exp;

        PlayerExpConfig nextPlayerExp = null;
        
        // TryGetValue leaves nextPlayerExp null when Level + 1 has no entry, which is how the top
        // level is detected.
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1, out nextPlayerExp);
        // The effect shows only when experience has reached the requirement and a next level
        // exists; at the top level it stays hidden however much experience is held.
        if (PropStatic.userInfo.Exp >= (ulong)tmpPlayerExp.Exp && nextPlayerExp != null)
        {
            EffectPlayer.SetActive(true);
        }
        else
        {
            EffectPlayer.SetActive(false);
        }

        // With attempts left, the choice panel is shown; at zero, the cooldown panel and the item
        // offer replace it.
        if (affairData.OperationInfo.TimesAvailable > 0)
        {
            // The mission row is chosen by affair type. Option 1 grants the mission's item with
            // AffairValue added, and option 2 grants this level's PoliticalExp.
            MissionConfig tableData = TableManager.MissionTable.missionDic[(int)affairData.AffairType];
            
            ChooseObj.SetActive(true);
            arrairPic.gameObject.SetActive(true);
            cItemDesc.text = TableManager.LangTable.GetLang(tableData.OptionDes1);
            ItemConfig tmpItemC = TableManager.ItemTable.ItemDic[tableData.ItemId];
            string itemName = string.Format("[ffae40]({0}+{1})", TableManager.LangTable.GetLang(tmpItemC.Name), affairData.AffairValue);
            getItemDesc.text = "[F7ECD4FF]" + TableManager.LangTable.GetLang(LangKey.UIAffair_Get) + itemName;
            cExpDesc.text = TableManager.LangTable.GetLang(tableData.OptionDes2);
            gExpDesc.text = "[F7ECD4FF]" + TableManager.LangTable.GetLang(LangKey.UIAffair_GetExp, tmpPlayerExp.PoliticalExp);
            arrairDesLabel.text = TableManager.LangTable.GetLang(tableData.MissionDes);
            // For example, 3 left of 5 shows as 3/5 after the prefix text.
            string arrTmp = string.Format("{0}/{1}", affairData.OperationInfo.TimesAvailable, affairData.OperationInfo.TimesLimited);
            arrairNumLab.text = TableManager.LangTable.GetLang(LangKey.UIAffair_ShiJian) + arrTmp;
            
            arrairPic.StartCorTexture(tableData.Picture);

            PropObj.SetActive(false);
            CoolingLabel.enabled = false;
        }
        else
        {
            ChooseObj.SetActive(false);
            arrairPic.gameObject.SetActive(false);
            CoolingLabel.enabled = true;
            // Remaining time until AvailableTime, as text.
            string endTime = PropStatic.GetDiffTimeStr(affairData.OperationInfo.AvailableTime);
            // Replace turns literal backslash-n pairs from the language text into real line
            // breaks.
            CoolingLabel.text = TableManager.LangTable.GetLang(LangKey.UIAffair_ZanWuShiJian, endTime).Replace("\\n","\n");
            PropObj.SetActive(true);
            ItemConfig tmpItemC = TableManager.ItemTable.ItemDic[12];
            string itemName = TableManager.LangTable.GetLang(tmpItemC.Name);
            // Shows the name of item 12 together with how many of it the player holds.
            propName.text = TableManager.LangTable.GetLang(LangKey.UIAffair_ZhengWuLingNum, itemName, PropStatic.propItem.MyItemCountForId(12));
            propDesc.text = TableManager.LangTable.GetLang(LangKey.UIAffair_UseZhengWuLing);
            propBtnTitle.text = TableManager.LangTable.GetLang(LangKey.UIAffair_Use);
        }
    }
    public override void OnUpdate()
    {
        if (affairData != null)
        {
            // Only the cooldown state needs work on each frame.
            if (affairData.OperationInfo.TimesAvailable <= 0)
            {
                string endTime = PropStatic.GetDiffTimeStr(affairData.OperationInfo.AvailableTime);
                // An empty string is treated as the cooldown having run out, so data is requested
                // one time, guarded by timeOP.
                if (string.IsNullOrEmpty(endTime))
                {
                    if (!timeOP)
                    {
                        RequestArraitData();
                        timeOP = true;
                    }
                }
                else
                {
                    // While time remains, RefreshUI runs on every frame so the countdown text
                    // stays current.
                    RefreshUI();
                }
            }
        }
    }
    //界面点击事件管理
    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("backBtn", this.OnBackBtn);
        AddChildMouseClickEvent("ChargeBtn", this.OnChargeBtn);
        AddChildMouseClickEvent("chooseItemBtn", this.OnChooseItemBtn);
        AddChildMouseClickEvent("chooseExpBtn", this.OnChooseExpBtn);
        AddChildMouseClickEvent("PropButton", this.OnPropButton);
        AddChildMouseClickEvent("UserIcon", this.OnUserIcon);
    }
    //玩家头像
    public void OnUserIcon(object sender, System.EventArgs e)
    {
        UI_PlayerInfo.LoadSelf().ShowWindow();
        // Player info opens first; this window is then closed by handing Cleanup to the base
        // Invoke with 0.2f instead of calling it directly.
        base.Invoke(Cleanup, 0.2f);
    }
    /// <summary>
    /// 回退按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void OnChargeBtn(object sender, System.EventArgs e)
    {
        UI_Charge.LoadSelf().ShowWindow();
    }
    public void OnChooseItemBtn(object sender, System.EventArgs e)
    {
        // Option 1 matches the item reward (OptionDes1) shown in RefreshUI.
        AG_TcpManager.Singleton.SendTakeAffair(1);
    }
    public void OnChooseExpBtn(object sender, System.EventArgs e)
    {
        // Option 2 matches the experience reward (OptionDes2).
        AG_TcpManager.Singleton.SendTakeAffair(2);
    }
    public void OnPropButton(object sender, System.EventArgs e)
    {
        // A missing entry and a zero amount both show the same not-owned message for 1.5.
        if (PropStatic.propItem.GetItemById(12) != null)
        {
            if (PropStatic.propItem.GetItemById(12).ItemAmount > 0)
            {
                UI_BagItemUse.LoadSelf().ShowWindow();
                // The dialog is capped at TimesLimited; its callback sends the count it receives,
                // narrowed to ushort, as a recovery request.
                UI_BagItemUse.GetInstance().RefreshUI(12, (int)affairData.OperationInfo.TimesLimited, (int count) =>
                {
                    AG_TcpManager.Singleton.SendRecoveryAffair((ushort)count);
                });
            }
            else
            {
                UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f);
            }
        }
        else
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f);
        }
    }
}
