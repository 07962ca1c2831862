/*
 * Drives a welfare window with tabs for daily sign-in, month card, year card, privileges (ShenJi),
 * first charge and per-level VIP rewards. OnInit finds the child widgets, fills static labels,
 * hooks every tab toggle to OnSelect and asks the server for VIP award, time card and player data.
 * OnSelect shows exactly one content panel and calls that tab's refresh method. All of them read
 * shared player state from PropStatic.propCollection: vipDic, the card end times and signinData.
 * The VIP tab loads character assets asynchronously, and its callbacks swap the instances kept in
 * LastLeft, LastRight and LastCenter. The card buttons pay through the platform SDK and write a
 * marker end time that RefreshMonthAndYear understands.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_WelfareView : UIWindow
{
    /// <summary>
    /// Single live window, created lazily by LoadSelf and cleared by Cleanup or OnDestroy.
    /// </summary>
    private static UI_WelfareView _instance;
    /// <summary>
    /// Helper that builds the sign-in panel's contents; it is only used through RefreshSignUI,
    /// which passes it SigninObj.
    /// </summary>
    public SigninView signinView = new SigninView();
    private UISprite naviLab;
    private UILabel titleLab;
    private GameObject SigninObj;
    /// <summary>
    /// Red point on the sign-in tab. OnInit shows it only when signinData.Status is 0.
    /// </summary>
    public GameObject SignRed;
    private GameObject MonthYearObj;
    private GameObject month;
    private GameObject year;
    private GameObject monthBtn;
    private GameObject yearBtn;
    private UILabel monthLab;
    private UILabel yearLab;
    private UILabel hasMonth;
    private UILabel hasYear;
    private GameObject ShenJiObj;
    private GameObject FirstObj;
    private GameObject VipObj;
    private ShowNetImage spineBG;
    private UISprite VipUI1;
    private UISprite VipUI2;
    private UIToggle A_Sign;
    private UIToggle B_MonthCard;
    private UIToggle C_YearCard;
    private UIToggle D_ShenJi;
    private UIToggle FirstCharge;
    private UILabel rewardLab;
    private UILabel chargeLab;
    private GameObject LeftSpine;
    private GameObject RightSpine;
    private GameObject CenterSpine;
    private GameObject rewardBtn;
    private GameObject chargeBtn;
    private GameObject hasCharge;
    private UILabel SignLab;
    private UILabel MonthLab;
    private UILabel YearLab;
    private UILabel ShenJiLab;
    private UIGrid bottomGrid;
    /// <summary>
    /// VIP level shown on the VIP tab, saved by RefreshVip so that OnRewardBtn knows which award to
    /// claim.
    /// </summary>
    private int CurVIP;
    /// <summary>
    /// Config of the selected VIP level. The async load callbacks read this field when they run,
    /// not when their load started.
    /// </summary>
    private VipConfig cfg;
    /// <summary>
    /// Tab toggles Vip01 to Vip16 in that order. OnSelect matches UIToggle.current against them.
    /// </summary>
    private List<UIToggle> vips = new List<UIToggle>();
    /// <summary>
    /// Red point of each VIP tab, keyed by level 2 to 15. vipObj below uses the same keys, so
    /// RefreshVipRed's ContainsKey check here guards the lookups in both.
    /// </summary>
    private Dictionary<int, GameObject> vipRedPoints = new Dictionary<int, GameObject>();
    private Dictionary<int, GameObject> vipObj = new Dictionary<int, GameObject>();
    /// <summary>
    /// Cached original local position of VipUI1, so the +22 lift for high VIP levels starts from
    /// the base position each time instead of adding up.
    /// </summary>
    private Vector3 mVector;
    /// <summary>
    /// Character instances currently shown in the three slots. RefreshVip and the load callbacks
    /// destroy the old instance before replacing it.
    /// </summary>
    private GameObject LastCenter;
    private GameObject LastRight;
    private GameObject LastLeft;

    public UI_WelfareView()
    {
        // The window is placed on the main UI layer.
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        // Destroy tears down the window. Clearing the field lets the next LoadSelf build a new
        // one.
        if (_instance != null)
        {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_WelfareView GetInstance()
    {
        return _instance;
    }

    public static UI_WelfareView LoadSelf()
    {
        // The prefab loads only on first use; later calls return the same window.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_WelfareView>("Prefabs/UI/TaskReward/UI_WelfareView.prefab", false, false);
        }
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the static reference even when the window is destroyed some other way, so
        // GetInstance never returns a destroyed window.
        _instance = null;
    }

    /// <summary>
    /// Syncs each VIP tab with its award state in vipDic: 1 shows the red point, and any other
    /// value hides it. Levels with no tab are skipped.
    /// </summary>
    public void RefreshVipRed()
    {
        foreach (KeyValuePair<int, int> keyValuePair in PropStatic.propCollection.vipDic)
        {
            if (vipRedPoints.ContainsKey(keyValuePair.Key))
            {
                if (keyValuePair.Value == 1)
                {
                    vipRedPoints[keyValuePair.Key].SetActive(true);
                }
                else
                {
                    vipRedPoints[keyValuePair.Key].SetActive(false);
                }
                // A value of 2 puts a "Z" in front of the tab object's name just before
                // bottomGrid.Reposition lays the tabs out again.
                if (keyValuePair.Value == 2)
                {
                    vipObj[keyValuePair.Key].name = "Z" + vipObj[keyValuePair.Key].name;
                }
            }
        }
        bottomGrid.Reposition();
    }

    public override void OnInit()
    {
        // The four tab captions get localized text in gold.
        bottomGrid = FindChildComponent<UIGrid>("bottomGrid");
        SignLab = FindChildComponent<UILabel>("SignLab");
        MonthLab = FindChildComponent<UILabel>("MonthLab");
        YearLab = FindChildComponent<UILabel>("YearLab");
        ShenJiLab = FindChildComponent<UILabel>("ShenJiLab");
        SignLab.text = TableManager.LangTable.ColorLang(460, LangTable.TextGold);
        MonthLab.text = TableManager.LangTable.ColorLang(9807, LangTable.TextGold);
        YearLab.text = TableManager.LangTable.ColorLang(9808, LangTable.TextGold);
        ShenJiLab.text = TableManager.LangTable.ColorLang(2120, LangTable.TextGold);
        naviLab = FindChildComponent<UISprite>("naviLab");
        titleLab = FindChildComponent<UILabel>("titleLab");
        MonthYearObj = FindChild("MonthYearObj");
        month = FindChild("month", MonthYearObj);
        year = FindChild("year", MonthYearObj);
        monthBtn = FindChild("monthBtn", MonthYearObj);
        yearBtn = FindChild("yearBtn", MonthYearObj);
        hasMonth = FindChildComponent<UILabel>("hasMonth", MonthYearObj);
        hasYear = FindChildComponent<UILabel>("hasYear", MonthYearObj);
        monthLab = FindChildComponent<UILabel>("monthLab", MonthYearObj);
        yearLab = FindChildComponent<UILabel>("yearLab", MonthYearObj);
        monthLab.text = TableManager.LangTable.ColorLang(975, LangTable.BtnHei);
        yearLab.text = TableManager.LangTable.ColorLang(976, LangTable.BtnHei);
        ShenJiObj = FindChild("ShenJiObj");
        FirstObj = FindChild("FirstObj");
        VipObj = FindChild("VipObj");
        // Builds the names Vip02 to Vip15 with a zero pad below 10 (for example "Vip07" and
        // "Vip12") and records each tab and its child red point. Vip01 and Vip16 get no red point
        // entry.
        for (int i = 2; i <= 15; i++)
        {
            string str = string.Empty;
            if (i >= 10)
            {
                str = "Vip" + i;
            }
            else
            {
                str = "Vip0" + i;
            }
            GameObject vipItem = FindChild(str);
            vipRedPoints.Add(i, FindChild("redPoint", vipItem));
            vipObj.Add(i, vipItem);
        }
        rewardLab = FindChildComponent<UILabel>("rewardLab", VipObj);
        rewardLab.text = TableManager.LangTable.ColorLang(624, LangTable.BtnHei);
        chargeLab = FindChildComponent<UILabel>("chargeLab", VipObj);
        chargeLab.text = TableManager.LangTable.ColorLang(36007, LangTable.BtnHei);
        spineBG = FindChildComponent<ShowNetImage>("spineBG", VipObj);
        VipUI1 = FindChildComponent<UISprite>("VipUI1", VipObj);
        VipUI2 = FindChildComponent<UISprite>("VipUI2", VipObj);
        LeftSpine = FindChild("LeftSpine", VipObj);
        RightSpine = FindChild("RightSpine", VipObj);
        CenterSpine = FindChild("CenterSpine", VipObj);
        rewardBtn = FindChild("rewardBtn", VipObj);
        chargeBtn = FindChild("chargeBtn", VipObj);
        hasCharge = FindChild("hasCharge", VipObj);
        SigninObj = FindChild("SigninObj");
        SignRed = FindChild("redPoint");
        SignRed.SetActive(false);
        A_Sign = FindChildComponent<UIToggle>("A_Sign");
        B_MonthCard = FindChildComponent<UIToggle>("B_MonthCard");
        C_YearCard = FindChildComponent<UIToggle>("C_YearCard");
        D_ShenJi = FindChildComponent<UIToggle>("D_ShenJi");
        FirstCharge = FindChildComponent<UIToggle>("FirstCharge");
        EventDelegate.Add(A_Sign.onChange, new EventDelegate.Callback(OnSelect));
        EventDelegate.Add(B_MonthCard.onChange, new EventDelegate.Callback(OnSelect));
        EventDelegate.Add(C_YearCard.onChange, new EventDelegate.Callback(OnSelect));
        EventDelegate.Add(D_ShenJi.onChange, new EventDelegate.Callback(OnSelect));
        EventDelegate.Add(FirstCharge.onChange, new EventDelegate.Callback(OnSelect));
        // Registers all sixteen VIP toggles, Vip01 to Vip16, with the same zero padding as above,
        // so any of them routes to OnSelect.
        for (int i = 1; i <= 16; i++)
        {
            UIToggle uiToggle = FindChildComponent<UIToggle>("Vip" + ((i <= 9) ? "0" + i : i.ToString()));
            vips.Add(uiToggle);
            EventDelegate.Add(uiToggle.onChange, new EventDelegate.Callback(OnSelect));
        }
        // This needs vipRedPoints from the loop above, so it must run after it.
        RefreshVipRed();
        // Sends the three info requests. The sign-in red point below uses whatever signinData
        // already holds at this moment.
        AG_TcpManager.Singleton.SendVIPAwardGetInfo();
        AG_TcpManager.Singleton.SendTimeCardGetInfo();
        AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
        SigninData signinData = PropStatic.propCollection.signinData;
        if (signinData.Status == 0)
        {
            SignRed.SetActive(true);
            return;
        }
        SignRed.SetActive(false);
    }

    /// <summary>
    /// Shows the month part of the shared month/year panel and sets the tab icon. Both OnSelect and
    /// external callers use it.
    /// </summary>
    public void OnMonthCard()
    {
        naviLab.spriteName = "yueka";
        naviLab.MakePixelPerfect();
        A_Sign.startsActive = false;
        B_MonthCard.startsActive = true;
        SigninObj.SetActive(false);
        MonthYearObj.SetActive(true);
        month.SetActive(true);
        year.SetActive(false);
        // Updates the buy button and days text for both cards, even though only the month part is
        // visible.
        RefreshMonthAndYear();
        ShenJiObj.SetActive(false);
        FirstObj.SetActive(false);
        VipObj.SetActive(false);
    }

    /// <summary>
    /// The year card version of OnMonthCard: the same panel, with only year visible.
    /// </summary>
    public void OnYearCard()
    {
        naviLab.spriteName = "nianka";
        naviLab.MakePixelPerfect();
        A_Sign.startsActive = false;
        C_YearCard.startsActive = true;
        SigninObj.SetActive(false);
        MonthYearObj.SetActive(true);
        month.SetActive(false);
        year.SetActive(true);
        RefreshMonthAndYear();
        ShenJiObj.SetActive(false);
        FirstObj.SetActive(false);
        VipObj.SetActive(false);
    }

    /// <summary>
    /// Reads each card's end time as a status. A value of 0 means no card: the buy button shows and
    /// the text is empty. Any other value hides the button and shows the remaining days.
    /// </summary>
    public void RefreshMonthAndYear()
    {
        if (PropStatic.propCollection.MonthEndTime == 0L)
        {
            monthBtn.SetActive(true);
            hasMonth.text = string.Empty;
        }
        else
        {
            monthBtn.SetActive(false);
            // -30 is the marker OnMonthBtn writes after a successful purchase. It shows a flat 30
            // days without doing any time math.
            if (PropStatic.propCollection.MonthEndTime == -30L)
            {
                hasMonth.text = TableManager.LangTable.ColorLang(977, LangTable.TextBai, 30);
            }
            else
            {
                // Any other value is cast to ulong and turned into remaining days by
                // PropStatic.GetDiffDayStr.
                hasMonth.text = TableManager.LangTable.ColorLang(977, LangTable.TextBai, PropStatic.GetDiffDayStr((ulong)PropStatic.propCollection.MonthEndTime));
            }
        }
        // The same rules apply to the year card, with -365 as its purchase marker. The early
        // returns skip the remaining-days branch.
        if (PropStatic.propCollection.YearEndTime == 0L)
        {
            yearBtn.SetActive(true);
            hasYear.text = string.Empty;
            return;
        }
        yearBtn.SetActive(false);
        if (PropStatic.propCollection.YearEndTime == -365L)
        {
            hasYear.text = TableManager.LangTable.ColorLang(977, LangTable.TextBai, 365);
            return;
        }
        hasYear.text = TableManager.LangTable.ColorLang(977, LangTable.TextBai, PropStatic.GetDiffDayStr((ulong)PropStatic.propCollection.YearEndTime));
    }

    /// <summary>
    /// Fires for every toggle change, including toggles switching off. Only the toggle that became
    /// active (value true) is handled, so a tab switch runs its branch once.
    /// </summary>
    private void OnSelect()
    {
        if (UIToggle.current.value)
        {
            if (UIToggle.current == A_Sign)
            {
                // A new sign-in request goes out each time this tab is opened.
                AG_TcpManager.Singleton.SendGetSignin();
                SigninObj.SetActive(true);
                MonthYearObj.SetActive(false);
                ShenJiObj.SetActive(false);
                FirstObj.SetActive(false);
                VipObj.SetActive(false);
                titleLab.text = string.Empty;
                naviLab.spriteName = "qiandao_fuli";
                naviLab.MakePixelPerfect();
                return;
            }
            if (UIToggle.current == B_MonthCard)
            {
                SigninObj.SetActive(false);
                MonthYearObj.SetActive(true);
                titleLab.text = string.Empty;
                // OnMonthCard sets the same panel visibility again and also sets the tab icon and
                // card state.
                OnMonthCard();
                ShenJiObj.SetActive(false);
                FirstObj.SetActive(false);
                VipObj.SetActive(false);
                return;
            }
            if (UIToggle.current == C_YearCard)
            {
                SigninObj.SetActive(false);
                MonthYearObj.SetActive(true);
                titleLab.text = string.Empty;
                OnYearCard();
                ShenJiObj.SetActive(false);
                FirstObj.SetActive(false);
                VipObj.SetActive(false);
                return;
            }
            if (UIToggle.current == D_ShenJi)
            {
                SigninObj.SetActive(false);
                MonthYearObj.SetActive(false);
                ShenJiObj.SetActive(true);
                titleLab.text = string.Empty;
                // RefreshShenJi fills its rows from the player's own VIP level, not from any
                // selected tab.
                RefreshShenJi();
                FirstObj.SetActive(false);
                VipObj.SetActive(false);
                return;
            }
            if (UIToggle.current == FirstCharge)
            {
                SigninObj.SetActive(false);
                MonthYearObj.SetActive(false);
                ShenJiObj.SetActive(false);
                FirstObj.SetActive(true);
                titleLab.text = string.Empty;
                RefreshFirstCharge();
                VipObj.SetActive(false);
                return;
            }
            // A VIP toggle that is not one of the named tabs above falls through to here. A toggle
            // outside this list does nothing.
            foreach (UIToggle uiToggle in vips)
            {
                if (UIToggle.current == uiToggle)
                {
                    SigninObj.SetActive(false);
                    MonthYearObj.SetActive(false);
                    ShenJiObj.SetActive(false);
                    FirstObj.SetActive(false);
                    VipObj.SetActive(true);
                    // The VIP level comes from the toggle's ParamData component, not from its
                    // position in vips.
                    RefreshVip(uiToggle.gameObject.GetComponent<ParamData>().m_initParam);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the VIP tab for one level. It clears the old characters, starts async loads for the
    /// new ones, sets the award button states and refills the reward items from the VIP table
    /// config.
    /// </summary>
    private void RefreshVip(int vip)
    {
        CurVIP = vip;
        naviLab.spriteName = string.Empty;
        // The title text is "X" followed by the level, for example "X5" for level 5.
        titleLab.text = "X" + vip;
        cfg = TableManager.vipTable.GetVipCfg((ushort)vip);
        // The instances shown for the previous level are destroyed first, so nothing old stays
        // visible while the new assets load.
        if (LastLeft != null)
        {
            UnityEngine.Object.Destroy(LastLeft);
        }
        if (LastRight != null)
        {
            UnityEngine.Object.Destroy(LastRight);
        }
        if (LastCenter != null)
        {
            UnityEngine.Object.Destroy(LastCenter);
        }
        // A config with both a hero and a girl loads the hero into the left slot and the girl into
        // the right. A config with only one of them loads it into the center slot. A config with
        // neither loads no character.
        if (cfg.HeroId > 0 && cfg.GirlId > 0)
        {
            HeroConfig heroConfig = TableManager.HeroTable.heroDic[cfg.HeroId];
            GirlConfig girlConfig = TableManager.GirlTable.dic[cfg.GirlId];
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(heroConfig.Icon1, null, new ResourceManager.AsyncLoadCallback(OnHeroLoaded), true, 0f));
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(girlConfig.WifeSpine1, null, new ResourceManager.AsyncLoadCallback(OnGirlLoaded), true, 0f));
        }
        else if (cfg.HeroId > 0 && cfg.GirlId == 0)
        {
            HeroConfig heroConfig = TableManager.HeroTable.heroDic[cfg.HeroId];
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(heroConfig.Icon1, null, new ResourceManager.AsyncLoadCallback(OnCenterLoaded), true, 0f));
        }
        else if (cfg.HeroId == 0 && cfg.GirlId > 0)
        {
            GirlConfig girlConfig = TableManager.GirlTable.dic[cfg.GirlId];
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(girlConfig.WifeSpine1, null, new ResourceManager.AsyncLoadCallback(OnCenterLoaded), true, 0f));
        }
        // When vipDic has no entry for this level, the method stops here. The buttons, background,
        // sprites and reward items then keep what the last refreshed level showed.
        if (!PropStatic.propCollection.vipDic.ContainsKey(vip))
        {
            return;
        }
        int num = PropStatic.propCollection.vipDic[vip];
        // 0 shows the charge button, 1 shows the claim button, and 2 shows the already-claimed
        // mark. Any other value leaves the three buttons as they were.
        switch (num)
        {
            case 0:
                rewardBtn.SetActive(false);
                chargeBtn.SetActive(true);
                hasCharge.SetActive(false);
                break;
            case 1:
                rewardBtn.SetActive(true);
                chargeBtn.SetActive(false);
                hasCharge.SetActive(false);
                break;
            case 2:
                rewardBtn.SetActive(false);
                chargeBtn.SetActive(false);
                hasCharge.SetActive(true);
                break;
        }
        spineBG.StartCorTexture(cfg.VipBg);
        VipUI1.spriteName = cfg.VipUi2;
        VipUI2.spriteName = cfg.VipUi1;
        VipUI1.MakePixelPerfect();
        VipUI2.MakePixelPerfect();
        // For level 9 and above, VipUI1 moves up 22 units. mVector is captured only while its y is
        // still 0, so every lift starts from the first recorded position: a base y of 100 gives
        // 122 each time.
        if (vip >= 9)
        {
            if (mVector.y == 0f)
            {
                mVector = VipUI1.transform.localPosition;
            }
            VipUI1.transform.localPosition = new Vector3(mVector.x, mVector.y + 22f, mVector.z);
        }
        // The reward grid is emptied and then refilled with four items from cfg. Clicking an item
        // opens its description window.
        UIGrid items = FindChildComponent<UIGrid>("items", VipObj);
        NGUITools.DestroyChildren(items.gameObject.transform);
        UI_Item ui_Item = UI_Item.LoadSelf();
        ui_Item.InitItem(cfg.ItemId1, cfg.Number1, items.gameObject);
        ui_Item.SetEffect(true);
        ui_Item.m_clickCallBack = delegate(UI_Item itemObj)
        {
            UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
        };
        ui_Item = UI_Item.LoadSelf();
        ui_Item.InitItem(cfg.ItemId2, cfg.Number2, items.gameObject);
        ui_Item.SetEffect(true);
        ui_Item.m_clickCallBack = delegate(UI_Item itemObj)
        {
            UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
        };
        ui_Item = UI_Item.LoadSelf();
        ui_Item.InitItem(cfg.ItemId3, cfg.Number3, items.gameObject);
        ui_Item.SetEffect(true);
        ui_Item.m_clickCallBack = delegate(UI_Item itemObj)
        {
            UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
        };
        ui_Item = UI_Item.LoadSelf();
        ui_Item.InitItem(cfg.ItemId4, cfg.Number4, items.gameObject);
        ui_Item.SetEffect(true);
        ui_Item.m_clickCallBack = delegate(UI_Item itemObj)
        {
            UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
        };
        // Reposition lays out the four new items inside the grid.
        items.Reposition();
    }

    /// <summary>
    /// Async callback for a single character. It clones the loaded asset under CenterSpine and then
    /// deactivates the loaded source object.
    /// </summary>
    private void OnCenterLoaded(UnityEngine.Object res)
    {
        GameObject gameObject = res as GameObject;
        if (gameObject != null)
        {
            // The slot is cleared again here because RefreshVip may have run, or another load may
            // have finished, since this load started.
            if (LastCenter != null)
            {
                UnityEngine.Object.Destroy(LastCenter);
            }
            LastCenter = UnityEngine.Object.Instantiate(gameObject);
            LastCenter.transform.SetParent(CenterSpine.transform);
            LastCenter.SetActive(true);
            // The sign of Scale1 can mirror the character horizontally, while Abs keeps it
            // upright: Scale1 = -0.8 gives a scale of (-0.8, 0.8, 1).
            LastCenter.transform.localScale = new Vector3(cfg.Scale1, Mathf.Abs(cfg.Scale1), 1f);
            LastCenter.transform.localPosition = new Vector3(cfg.SizeA1, cfg.SizeA2, 0f);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Async callback for the girl in the two-character layout. It uses the right slot with Scale2
    /// and the SizeB offsets.
    /// </summary>
    private void OnGirlLoaded(UnityEngine.Object res)
    {
        GameObject gameObject = res as GameObject;
        if (gameObject != null)
        {
            if (LastRight != null)
            {
                UnityEngine.Object.Destroy(LastRight);
            }
            LastRight = UnityEngine.Object.Instantiate(gameObject);
            LastRight.transform.SetParent(RightSpine.transform);
            LastRight.SetActive(true);
            LastRight.transform.localScale = new Vector3(cfg.Scale2, Mathf.Abs(cfg.Scale2), 1f);
            LastRight.transform.localPosition = new Vector3(cfg.SizeB1, cfg.SizeB2, 0f);
            MeshRenderer component = LastRight.GetComponent<MeshRenderer>();
            // Sorting order 2 decides how this renderer's mesh is ordered against other renderers
            // in the same sorting layer.
            component.sortingOrder = 2;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Async callback for the hero in the two-character layout. It uses the left slot and shares
    /// Scale1 and the SizeA offsets with the center slot.
    /// </summary>
    private void OnHeroLoaded(UnityEngine.Object res)
    {
        GameObject gameObject = res as GameObject;
        if (gameObject != null)
        {
            if (LastLeft != null)
            {
                UnityEngine.Object.Destroy(LastLeft);
            }
            LastLeft = UnityEngine.Object.Instantiate(gameObject);
            LastLeft.transform.SetParent(LeftSpine.transform);
            LastLeft.SetActive(true);
            LastLeft.transform.localScale = new Vector3(cfg.Scale1, Mathf.Abs(cfg.Scale1), 1f);
            LastLeft.transform.localPosition = new Vector3(cfg.SizeA1, cfg.SizeA2, 0f);
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the first-charge panel to its unclaimed look: only the charge button shows, and the
    /// reward grid is emptied with nothing added.
    /// </summary>
    private void RefreshFirstCharge()
    {
        UILabel fRewardLab = FindChildComponent<UILabel>("fRewardLab", FirstObj);
        UILabel fChargeLab = FindChildComponent<UILabel>("fChargeLab", FirstObj);
        GameObject fRewardBtn = FindChild("fRewardBtn", FirstObj);
        GameObject fChargeBtn = FindChild("fChargeBtn", FirstObj);
        GameObject fHasCharge = FindChild("fHasCharge", FirstObj);
        fRewardBtn.SetActive(false);
        fChargeBtn.SetActive(true);
        fHasCharge.SetActive(false);
        AddMouseClickEvent(fRewardBtn, (object o, EventArgs e) =>
        {
        });
        // Opens the charge window and then destroys this one through Cleanup.
        AddMouseClickEvent(fChargeBtn, (object o, EventArgs e) =>
        {
            UI_Charge.LoadSelf().ShowWindow();
            Cleanup();
        });
        UIGrid items = FindChildComponent<UIGrid>("items", FirstObj);
        NGUITools.DestroyChildren(items.gameObject.transform);
    }

    /// <summary>
    /// Fills the six privilege rows from the config of the player's current VIP level. Each row
    /// gets the same MiracleMax number plus its own effect and name text.
    /// </summary>
    private void RefreshShenJi()
    {
        VipConfig vipCfg = TableManager.vipTable.GetVipCfg(PropStatic.userInfo.VIP);
        naviLab.spriteName = "shenji";
        naviLab.MakePixelPerfect();
        UILabel tipLab = FindChildComponent<UILabel>("bTip", ShenJiObj);
        tipLab.text = TableManager.LangTable.ColorLang(938, LangTable.TextBai);
        GameObject jingShang = FindChild("JingShang", ShenJiObj);
        GameObject study = FindChild("Study", ShenJiObj);
        GameObject levelUp = FindChild("LevelUp", ShenJiObj);
        GameObject peiYangZiSi = FindChild("PeiYangZiSi", ShenJiObj);
        GameObject moBai = FindChild("MoBai", ShenJiObj);
        GameObject girlChuanHuan = FindChild("GirlChuanHuan", ShenJiObj);
        UILabel numLab = FindChildComponent<UILabel>("num", jingShang);
        UILabel effectLab = FindChildComponent<UILabel>("effect", jingShang);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(564, LangTable.TextBai);
        UILabel nameLab = FindChildComponent<UILabel>("nameLab", jingShang);
        nameLab.text = TableManager.LangTable.ColorLang(2201, LangTable.TitleLiang);
        numLab = FindChildComponent<UILabel>("num", study);
        effectLab = FindChildComponent<UILabel>("effect", study);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(565, LangTable.TextBai);
        nameLab = FindChildComponent<UILabel>("nameLab", study);
        nameLab.text = TableManager.LangTable.ColorLang(2202, LangTable.TitleLiang);
        numLab = FindChildComponent<UILabel>("num", levelUp);
        effectLab = FindChildComponent<UILabel>("effect", levelUp);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(566, LangTable.TextBai);
        nameLab = FindChildComponent<UILabel>("nameLab", levelUp);
        nameLab.text = TableManager.LangTable.ColorLang(2203, LangTable.TitleLiang);
        numLab = FindChildComponent<UILabel>("num", peiYangZiSi);
        effectLab = FindChildComponent<UILabel>("effect", peiYangZiSi);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(567, LangTable.TextBai);
        nameLab = FindChildComponent<UILabel>("nameLab", peiYangZiSi);
        nameLab.text = TableManager.LangTable.ColorLang(2204, LangTable.TitleLiang);
        numLab = FindChildComponent<UILabel>("num", moBai);
        effectLab = FindChildComponent<UILabel>("effect", moBai);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(568, LangTable.TextBai);
        nameLab = FindChildComponent<UILabel>("nameLab", moBai);
        nameLab.text = TableManager.LangTable.ColorLang(2205, LangTable.TitleLiang);
        numLab = FindChildComponent<UILabel>("num", girlChuanHuan);
        effectLab = FindChildComponent<UILabel>("effect", girlChuanHuan);
        numLab.text = TableManager.LangTable.ColorLang(563, LangTable.TextBai, vipCfg.MiracleMax);
        effectLab.text = TableManager.LangTable.ColorLang(569, LangTable.TextBai);
        nameLab = FindChildComponent<UILabel>("nameLab", girlChuanHuan);
        nameLab.text = TableManager.LangTable.ColorLang(2206, LangTable.TitleLiang);
    }

    /// <summary>
    /// Rebuilds the sign-in panel contents inside SigninObj.
    /// </summary>
    public void RefreshSignUI()
    {
        signinView.InitSigninView(SigninObj);
    }

    /// <summary>
    /// Registers property notifications and click handlers by child object name. monthBtn, yearBtn,
    /// rewardBtn and chargeBtn must therefore exist under this window.
    /// </summary>
    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, new PropertyNotifyManager.OnPropertyChanged(OnNetPropertyChanged));
        AddChildMouseClickEvent("backBtn", new EventHandler<EventArgs>(OnBackBtn));
        AddChildMouseClickEvent("rightBtn", new EventHandler<EventArgs>(OnRightBtn));
        AddChildMouseClickEvent("leftBtn", new EventHandler<EventArgs>(OnLeftBtn));
        AddChildMouseClickEvent("monthBtn", new EventHandler<EventArgs>(OnMonthBtn));
        AddChildMouseClickEvent("yearBtn", new EventHandler<EventArgs>(OnYearBtn));
        AddChildMouseClickEvent("rewardBtn", new EventHandler<EventArgs>(OnRewardBtn));
        AddChildMouseClickEvent("chargeBtn", new EventHandler<EventArgs>(OnChargeBtn));
    }

    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
    }

    /// <summary>
    /// Buys the month card using pay config 7. On Android and iOS it shows a waiting overlay,
    /// schedules the overlay to hide after 15 seconds in case no result comes back, and hides the
    /// buy button during payment.
    /// </summary>
    public void OnMonthBtn(object sender, EventArgs e)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            UICWaiting.ShowWaiting();
            Invoke(new Action(UICWaiting.HideWaiting), 15f);
            monthBtn.SetActive(false);
        }
        PayConfig payCfgById = TableManager.payTable.GetPayCfgById(7);
        PlatformSDKManager.GInstance.Pay(delegate(object param1, object param2, object param3, object param4)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                UICWaiting.HideWaiting();
            }
            // When the pay result is a failure, nothing changes. The button hidden above stays
            // hidden until RefreshMonthAndYear runs again.
            if (BaseSDKInterface.ENPayResultType.enPayResultFail.Equals(param1)) return;
            // Writes the -30 marker, so RefreshMonthAndYear shows 30 days at once. It then asks
            // the server for fresh player info.
            PropStatic.propCollection.MonthEndTime = -30L;
            RefreshMonthAndYear();
            AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
            HUDTextManager.Instance.AddSystemPrompt_Str("Purchase Success!");
        }, payCfgById.Rmb.ToString(), payCfgById.GoodCode, payCfgById.ChannelID.ToString(), "1", PropStatic.userInfo.ServerID.ToString(), PropStatic.userInfo.PlayerID.ToString(), "pushinfo", payCfgById.BaseDiamond, PropStatic.userInfo.VIP);
    }

    /// <summary>
    /// Buys the year card using pay config 8. The flow matches OnMonthBtn.
    /// </summary>
    public void OnYearBtn(object sender, EventArgs e)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            UICWaiting.ShowWaiting();
            Invoke(new Action(UICWaiting.HideWaiting), 15f);
            yearBtn.SetActive(false);
        }
        PayConfig payCfgById = TableManager.payTable.GetPayCfgById(8);
        PlatformSDKManager.GInstance.Pay(delegate(object param1, object param2, object param3, object param4)
        {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                UICWaiting.HideWaiting();
            }
            if (BaseSDKInterface.ENPayResultType.enPayResultFail.Equals(param1)) return;
            // Writes the -365 marker, so RefreshMonthAndYear shows 365 days.
            PropStatic.propCollection.YearEndTime = -365L;
            RefreshMonthAndYear();
            AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
            HUDTextManager.Instance.AddSystemPrompt_Str("Purchase Success!");
        }, payCfgById.Rmb.ToString(), payCfgById.GoodCode, payCfgById.ChannelID.ToString(), "1", PropStatic.userInfo.ServerID.ToString(), PropStatic.userInfo.PlayerID.ToString(), "pushinfo", payCfgById.BaseDiamond, PropStatic.userInfo.VIP);
    }

    /// <summary>
    /// Switches the VIP tab to the claimed look before sending the claim for CurVIP. vipDic itself
    /// is not changed here.
    /// </summary>
    public void OnRewardBtn(object sender, EventArgs e)
    {
        rewardBtn.SetActive(false);
        chargeBtn.SetActive(false);
        hasCharge.SetActive(true);
        AG_TcpManager.Singleton.SendVIPAwardFinish((ushort)CurVIP);
    }

    /// <summary>
    /// Opens the charge window, then destroys this window through Cleanup.
    /// </summary>
    public void OnChargeBtn(object sender, EventArgs e)
    {
        UI_Charge.LoadSelf().ShowWindow();
        Cleanup();
    }

    /// <summary>
    /// Closing the window destroys it. The next LoadSelf builds a new one.
    /// </summary>
    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void OnRightBtn(object sender, EventArgs e)
    {
    }

    public void OnLeftBtn(object sender, EventArgs e)
    {
    }
}
