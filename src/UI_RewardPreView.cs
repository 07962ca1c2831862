using System;
using AG;
using Effect;
using GameData;
using GameMath;
using GameObjectPool;
using GameServer_Hero_Messages;
using GameServer_Player_Messages;
using SPELLGame_RU;
using SPELLGame_RU.WorldObj.logic;
using UnityEngine;

/// <summary>
/// Popup that lists the possible drops of one activity chest; only one instance exists at a time,
/// held in _instance.
/// </summary>
public class UI_RewardPreView : UIWindow
{
    public class ItemObject
    {
        UI_Item uiItem;

        /// <summary>
        /// Each cell is a copy of the hidden ItemObj template, so it must be switched on and its
        /// transform reset after reparenting.
        /// </summary>
        public void InitItemObject(GameObject obj, int itemId)
        {
            obj.SetActive(true);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            uiItem = UI_Item.LoadSelf();
            uiItem.InitItem(itemId, 0, obj);
            uiItem.SetEffect(true);
            // Tapping an item opens its description window, keyed by the item id the cell was
            // built with.
            uiItem.m_clickCallBack = (UI_Item itemObj) =>
            {
                UI_BagItemDesc.LoadSelf(itemObj.mItemId).ShowWindow();
            };
        }
    }

    public DailyTaskDropConfig taskDropConfig = new DailyTaskDropConfig();
    public int index;
    private static UI_RewardPreView _instance = null;


    private UILabel titleLabel;
    private UILabel obtainDescLab;
    private UILabel conditionLab;
    private UIGrid mGrid;
    private GameObject ItemObj;
    public UI_RewardPreView()
    {
        WindowLayer = UIManager.LayerID.level2;
    }

    /// <summary>
    /// Destroys the window and clears the static reference so the next LoadSelf builds a fresh one.
    /// </summary>
    public static void Cleanup()
    {
        if (null != _instance)
        {
            _instance.Destroy();
            _instance = null;
        }
    }


    public static UI_RewardPreView GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Clears _instance here too, so a window destroyed some other way is not reused through a dead
    /// reference.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;
    }

    /// <summary>
    /// index is a zero-based position in dropList; chest 1 passes 0. A window that is already open
    /// is refreshed in place.
    /// </summary>
    public static UI_RewardPreView LoadSelf(int index)
    {
        if (null == _instance)
        {
            _instance = UIManager.Singleton.LoadUI<UI_RewardPreView>(
                "Prefabs/UI/TaskReward/UI_RewardPreView.prefab",
                needManage: false);
        }
        _instance.index = index;
        _instance.RefreshUI();

        return _instance;
    }

    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        obtainDescLab = FindChildComponent<UILabel>("obtainDescLab");
        conditionLab = FindChildComponent<UILabel>("conditionLab");
        mGrid = FindChildComponent<UIGrid>("mGrid");
        ItemObj = FindChild("ItemObj");
        // The template stays hidden so it never shows among the grid cells; only its copies are
        // activated.
        ItemObj.SetActive(false);

    }

    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(LangKey.UITask_JiangLiYuLan);
        // Throws if index is outside dropList, so the caller must pass a valid zero-based chest
        // index.
        taskDropConfig = TableManager.DailyTaskDropTable.dropList[index];
        obtainDescLab.text = TableManager.LangTable.GetLang(LangKey.UITask_JieSuoTiaoJian, taskDropConfig.Integral);
        conditionLab.text = TableManager.LangTable.GetLang(LangKey.UITask_JiLvHuoDe);

        UpdateItem();
        
    }
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }


    public void OnBackBtn(object sender, EventArgs e)
    {
        Cleanup();
    }

    public void UpdateItem()
    {
        // Old cells are removed first so that repeated refreshes do not stack items from earlier
        // chests.
        NGUITools.DestroyChildren(mGrid.gameObject.transform);

        // count is incremented but never read.
        int count = 0;

        // Slots with an id of zero or below are empty and are skipped; up to eight cells can be
        // shown.
        if (taskDropConfig.ItemId1 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId1);
        }
        if (taskDropConfig.ItemId2 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId2);
        }
        if (taskDropConfig.ItemId3 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId3);
        }
        if (taskDropConfig.ItemId4 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId4);
        }
        if (taskDropConfig.ItemId5 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId5);
        }
        if (taskDropConfig.ItemId6 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId6);
        }
        if (taskDropConfig.ItemId7 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId7);
        }
        if (taskDropConfig.ItemId8 > 0)
        {
            count++;
            AddItemCell(taskDropConfig.ItemId8);
        }
        // Lays the new cells out only after all of them have been added.
        mGrid.Reposition();
    }

    public void AddItemCell(int itemId)
    {
        GameObject item = UnityEngine.Object.Instantiate<GameObject>(ItemObj);
        item.transform.SetParent(mGrid.gameObject.transform);
        ItemObject itemobj = new ItemObject();
        itemobj.InitItemObject(item, itemId);
    }

}
