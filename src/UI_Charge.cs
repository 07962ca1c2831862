/*
 * Builds a two-tab window: one tab lists purchasable items from the pay table, the other lists the
 * perks of each VIP level from the VIP table, and a header shows the player's VIP level, progress
 * to the next level and diamond balance. A single static instance is created by LoadSelf and
 * released by Cleanup or OnDestroy. OnInit binds the widgets, fills the header and asks the server
 * for consume info. Turning a tab on shows its panel and builds its list the first time. Server
 * events arrive through OnPropertyNetChanged, which refreshes data after a charge event and shows
 * or hides the doublePic markers kept in rootDic.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_Charge : UIWindow
{
    /// <summary>
    /// The one shared window. It is null until LoadSelf creates it, and Cleanup and OnDestroy both
    /// set it back to null so the next LoadSelf builds a fresh window.
    /// </summary>
    static UI_Charge _instance;

    UILabel TitleLabel;

    UISprite topVipNum1;
    UISprite topVipNum2;
    UISlider VipSlider;
    UILabel vipLab;
    UILabel vipTip;
    UILabel diamondLab;

    UIToggle ChargeTab;
    UIToggle VipTab;

    UILabel chargeLab;
    UILabel VipLab;
    UILabel bTip;

    GameObject ChargeObj;
    GameObject VipObj;
    public GameObject ScrollView1;
    /// <summary>
    /// Maps a pay config ID to that item's doublePic object. RefreshCharge fills it for every ID
    /// except 7 and 8, and the 7171 reply handler shows or hides these markers.
    /// </summary>
    Dictionary<int, GameObject> rootDic = new Dictionary<int, GameObject>();
    public UI_Charge ()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    public static void Cleanup()
    {
        if (_instance != null)
        {
            // Destroy comes before clearing the field. OnDestroy also clears it, so either path
            // leaves no stale reference behind.
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_Charge GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Returns the existing window, or loads the prefab when there is none, so repeated calls never
    /// create a second window.
    /// </summary>
    public static UI_Charge LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_Charge>("Prefabs/UI/TaskReward/UI_Charge.prefab", false, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        ScrollView1 = FindChild("ScrollView1");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");

        topVipNum1 = FindChildComponent<UISprite>("topVipNum1");
        topVipNum2 = FindChildComponent<UISprite>("topVipNum2");
        VipSlider = FindChildComponent<UISlider>("VipSlider");
        vipLab = FindChildComponent<UILabel>("vipLab");
        vipTip = FindChildComponent<UILabel>("vipTip");
        diamondLab = FindChildComponent<UILabel>("diamondLab");

        ChargeTab = FindChildComponent<UIToggle>("ChargeTab");
        VipTab = FindChildComponent<UIToggle>("VipTab");
        // Both toggles share OnSelect, which uses UIToggle.current to tell them apart.
        EventDelegate.Add(ChargeTab.onChange, OnSelect);
        EventDelegate.Add(VipTab.onChange, OnSelect);

        chargeLab = FindChildComponent<UILabel>("chargeLab");
        VipLab = FindChildComponent<UILabel>("VipLab");
        bTip = FindChildComponent<UILabel>("bTip");

        ChargeObj = FindChild("ChargeObj");
        VipObj = FindChild("VipObj");

        // The header is filled right away. The reply to the consume info request is handled in
        // OnPropertyNetChanged and only affects markers already registered in rootDic.
        RefreshUI();
        AG_TcpManager.Singleton.SendConsumeGetInfo();

    }

    void OnSelect()
    {
        // onChange also fires for the toggle being switched off, so only the toggle that just
        // became checked is acted on.
        if (UIToggle.current.value)
        {
            if (UIToggle.current == ChargeTab)
            {
                ChargeObj.SetActive(true);
                VipObj.SetActive(false);
                RefreshCharge(ChargeObj);
            }
            else if (UIToggle.current == VipTab)
            {
                ChargeObj.SetActive(false);
                VipObj.SetActive(true);
                RefreshVip(VipObj);
            }
        }

    }
    /// <summary>
    /// Builds the charge list only once: if m_grid already has children it returns, so reopening
    /// the tab keeps the existing items. For each pay config it clones the hidden ItemTmp template
    /// under the grid, sets its art and labels, and wires a click that starts a platform payment.
    /// </summary>
    public void RefreshCharge (GameObject root)
    {
        UIGrid grid = FindChildComponent<UIGrid>("m_grid", root);

        if (grid.gameObject.transform.childCount > 0)
            return;
        GameObject ItemTmp = FindChild("ItemTmp", root);
        // The template stays in the hierarchy but hidden, so only the clones are shown.
        ItemTmp.SetActive(false);
        for (int i = 0; i < TableManager.payTable.upList.Count; i++)
        {
            PayConfig cfg = TableManager.payTable.upList[i];
            GameObject obj = GameObject.Instantiate<GameObject>(ItemTmp);
            obj.SetActive(true);
            obj.transform.SetParent(grid.gameObject.transform);
            // Scale and position are reset after reparenting. grid.Reposition at the end lays the
            // items out.
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            GameObject doublePic = FindChild("doublePic", obj);
            UISprite diamondPic = FindChildComponent<UISprite>("diamondPic", obj);
            UILabel diamondVal = FindChildComponent<UILabel>("diamondVal", obj);
            UILabel RMB = FindChildComponent<UILabel>("RMB", obj);

            // Markers start hidden, and the 7171 reply decides which ones to show.
            doublePic.SetActive(false);
            // IDs 7 and 8 are kept in MonthObj and YearObj so RefreshMonthAndYear can hide them.
            // Every other ID gets a numbered sprite (ID 3 gives "zuan_3") and has its doublePic
            // registered in rootDic.
            if (cfg.ID == 7)
            {
                MonthObj = obj;
                diamondPic.spriteName = "vip_yueka";
            }
            else if (cfg.ID == 8)
            {
                YearObj = obj;
                diamondPic.spriteName = "vip_nianka";
            }
            else
            {
                diamondPic.spriteName = "zuan_" + cfg.ID;
                rootDic.Add(cfg.ID, doublePic);
            }
            diamondVal.text = TableManager.LangTable.GetLang(561, cfg.BaseDiamond);

            RMB.text = TableManager.LangTable.GetLang(562, cfg.Rmb);
            AddMouseClickEvent(obj, (o, e) => {
                // On mobile a waiting overlay is shown and hidden automatically after 15 seconds,
                // unless the 40963 event hides it sooner.
                if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                {
                    UICWaiting.ShowWaiting();
                    Invoke(UICWaiting.HideWaiting, 15);
                }
                // The callback passed to Pay does nothing. This window's reaction to a charge
                // lives in OnPropertyNetChanged.
                PlatformSDKManager.GInstance.Pay((param1, param2, param3, param4) =>
                {

                }, cfg.Rmb.ToString(), cfg.GoodCode, cfg.ChannelID.ToString(), "1", PropStatic.userInfo.ServerID.ToString(), PropStatic.userInfo.PlayerID.ToString()
                    , "pushinfo", cfg.BaseDiamond, PropStatic.userInfo.VIP);
            });
        }

        // A false flag skips the inner Reposition, because grid.Reposition follows on the next
        // line.
        RefreshMonthAndYear(false);
        grid.Reposition();
    }
    GameObject MonthObj;
    GameObject YearObj;
    /// <summary>
    /// Shows the month item only while MonthEndTime is not above zero, and the year item only while
    /// YearEndTime is not above zero. Item visibility is untouched until RefreshCharge has created
    /// both items. With the default flag it also repositions the grid under ChargeObj.
    /// </summary>
    public void RefreshMonthAndYear (bool flag = true)
    {
        if (MonthObj != null && YearObj != null)
        {
            MonthObj.SetActive(PropStatic.propCollection.MonthEndTime > 0 ? false : true);
            YearObj.SetActive(PropStatic.propCollection.YearEndTime > 0 ? false : true); 
        }

        if (flag)
        {
            UIGrid grid = FindChildComponent<UIGrid>("m_grid", ChargeObj);
            grid.Reposition();
        }
    }
    /// <summary>
    /// Builds the VIP perk list once, in the same way as RefreshCharge, but the loop starts at
    /// index 1, so the table's first entry gets no card. Each card shows its level as one or two
    /// digit sprites plus thirteen perk labels.
    /// </summary>
    void RefreshVip (GameObject root)
    {
        UIGrid grid = FindChildComponent<UIGrid>("m_grid", root);

        if (grid.gameObject.transform.childCount > 0)
            return;
        GameObject ItemTmp = FindChild("ItemTmp", root);
        ItemTmp.SetActive(false);

        for (int i = 1; i < TableManager.vipTable.upList.Count; i++)
        {
            VipConfig cfg = TableManager.vipTable.upList[i];
            GameObject obj = GameObject.Instantiate<GameObject>(ItemTmp);
            obj.SetActive(true);
            obj.transform.SetParent(grid.gameObject.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            /*VIP控件设置*/
            UISprite topVipNum1 = FindChildComponent<UISprite>("vipNum1", obj);
            UISprite topVipNum2 = FindChildComponent<UISprite>("vipNum2", obj);
            GameObject vipPos = FindChild("vipPos", obj);
            // Cards at indexes 1 to 9 use a single sprite. The second digit is hidden, and vipPos
            // and the digit are shifted right by 7 and 2.5 units.
            if (i <= 9)
            {
                topVipNum1.spriteName = "vip_" + cfg.Level;
                topVipNum2.spriteName = string.Empty;
                topVipNum2.gameObject.SetActive(false);
                Vector3 pos = vipPos.transform.localPosition;
                vipPos.transform.localPosition = new Vector3(pos.x + 7, pos.y, pos.z);
                pos = topVipNum1.gameObject.transform.localPosition;
                topVipNum1.gameObject.transform.localPosition = new Vector3(pos.x + 2.5f, pos.y, pos.z);
            }
            else
            {
                // The two-digit form always draws "vip_1" first, so level 12 shows "vip_1" then
                // "vip_2".
                topVipNum1.spriteName = "vip_1";
                topVipNum2.spriteName = "vip_" + cfg.Level % 10;
            }
            // MakePixelPerfect resizes each sprite to fit its newly assigned art.
            topVipNum1.MakePixelPerfect();
            topVipNum2.MakePixelPerfect();
            UIGrid grid2 = FindChildComponent<UIGrid>("grid", obj);

            UILabel lab1 = FindChildComponent<UILabel>("Lab1", grid2.gameObject);
            UILabel lab2 = FindChildComponent<UILabel>("Lab2", grid2.gameObject);
            UILabel lab3 = FindChildComponent<UILabel>("Lab3", grid2.gameObject);
            UILabel lab4 = FindChildComponent<UILabel>("Lab4", grid2.gameObject);
            UILabel lab5 = FindChildComponent<UILabel>("Lab5", grid2.gameObject);
            UILabel lab6 = FindChildComponent<UILabel>("Lab6", grid2.gameObject);
            UILabel lab7 = FindChildComponent<UILabel>("Lab7", grid2.gameObject);
            UILabel lab8 = FindChildComponent<UILabel>("Lab8", grid2.gameObject);
            UILabel lab9 = FindChildComponent<UILabel>("Lab9", grid2.gameObject);
            UILabel lab10 = FindChildComponent<UILabel>("Lab10", grid2.gameObject);
            UILabel lab11 = FindChildComponent<UILabel>("Lab11", grid2.gameObject);
            UILabel lab12 = FindChildComponent<UILabel>("Lab12", grid2.gameObject);
            UILabel lab13 = FindChildComponent<UILabel>("Lab13", grid2.gameObject);

            lab1.text = TableManager.LangTable.ColorLang(47001, LangTable.TextBai, cfg.Exp);
            // Birth is shown after integer division by 100, so 250 displays as 2.
            lab2.text = TableManager.LangTable.ColorLang(47002, LangTable.TextBai, cfg.Birth / 100);
            lab3.text = TableManager.LangTable.ColorLang(47003, LangTable.TextBai, cfg.VisitMax);
            lab4.text = TableManager.LangTable.ColorLang(47004, LangTable.TextBai, cfg.FavourMax);
            lab5.text = TableManager.LangTable.ColorLang(47005, LangTable.TextBai, cfg.VisitChange);
            lab6.text = TableManager.LangTable.ColorLang(47006, LangTable.TextBai, cfg.CultureMAx);
            lab7.text = TableManager.LangTable.ColorLang(47007, LangTable.TextBai, cfg.StageSkip);
            lab8.text = TableManager.LangTable.ColorLang(47008, LangTable.TextBai, cfg.MiracleMax);
            lab9.text = TableManager.LangTable.ColorLang(47009, LangTable.TextBai, cfg.MiracleMax);
            lab10.text = TableManager.LangTable.ColorLang(47010, LangTable.TextBai, cfg.MiracleMax);
            lab11.text = TableManager.LangTable.ColorLang(47011, LangTable.TextBai, cfg.MiracleMax);
            lab12.text = TableManager.LangTable.ColorLang(47012, LangTable.TextBai, cfg.MiracleMax);
            lab13.text = TableManager.LangTable.ColorLang(47013, LangTable.TextBai, cfg.MiracleMax);

            // The inner grid is repositioned per card once its labels have their text.
            grid2.Reposition();
        }

        grid.Reposition();
    }

    /// <summary>
    /// Fills the header from PropStatic.userInfo: the VIP digits, progress toward the next level's
    /// config, the diamond balance and the fixed tab and tip labels.
    /// </summary>
    public void RefreshUI()
    {
        // Looks up the config for VIP + 1. A null result means there is no next level, which is
        // shown as MAX with a full slider.
        VipConfig cfg = TableManager.vipTable.GetVipCfg((ushort)(PropStatic.userInfo.VIP + 1));
        TitleLabel.text = TableManager.LangTable.ColorLang(36007, LangTable.TitleLiang);
        // Uses the same digit rule as the cards: VIP 7 uses "vip_7" alone, while VIP 13 uses
        // "vip_1" and "vip_3" and turns the second sprite back on.
        if (PropStatic.userInfo.VIP <= 9)
        {
            topVipNum1.spriteName = "vip_" + PropStatic.userInfo.VIP;
            topVipNum2.spriteName = string.Empty;
            topVipNum2.gameObject.SetActive(false);
        }
        else
        {
            topVipNum2.gameObject.SetActive(true);
            topVipNum1.spriteName = "vip_1";
            topVipNum2.spriteName = "vip_" + PropStatic.userInfo.VIP % 10;
        }
        topVipNum1.MakePixelPerfect();
        topVipNum2.MakePixelPerfect();
        if (cfg != null)
        {
            // The slider is current exp divided by the next level's Exp, so 300 of 1000 gives 0.3.
            VipSlider.value = PropStatic.userInfo.VIPExp / (float)cfg.Exp;
            vipLab.text = LangTable.TextBai + PropStatic.userInfo.VIPExp + "/" + cfg.Exp + LangTable.E;
            // Remaining exp is the next level's Exp minus current exp; 1000 - 300 = 700. This is
            // passed, together with the next level number, into lang entry 559.
            uint diffVaule = (uint)cfg.Exp - PropStatic.userInfo.VIPExp;
            vipTip.text = TableManager.LangTable.ColorLang(559, LangTable.TextBai, diffVaule, (PropStatic.userInfo.VIP + 1));
        }
        else
        {
            VipSlider.value = 1;
            vipLab.text = "MAX";
            vipTip.text = string.Empty;
        }

        diamondLab.text = LangTable.TextBai + PropStatic.userInfo.GetDiamond() + LangTable.E;
        chargeLab.text = TableManager.LangTable.ColorLang(36007, LangTable.BtnHei); ;
        VipLab.text = TableManager.LangTable.ColorLang(560, LangTable.BtnHei);
        bTip.text = TableManager.LangTable.ColorLang(558, LangTable.TextBai);
    }

    public override void AttachEvent()
    {
        // Subscribes to property notifications for receiver 2 and wires the back button.
        AddPropChangedNotify(2, OnPropertyNetChanged);
        AddChildMouseClickEvent("backBtn", OnBackBtn);
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            // After this event the window requests consume, time card and player info again, hides
            // the mobile waiting overlay and shows a short success HUD.
            case 40963:
                AG_TcpManager.Singleton.SendConsumeGetInfo();
                AG_TcpManager.Singleton.SendTimeCardGetInfo();
                AG_TcpManager.Singleton.SendGetPlayerInfo(PropStatic.userInfo.PlayerID);
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
                { 
                    UICWaiting.HideWaiting();
                }
                UI_ProgressHUD.ShowHud("Charge Success!", 1.5f, true);

                break;
            case 7171:
                // Every marker in rootDic is shown first. When RetCode is 0, each ID listed in the
                // reply hides its marker, and IDs missing from rootDic, such as 7 and 8, are
                // skipped.
                GameServer_Player_Messages.ConsumeGetInfoReply msg = (GameServer_Player_Messages.ConsumeGetInfoReply)eventObj;
                foreach (KeyValuePair<int, GameObject> obj1 in rootDic)
                {
                    obj1.Value.SetActive(true);
                }
                if (msg.RetCode == 0)
                {
                    for (int i = 0; i < msg.ConsumeLength; i++)
                    {
                        int id = (int)msg.Consume(i);
                        if (rootDic.ContainsKey(id))
                            rootDic[id].SetActive(false);
                    }
                }
                break;
            default:
                break;
        }
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        // Closing destroys the window and clears the shared instance.
        Cleanup();
    }

}
