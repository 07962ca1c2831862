/*
 * Lists four fixed item ids as rows with a use button, sends a request to use one of them on a
 * girl, and applies the server's reply. LoadSelf creates the single shared instance, and OnInit
 * builds the rows once. RefreshUI must then be given a girl's data before a button is pressed,
 * because it sets the girl id the requests carry. Replies come back through the property
 * notification registered in AttachEvent. That handler writes the item, girl, hero and player data
 * into the shared stores and then redraws this window, the girl list, the girl view and the main
 * UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;

/// <summary>
/// 红颜奖励物品弹出窗
/// </summary>
public class UI_GirlRewardAlert : UIWindow
{
    private static UI_GirlRewardAlert _instance;

    public UILabel titleLabel;

    public UILabel Exp_lab;
    public UILabel affi_lab;

    /// <summary>
    /// Set only by RefreshUI; before that it holds the default 0, and a button click would send
    /// that value.
    /// </summary>
    private int girlId;

    /// <summary>
    /// One entry per id in InitUI whose config exists, in id order. A missing config skips its row,
    /// so a list index can differ from the number in its Item child name.
    /// </summary>
    public List<ItemObj> itemObjs = new List<ItemObj>();
    /// <summary>
    /// Holds one reward item's inventory data and config together with the widgets of its row, so
    /// the click handler and RefreshUI can reach both.
    /// </summary>
    public class ItemObj
    {
        public ItemData data;
        public ItemConfig cfg;
        public UILabel itemTitleLab;
        public UILabel itemNumLab;
        public UILabel itemDecLab;
        public UILabel useLab;
        public GameObject upBtnObj;
        public UI_Item item;
    }

    public UI_GirlRewardAlert()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy(true);
            _instance = null;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    public static UI_GirlRewardAlert GetInstance()
    {
        return _instance;
    }

    public static UI_GirlRewardAlert LoadSelf()
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_GirlRewardAlert>("Prefabs/UI/HongYan/UI_GirlRewardAlert.prefab", true, false);
        }

        return _instance;
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = FindChildComponent<UILabel>("titleLabel");

        Exp_lab = FindChildComponent<UILabel>("Exp_lab");
        affi_lab = FindChildComponent<UILabel>("affi_lab");

        InitUI();

    }

    public void InitUI()
    {
        titleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_ShangCiHongYan, LangTable.TitleLiang);


        // Row i is bound to the child named Item(i+1), so these ids map to Item1 through Item4 in
        // this order.
        int[] ids = { 111, 112, 113, 114 };
        for (int i = 0; i < ids.Length; i++)
        {
            ItemConfig cfg = null;
            TableManager.ItemTable.ItemDic.TryGetValue(ids[i], out cfg);
            if (null != cfg)
            {
                ItemObj obj = new ItemObj();
                // The click handler and RefreshUI read ItemAmount from the object stored here
                // rather than looking the item up again.
                obj.data = PropStatic.propItem.GetItemById(cfg.ID);
                obj.cfg = cfg;
                //图标
                GameObject go = FindChild("Item" + (i + 1));

                GameObject itemObj = FindChild(go.transform, "ItemObj").gameObject;
                obj.item = UI_Item.LoadSelf();

                obj.item.InitItem(obj.data.ItemID, 0, itemObj);

                obj.itemTitleLab = FindChild(go.transform, "itemTitleLab").GetComponent<UILabel>();
                obj.itemNumLab = FindChild(go.transform, "itemNumLab").GetComponent<UILabel>();
                obj.itemDecLab = FindChild(go.transform, "itemDecLab").GetComponent<UILabel>();
                obj.useLab = FindChild(go.transform, "useLab").GetComponent<UILabel>();
                obj.upBtnObj = FindChild(go.transform, "useBtn").gameObject;

                obj.itemTitleLab.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TextYellow);
                obj.itemDecLab.text = TableManager.LangTable.ColorLang(cfg.Explain1, LangTable.TextBai);

                obj.useLab.text = TableManager.LangTable.ColorLang(LangKey.UIHero_Use, LangTable.BtnHei);

                // The handler captures this iteration's obj and cfg. A stored amount of zero or
                // less shows a prompt naming the item and sends nothing. Otherwise each click
                // requests one item for the girl id the window holds at click time.
                UIWindow.AddMouseClickEvent(obj.upBtnObj, delegate (object sender, EventArgs e)
                {
                    if (obj.data.ItemAmount <= 0)
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(782, TableManager.LangTable.GetLang(cfg.Name)), 1.5f);
                        return;
                    }
                    AG_TcpManager.Singleton.SendRewardItemGirl(girlId, obj.data.ItemID, 1);
                });

                itemObjs.Add(obj);
            }
        }
    }

    public void RefreshUI(GirlData data)
    {
        Exp_lab.text =data.Intimacy.ToString();
        affi_lab.text = data.Charm.ToString();
        // Stores the girl id that the use buttons send with their requests.
        girlId = (int)data.GirlID;

        for (int i = 0; i < itemObjs.Count; i++)
        {
            // Each count is read from the row's stored item data, so it shows the amounts current
            // when this runs, for example "quantity 3" after wrapping in the white and dark colour
            // tags.
            itemObjs[i].itemNumLab.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UI_ShuLiang)+ itemObjs[i].data.ItemAmount+ LangTable.TextAn;
        }
    }

    public override void AttachEvent()
    {
        base.AttachEvent();
        AddChildMouseClickEvent("closeBtn", OnCloseBtn);

        // Server replies reach OnPropertyNetChanged through this registration; only the
        // RewardItemGirlReply event type is handled there.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }

    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.RewardItemGirlReply:
                {
                    // On success the parts of the reply are applied in a fixed order: item count,
                    // girl, hero, then player. The windows are redrawn only afterwards, so they
                    // read the updated shared data.
                    RewardItemGirlReply reply = (GameServer_Player_Messages.RewardItemGirlReply)eventObj;
                    if (reply.RetCode == (uint)ErrorCode.Success)
                    {
                        if (reply.Item != null)
                        {
                            ItemInfo info = (ItemInfo)reply.Item;
                            PropStatic.propItem.SetItemCount(ref info);
                            var cfg = TableManager.ItemTable.MyItemForId((int)info.ItemID);
                            
                            // Ids 111 and 112 pick prompt text 894 and every other id picks 895,
                            // each formatted with the item's ClassValue1.
                            if (cfg.ID == 111 || cfg.ID == 112)
                            {
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(894, cfg.ClassValue1));
                            }
                            else
                            {
                                HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(895, cfg.ClassValue1));
                            }
                        }

                        GirlData _gData = null;
                        if (reply.Girl != null)
                        {
                            GirlInfo girlInfo = (GirlInfo)reply.Girl;
                            _gData = PropStatic.propGirl.UpdateGirlData(ref girlInfo);
                        }

                        if (reply.Hero != null)
                        {
                            var heroInfo = (HeroInfo)reply.Hero;
                            PropStatic.propHero.UpdateOneHero(ref heroInfo);
                        }

                        if (reply.Player != null)
                        {
                            var playerInfo = (PlayerInfo)reply.Player;
                            PropStatic.UpdateUserInfo(ref playerInfo);

                            // The text returned by GetShiLi is parsed as ulong, which throws on
                            // non-numeric text. The result feeds achievement and main task
                            // progress under key 3.
                            ulong score = ulong.Parse(PropStatic.userInfo.GetShiLi());
                            AchievementTable.achievementRedNoti.AchievementChanged(3, score);
                            MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(3, false, score);
                        }

                        // Expects the girl list window to exist when a successful reply arrives,
                        // since its instance is used without a check.
                        UI_GirlListView.GetInstance().alreadyClass.UpdateAlreadyGirlItem();
                        // _gData stays null when the reply carries no girl, so this call and
                        // the GirlID read below are skipped then.
                        if (_gData != null) RefreshUI(_gData);

                        // The girl view is redrawn only when the reply carried a girl and that
                        // girl's id is found in the girl table; UI_GirlView's instance is then
                        // used without a check.
                        GirlConfig _GCfg = null;
                        if (_gData != null) TableManager.GirlTable.dic.TryGetValue((int)_gData.GirlID, out _GCfg);
                        if (_GCfg != null)
                        {
                            UI_GirlView.GetInstance().RefreshUI(_gData, _GCfg);
                        }
                       
                        // Main task key 29 advances by one on every successful reply, whatever
                        // item was used.
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(29, true, 1);
                        UIMain.GetInstance().RefreshUI();
                    }
                    else
                    {
                        // A failed reply changes no data and only logs the return code.
                        Debug.Log("RewardItemGirlReply Code: " + reply.RetCode);
                    }

                }
                break;
        }
    }

    public void OnCloseBtn(object sender, EventArgs e)
    {
        Cleanup();
    }
}
