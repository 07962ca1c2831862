/*
 * Shows the current visit luck as a row of ten clovers and lets the player pick a target luck from
 * 1 to 90, plus two on/off choices, all kept in PlayerPrefs under "setLuck", "sliverLuck" and
 * "foodLuck". LoadSelf creates the single instance and OnInit finds the widgets and hooks the
 * slider. Each OnShowWindow then runs RefreshUI, which reads PropStatic.propGirl.visitOperation
 * and the prefs and rebuilds the clover row and three relief cells. The slider and the add and
 * subtract buttons all write the same luckNum and pref. Each relief cell reads its cost from the
 * static instance and sends a luck increase request with code 1, 2 or 4 when its button is
 * clicked.
 */
using UnityEngine;

public class UI_AddLuckAlert : UIWindow
{
    /// <summary>
    /// The one open window. LoadSelf sets it, and Cleanup or OnDestroy clear it. ReliefItem reads
    /// luckNum and the costs through it, so relief cells can only be built while it is set.
    /// </summary>
    private static UI_AddLuckAlert _instance = null;
    /// <summary>
    /// Replaced by the player's current visit data on each RefreshUI. UpdateClover and the relief
    /// cells read it from here.
    /// </summary>
    public VisitOperationData visitOperation = new VisitOperationData();
    private UILabel titleLabel;
    private UILabel luckDescLab;
    private UILabel CoinVal;
    private UILabel LiangVal;
    private UILabel GoldVal;
    /// <summary>
    /// Template clover, hidden in OnInit. AddCloverItem clones it into luckGrid.
    /// </summary>
    public GameObject Clover;
    private UIGrid luckGrid;
    private UILabel LuckValue;
    private UILabel reliefTitleLab;
    private UILabel luckSetValue;
    private UISlider slider;
    private UILabel manualReliefLab;
    /// <summary>
    /// Target luck, kept between 1 and 90 by the buttons and the slider mapping, and saved to
    /// "setLuck" on every change.
    /// </summary>
    public int luckNum = 90;
    /// <summary>
    /// On/off choices shown by the sliverGou and foodGou sprites and saved as 1 or 0 in
    /// "sliverLuck" and "foodLuck".
    /// </summary>
    public bool sliverShow;
    public bool foodShow;
    private UIGrid aGrid;
    /// <summary>
    /// Template relief cell, hidden in OnInit and cloned three times by UpdateReliefCell.
    /// </summary>
    private GameObject reliefCell;
    private UILabel vipDesc;
    private UILabel silverLab;
    private UILabel foodLab;
    private UISprite sliverGou;
    private UISprite foodGou;

    public UI_AddLuckAlert()
    {
        WindowLayer = UIManager.LayerID.level2;
    }

