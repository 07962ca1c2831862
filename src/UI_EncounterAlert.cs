/*
 * Shows a single shared popup for one encounter during a building visit, and runs a follow-up
 * callback when the player clicks it away. LoadSelf creates the window once and caches it in
 * _instance. Cleanup destroys it and clears that cache, and OnDestroy clears the cache as well.
 * AlertShowGirl stores the event data and callback, then RefreshUI fills the labels from the
 * visit, building, item and girl tables according to the NPC type and the attract value.
 * AlertShowNUll shows a random building with the NPC parts hidden instead. Clicking the background
 * runs OnBackBtn, which may open a girl popup, destroys this window and then calls the stored
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UI_EncounterAlert : UIWindow
{
    public EncounterAlertType alertType;

    public VistitEventData eventData = new VistitEventData();

    /// <summary>
    /// Called once by OnBackBtn after the window is cleaned up; when null, closing runs nothing
    /// further.
    /// </summary>
    public EncounterMoveDelegate encounterMoveDelegate;

    /// <summary>
    /// Nonzero only after RefreshUI reaches the attract-10000 branch; OnBackBtn then opens
    /// UI_GirlGetlAlert for this girl. Both Alert methods reset it to 0 so an earlier encounter
    /// does not carry over.
    /// </summary>
    public int MarryGirlId;

    /// <summary>
    /// Shared window used by the static methods; null whenever no window is loaded.
    /// </summary>
    private static UI_EncounterAlert _instance;


    /// <summary>
    /// 建筑名称
    /// </summary>
    private UILabel buildNameLabel;

    /// <summary>
    /// 对话内容
    /// </summary>
    private UILabel dialogueLab;

    /// <summary>
    /// 英雄头像
    /// </summary>
    private ShowNetImage heroIcon;

    /// <summary>
    /// 提示底部
    /// </summary>
    private UISprite alertView;

    /// <summary>
    /// 事组背景
    /// </summary>
    private ShowNetImage bgImage;

    /// <summary>
    /// 英雄名称背景
    /// </summary>
    private UISprite name;

    /// <summary>
    /// 英雄名称
    /// </summary>
    private UILabel nameLab;

    /// <summary>
    /// 奖励背景
    /// </summary>
    private UISprite welfare;

    /// <summary>
    /// 奖励文字
    /// </summary>
    private UILabel welfareLab;

    /// <summary>
    /// 物品父节点
    /// </summary>
	private GameObject itemParent;

    /// <summary>
    /// 物品列表
    /// </summary>
    public List<GameServer_Player_Messages.ItemInfo> itemInfos = new List<GameServer_Player_Messages.ItemInfo>();

    public UI_EncounterAlert()
    {
        WindowLayer = UIManager.LayerID.main;
    }

    /// <summary>
    /// Does nothing when no window exists, so it can be called repeatedly.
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
    /// Clearing the cache here as well means LoadSelf loads a new prefab even if the window was
    /// destroyed some other way than Cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    //维护单例的实现

    public static UI_EncounterAlert GetInstance()
    {
        return _instance;
    }

    public static UI_EncounterAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_EncounterAlert>("Prefabs/UI/XunFang/UI_EncounterAlert.prefab");
        }
        return _instance;
    }

    /// <summary>
    /// itemParent is bound to the same "background" child that AttachEvent makes clickable.
    /// </summary>
    public override void OnInit()
    {
        itemParent = FindChild("background");
        buildNameLabel = FindChildComponent<UILabel>("buildNameLabel");
        dialogueLab = FindChildComponent<UILabel>("dialogueLab");
        heroIcon = FindChildComponent<ShowNetImage>("heroIcon");
        nameLab = FindChildComponent<UILabel>("nameLab");
        welfareLab = FindChildComponent<UILabel>("welfareLab");
        alertView = FindChildComponent<UISprite>("alertView");
        name = FindChildComponent<UISprite>("name");
        welfare = FindChildComponent<UISprite>("welfare");
        bgImage = FindChildComponent<ShowNetImage>("bgImage");
    }
    /// <summary>
    /// The fields are assigned before RefreshUI because RefreshUI reads eventData; MarryGirlId is
    /// reset so that only this event can set it.
    /// </summary>
    public static void AlertShowGirl(VistitEventData eventData, EncounterMoveDelegate moveDelegate = null)
    {
        LoadSelf().ShowWindow();
        _instance.encounterMoveDelegate = moveDelegate;
        _instance.eventData = eventData;
        _instance.MarryGirlId = 0;
        _instance.RefreshUI();
    }

    public static void AlertShowNUll(EncounterMoveDelegate moveDelegate)
    {
        LoadSelf().ShowWindow();
        _instance.MarryGirlId = 0;
        _instance.encounterMoveDelegate = moveDelegate;
        List<BuildingConfig> buildConfigList = new List<BuildingConfig>();
        // Collects every building except key 2 as a candidate for the random pick.
        foreach (int key in TableManager.BuildingTable.buildingDic.Keys)
        {
            if (key != 2)
            {
                buildConfigList.Add(TableManager.BuildingTable.buildingDic[key]);
            }
        }
        // The int overload of Random.Range excludes the upper bound: with 5 candidates, num is 0
        // to 4. An empty list would leave no valid index.
        int num = UnityEngine.Random.Range(0, buildConfigList.Count);
        BuildingConfig config = buildConfigList[num];
        _instance.alertType = EncounterAlertType.EncountNone;

        // With no NPC, the name, reward and portrait elements are hidden, leaving only the
        // building title, dialogue and background.
        _instance.name.enabled = false;
        _instance.welfare.enabled = false;
        _instance.heroIcon.enabled = false;
        _instance.nameLab.enabled = false;
        _instance.welfareLab.enabled = false;

        _instance.buildNameLabel.text = TableManager.LangTable.GetLang(config.BuildingName);
        string buildName = TableManager.LangTable.GetLang(config.BuildingName);
        // The building name is used both as the title and as the argument inserted into the visit
        // text.
        _instance.dialogueLab.text = TableManager.LangTable.GetLang(LangKey.UIVisit_VisitBudingName, buildName);
        _instance.bgImage.StartCorTexture(config.BackIcon);
    }

    /// <summary>
    /// 更新界面信息
    /// </summary>
    public void RefreshUI()
    {
        alertView.gameObject.SetActive(true);

        // The event ID selects the visit config, and that config's BuildingID selects the building
        // whose background is loaded.
        BuildingVisitConfig config = TableManager.BuildingVisitTable.visitDic[(int)eventData.EventID];
        BuildingConfig buildingConfig = TableManager.BuildingTable.buildingDic[config.BuildingID];
        bgImage.StartCorTexture(buildingConfig.BackIcon);

        // NpcType 0 is a plain NPC with fixed text and an optional item reward; any other type
        // goes down the girl path.
        if (config.NpcType == 0)
        {
            dialogueLab.text = TableManager.LangTable.GetLang(config.MarryText);
            if (eventData.ItemID > 0)
            {
                ItemConfig itemConfig = TableManager.ItemTable.ItemDic[(int)eventData.ItemID];
                welfare.enabled = true;
                // The reward line is a color tag, then the item name, "+" and the amount; an item
                // called "X" with amount 3 shows "X+3".
                welfareLab.text = "[F8E1E1FF]" + TableManager.LangTable.GetLang(itemConfig.Name) + "+" + eventData.ItemAmount;
            }
            heroIcon.StartCorTexture(config.NpcIcon);
        }
        else
        {
            // When GirlID is 0, the portrait and dialogue are left unchanged and only the title
            // and name are set below.
            if (eventData.GirlID != 0)
            {
                // The girl config is taken from the visit config's NpcId, while ownership below is
                // checked with eventData.GirlID.
                GirlConfig girlConfig = TableManager.GirlTable.dic[config.NpcId];

                heroIcon.StartCorTexture(girlConfig.Icon1);
                string girlStr = TableManager.LangTable.GetLang(girlConfig.Name);
                // For a girl already owned, the stored intimacy is overwritten with the event's
                // value and an intimacy-up line is shown.
                if (PropStatic.propGirl.girlDic.ContainsKey(eventData.GirlID))
                {
                    welfare.enabled = true;
                    PropStatic.propGirl.girlDic[eventData.GirlID].Intimacy = eventData.Intimacy;
                    dialogueLab.text = TableManager.LangTable.GetLang(config.MarryText);
                    welfareLab.text = "[8ac52f]" + TableManager.LangTable.GetLang(LangKey.UIVisit_IntimacyAdd);
                }
                else
                {
                    welfareLab.text = "";
                    welfare.enabled = false;
                    // Attract chooses one of five texts in bands of 2500; for example, 6000 falls
                    // in 5000 to 7499 and shows NpcText3. Zero or a negative value leaves the
                    // dialogue empty.
                    if (eventData.Attract > 0 && eventData.Attract < 2500)
                    {
                        dialogueLab.text = TableManager.LangTable.GetLang(config.NpcText1, girlStr);
                    }
                    else if (eventData.Attract >= 2500 && eventData.Attract < 5000)
                    {
                        dialogueLab.text = TableManager.LangTable.GetLang(config.NpcText2, girlStr);
                    }
                    else if (eventData.Attract >= 5000 && eventData.Attract < 7500)
                    {
                        dialogueLab.text = TableManager.LangTable.GetLang(config.NpcText3, girlStr);
                    }
                    else if (eventData.Attract >= 7500 && eventData.Attract < 10000)
                    {
                        dialogueLab.text = TableManager.LangTable.GetLang(config.NpcText4, girlStr);
                    }
                    else if (eventData.Attract >= 10000)
                    {
                        // Reaching 10000 also reports progress to the achievement and main-task
                        // counters, marks the girl for the popup shown on close, and requests the
                        // full girl list.
                        dialogueLab.text = TableManager.LangTable.GetLang(config.NpcText5, girlStr);
                        AchievementTable.achievementRedNoti.AchievementChanged(14, 1ul);
                        MainTaskTable.mainTaskRedNoti.MainTaskChangedValue(14, true, 1ul);
                        MarryGirlId = girlConfig.ID;
                        AG_TcpManager.Singleton.SendGetPlayerAllGirl();
                    }
                    else
                    {
                        dialogueLab.text = "";
                    }
                }
            }
        }
        // Title and NPC name are set on every path, after both branches.
        buildNameLabel.text = TableManager.LangTable.GetLang(buildingConfig.BuildingName);
        nameLab.text = TableManager.LangTable.GetLang(config.NpcName);
    }

    public override void AttachEvent()
    {
        base.AttachEvent();

        AddChildMouseClickEvent("background", OnBackBtn);
    }

    /// <summary>
    /// The girl popup is opened before Cleanup, and both MarryGirlId and the callback are read from
    /// this object rather than from _instance, which Cleanup sets to null.
    /// </summary>
    public void OnBackBtn(object sender, EventArgs e)
    {
        if (MarryGirlId != 0)
        {
            UI_GirlGetlAlert.LoadSelf(MarryGirlId).ShowWindow();
        }
        Cleanup();
        if (encounterMoveDelegate != null)
        {
            encounterMoveDelegate();
        }
    }
}