    /// <summary>
    /// Destroys the open window and clears the static reference so the next LoadSelf builds a new
    /// one. Does nothing when no window is open.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null)
        {
            _instance.Destroy();
            _instance = null;
        }
    }

    public static UI_AddLuckAlert GetInstance()
    {
        return _instance;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Also clears the reference when the window is destroyed by some path other than Cleanup,
        // so a later LoadSelf loads a fresh window.
        _instance = null;
    }

    public static UI_AddLuckAlert LoadSelf()
    {
        // Loads the prefab only once. Later calls return the existing window.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_AddLuckAlert>("Prefabs/UI/XunFang/UI_AddLuckAlert.prefab", true, false);
        }
        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = this.FindChildComponent<UILabel>("titleLabel");
        luckDescLab = this.FindChildComponent<UILabel>("luckDescLab");
        CoinVal = this.FindChildComponent<UILabel>("CoinVal");
        LiangVal = this.FindChildComponent<UILabel>("LiangVal");
        GoldVal = this.FindChildComponent<UILabel>("GoldVal");
        luckGrid = this.FindChildComponent<UIGrid>("luckGrid");
        Clover = this.FindChild("Clover");
        Clover.SetActive(false);
        LuckValue = this.FindChildComponent<UILabel>("LuckValue");
        reliefTitleLab = this.FindChildComponent<UILabel>("reliefTitleLab");
        luckSetValue = this.FindChildComponent<UILabel>("luckSetValue");
        slider = this.FindChildComponent<UISlider>("slider");
        // Dragging the slider runs OnValueChange, which turns the slider position back into
        // luckNum.
        EventDelegate eventDelegate = new EventDelegate(OnValueChange);
        slider.onChange.Add(eventDelegate);
        manualReliefLab = this.FindChildComponent<UILabel>("manualReliefLab");
        aGrid = this.FindChildComponent<UIGrid>("aGrid");
        reliefCell = this.FindChild("reliefCell");
        reliefCell.SetActive(false);
        vipDesc = this.FindChildComponent<UILabel>("vipDesc");
        silverLab = this.FindChildComponent<UILabel>("silverLab");
        foodLab = this.FindChildComponent<UILabel>("foodLab");
        sliverGou = this.FindChildComponent<UISprite>("sliverGou");
        foodGou = this.FindChildComponent<UISprite>("foodGou");

        reliefTitleLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_AutoRescue);
        manualReliefLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_ManualRescue);
        silverLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_AutoMoneyRescue);
        foodLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_AutoFoodRescue);
    }

    public override void OnShowWindow()
    {
        base.OnShowWindow();
        RefreshUI();
    }

    public void RefreshUI()
    {
        visitOperation = PropStatic.propGirl.visitOperation;
        // GetInt returns 0 for a missing key, and this window never saves 0 because luckNum stays
        // in 1..90. So 0 means no choice has been made yet, and the default of 90 is stored.
        if (PlayerPrefs.GetInt("setLuck") == 0)
        {
            PlayerPrefs.SetInt("setLuck", 90);
        }
        luckNum = PlayerPrefs.GetInt("setLuck");
        visitOperation = PropStatic.propGirl.visitOperation;
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Rescue);
        luckDescLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_LuckyDesc);
        CoinVal.text = PropStatic.userInfo.GetMoney();
        LiangVal.text = PropStatic.userInfo.GetFood();
        GoldVal.text = PropStatic.userInfo.GetDiamond();
        LuckValue.text = TableManager.LangTable.GetLang(LangKey.UIVisit_CurrentLucky, visitOperation.Luck);
        luckSetValue.text = TableManager.LangTable.GetLang(LangKey.UIVisit_SetLucky, luckNum);
        // Maps 1..90 onto the slider's 0..1 range. luckNum 1 gives 0, 90 gives 1, and 45 gives
        // 44/89, about 0.494.
        slider.value = (luckNum - 1) / 89.0f;
        vipDesc.text = TableManager.LangTable.GetLang(LangKey.UIVisit_VIPToLuckyNum, PropStatic.userInfo.VIP, PropStatic.userInfo.VIP);

        // These lines only turn the flags on. A pref of 0 leaves the field as it is, which is
        // false on a freshly loaded window.
        if (PlayerPrefs.GetInt("sliverLuck") == 1) { sliverShow = true; }
        if (PlayerPrefs.GetInt("foodLuck") == 1) { foodShow = true; }
        sliverGou.enabled = sliverShow;
        foodGou.enabled = foodShow;
        // Clovers and relief cells are rebuilt on every refresh, after visitOperation and luckNum
        // are set, because both read them.
        UpdateClover();
        UpdateReliefCell();
    }

    public void OnValueChange()
    {
        float num = slider.value;
        // Inverse of the mapping in RefreshUI, truncated toward zero. A value of 0.5 gives 44.5,
        // then 44, then luckNum 45. A value of 1 gives 90.
        float toInt = num * 89;
        luckNum =(int)toInt + 1;
        luckSetValue.text = TableManager.LangTable.GetLang(LangKey.UIVisit_SetLucky, luckNum);
        PlayerPrefs.SetInt("setLuck", luckNum);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("add", OnAddBtn);
        AddChildMouseClickEvent("subtract", OnSubtractBtn);
        AddChildMouseClickEvent("SilverChooose", OnSilverChooose);
        AddChildMouseClickEvent("FoodChooose", OnFoodChooose);
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

    public void OnAddBtn(object sender, System.EventArgs e)
    {
        // Stops at 90. At the limit the slider, label and pref are still rewritten with the same
        // value.
        if (luckNum < 90) { luckNum++; }
        slider.value = (luckNum - 1) / 89.0f;
        luckSetValue.text = TableManager.LangTable.GetLang(LangKey.UIVisit_SetLucky, luckNum);
        PlayerPrefs.SetInt("setLuck", luckNum);
    }

    public void OnSubtractBtn(object sender, System.EventArgs e)
    {
        // Stops at 1, the low end of the slider range.
        if (luckNum > 1) { luckNum--; }
        slider.value = (luckNum - 1) / 89.0f;
        luckSetValue.text = TableManager.LangTable.GetLang(LangKey.UIVisit_SetLucky, luckNum);
        PlayerPrefs.SetInt("setLuck", luckNum);
    }

    public void OnSilverChooose(object sender, System.EventArgs e)
    {
        // Saves the new state before flipping the field, so the pref matches the checkmark shown
        // after the click.
        if (!sliverShow)
        {
            PlayerPrefs.SetInt("sliverLuck", 1);
        }
        else { PlayerPrefs.SetInt("sliverLuck", 0); }
        sliverShow = !sliverShow;
        sliverGou.enabled = sliverShow;
    }

    public void OnFoodChooose(object sender, System.EventArgs e)
    {
        if (!foodShow)
        {
            PlayerPrefs.SetInt("foodLuck", 1);
            foodShow = true;
        }
        else
        {
            PlayerPrefs.SetInt("foodLuck", 0);
            foodShow = false;
        }
        foodGou.enabled = foodShow;
    }

    public void UpdateClover()
    {
        // Lights one clover per started ten points of luck, which is Luck / 10 rounded up. Luck 45
        // gives 4, then 4.5 > 4 raises it to 5. Luck 40 stays at 4, and Luck 0 lights none.
        int cloverNum = visitOperation.Luck / 10;
        float temp = visitOperation.Luck / 10.0f;
        if (temp > cloverNum)
        {
            cloverNum++;
        }
        // Old clovers are removed first so repeated refreshes do not stack rows.
        NGUITools.DestroyChildren(luckGrid.gameObject.transform);
        for (int i = 0; i < 10; i++)
        {
            // The first cloverNum slots are lit and the rest are shown empty, ten in all. A luck
            // above 100 lights all ten.
            if (cloverNum - 1 < i)
            {
                AddCloverItem(false);
            }
            else
            {
                AddCloverItem(true);
            }
        }
        luckGrid.Reposition();
    }

    public void AddCloverItem(bool show)
    {
        // The clone starts inactive because the template was hidden in OnInit. InitCloverItem
        // turns it on.
        GameObject obj = GameObject.Instantiate(Clover) as GameObject;
        obj.transform.SetParent(luckGrid.transform);
        CloverItem item = new CloverItem();
        // The CloverItem object is not kept; it only sets up the clone.
        item.InitCloverItem(obj, show);
    }

    public void UpdateReliefCell()
    {
        NGUITools.DestroyChildren(aGrid.gameObject.transform);
        // Index 0, 1 and 2 choose the silver, food and diamond cells in ReliefItem.
        for (int i = 0; i < 3; i++)
        {
            AddReliefItem(i);
        }
        aGrid.Reposition();
    }

    public void AddReliefItem(int index)
    {
        GameObject obj = GameObject.Instantiate(reliefCell) as GameObject;
        obj.transform.SetParent(aGrid.transform);
        ReliefItem item = new ReliefItem();
        item.InitReliefItem(obj, index);
    }

    /// <summary>
    /// Sets up one clover clone: it resets the clone's transform under the grid and shows the
    /// CloverIcon sprite only for a lit slot.
    /// </summary>
    public class CloverItem
    {
        private UISprite CloverIcon;

        public void InitCloverItem(GameObject cloverObj, bool show)
        {
            cloverObj.SetActive(true);
            // Scale and position are reset after parenting so the clone fits the grid. Reposition
            // then places it.
            cloverObj.transform.localScale = Vector3.one;
            cloverObj.transform.localPosition = Vector3.zero;
            CloverIcon = UnityUtil.FindChild(cloverObj.transform, "CloverIcon").gameObject.GetComponent<UISprite>();
            CloverIcon.enabled = show;
        }
    }

    /// <summary>
    /// Fills one relief cell for index 0, 1 or any other value, and wires the cell's button to a
    /// luck increase request.
    /// </summary>
    public class ReliefItem
    {
        private UISprite itemIcon;
        private GameObject Button;
        private UILabel buttonTitle;
        private UILabel reliefTypeLab;
        private UILabel consumptionLab;
        private UILabel effectLab;

        public void InitReliefItem(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            itemIcon = UnityUtil.FindChild(obj.transform, "itemIcon").gameObject.GetComponent<UISprite>();
            Button = UnityUtil.FindChild(obj.transform, "Button").gameObject;
            buttonTitle = UnityUtil.FindChild(obj.transform, "buttonTitle").gameObject.GetComponent<UILabel>();
            reliefTypeLab = UnityUtil.FindChild(obj.transform, "reliefTypeLab").gameObject.GetComponent<UILabel>();
            consumptionLab = UnityUtil.FindChild(obj.transform, "consumptionLab").gameObject.GetComponent<UILabel>();
            effectLab = UnityUtil.FindChild(obj.transform, "effectLab").gameObject.GetComponent<UILabel>();
            // Index 0 costs visitOperation.UpSilver and index 1 costs UpFood, and both show the
            // RescueEffectAdd2 text. Any other index costs UpDiamond and shows the
            // RescueEffectAdd10 text.
            if (index == 0)
            {
                int addLuckNum = UI_AddLuckAlert._instance.luckNum;
                itemIcon.spriteName = "z_jintiao";
                buttonTitle.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Rescue);
                reliefTypeLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_MoneyRescue);
                consumptionLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_UseUpMoney, UI_AddLuckAlert._instance.visitOperation.UpSilver);
                effectLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_RescueEffectAdd2);
            }
            else if (index == 1)
            {
                itemIcon.spriteName = "z_liangshi";
                buttonTitle.text = TableManager.LangTable.GetLang(LangKey.UIVisit_Rescue);
                reliefTypeLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_FoodRescue);
                consumptionLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_UseUpFood, UI_AddLuckAlert._instance.visitOperation.UpFood);
                effectLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_RescueEffectAdd2);
            }
            else
            {
                itemIcon.spriteName = "z_zuanshi";
                buttonTitle.text = TableManager.LangTable.GetLang(LangKey.UIVisit_BecomeLucky);
                reliefTypeLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_SuperLucky);
                consumptionLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_UseUpDiamond, UI_AddLuckAlert._instance.visitOperation.UpDiamond);
                effectLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_RescueEffectAdd10);

            }
            // The lambda captures index, so each cell's button sends its own code: 0 sends 1, 1
            // sends 2, and 2 sends 4.
            UIWindow.AddMouseClickEvent(Button, (object sender, System.EventArgs e) => {
                if (index == 0)
                {
                    AG_TcpManager.Singleton.SendIncreaseVisitLuck(1);
                }
                else if (index == 1)
                {
                    AG_TcpManager.Singleton.SendIncreaseVisitLuck(2);
                }
                else if (index == 2)
                {
                    AG_TcpManager.Singleton.SendIncreaseVisitLuck(4);
                }
            });

        }
    }
}
