/*
 * Runs a pick-one-of-six reward window. ShowReward stores a callback, opens the window and builds
 * six RewardCell slots numbered 1 to 6; clicking a slot before any pick sends its number to the
 * server and records it in chooseIndex. A successful ArenaChioceBonusReply credits the granted
 * item, fills Bonus from the reply, sets isChoose and refreshes every cell to show its item. Cells
 * other than the picked one schedule HideMark after one second, which sets isClose, and only then
 * does a background click destroy the window and run the stored callback. All of this state lives
 * on the static instance that cells reach through GetInstance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GameServer_Player_Messages;

public class UI_YMRewardAlert : UIWindow
{
	/// <summary>
	/// Set by LoadSelf and cleared by Cleanup and OnDestroy; every RewardCell reads it through
	/// GetInstance, so cells only work while a window exists.
	/// </summary>
	private static UI_YMRewardAlert _instance; 

    GameObject rewardItem;
    UIGrid mGrid;
    GameObject rewardShow;
    UILabel rewardLab;
    /// <summary>
    /// 1-based slot number of the last click, matched against each cell's indexPath after the reply
    /// arrives.
    /// </summary>
    public int chooseIndex;

    /// <summary>
    /// Cell n reads Bonus[n - 1], so slot 6 reads Bonus[5].
    /// </summary>
    List<ItemInfo> Bonus = new List<ItemInfo>();
    public List<RewardCell> cellList = new List<RewardCell>();
    public YMRewardDelegate myDelegate;
    /// <summary>
    /// Reset by ShowReward and set by a successful reply; blocks further slot clicks and lets cells
    /// reveal their items.
    /// </summary>
    public bool isChoose = false;
    /// <summary>
    /// Only HideMark sets this; until then OnBackBtn ignores background clicks.
    /// </summary>
    public bool isClose = false;

    public UI_YMRewardAlert()
    {
        this.WindowLayer = UIManager.LayerID.level2;
    }

    public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy();
			_instance = null;	
		}
	}
	
	public override void OnDestroy ()
    {
        base.OnDestroy();
        UI_YMRewardAlert._instance = null;
    }
	
    public static UI_YMRewardAlert GetInstance() 
    {
    	return _instance;
    }
	
	public static UI_YMRewardAlert LoadSelf()
	{
		if (UI_YMRewardAlert._instance == null)
		{
			// The prefab is loaded once; later calls return the same window.
			UI_YMRewardAlert._instance = UIManager.Singleton.LoadUI<UI_YMRewardAlert>("Prefabs/UI/YaMen/UI_YMRewardAlert.prefab");
		}

		return UI_YMRewardAlert._instance;
	}
	
	public override void OnInit()
	{
        rewardItem = FindChild("rewardItem");
        rewardItem.SetActive(false);

        mGrid = FindChildComponent<UIGrid>("mGrid");
        rewardShow = FindChild("rewardShow");
        rewardShow.SetActive(false);

        rewardLab = FindChildComponent<UILabel>("rewardLab");

    }

    public void ShowReward(YMRewardDelegate reDelegate)
    {
        // Written through _instance, so LoadSelf must have run before ShowReward.
        _instance.myDelegate = reDelegate;
        _instance.isChoose = false;
        ShowWindow();

        CreatRewardItem();
    }

    public void CreatRewardItem()
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        cellList.Clear();

        // Indices 1 through 6 give six cells, matching the Bonus[index - 1] lookup in each cell.
        for(int i = 1; i < 7; i++)
        {
            AddRewardItem(i);
        }
        mGrid.Reposition();
    }

    public void RefreshUI()
    {
        if (isChoose)
        {
            // Reached only when isChoose is true, which the reply handler sets together with item.
            ItemConfig config = TableManager.ItemTable.ItemDic[ (int)item.ItemID ];
            rewardLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_HuoDe) + TableManager.LangTable.GetLang(config.Name) + "+" + item.ItemAmount.ToString();

        }
        rewardShow.SetActive(isChoose);
        UpdateRewardItem();
    }

    //事件通知构造
    public override void AttachEvent()
	{
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("background", OnBackBtn);
    }
    

    ushort Choice;
    ItemInfo item;
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        // The property notification is shared, so every other event type is ignored here.
        if (eventType != NetworkConfig.ArenaChioceBonusReply)
        {
            return;
        }
        
        ArenaChioceBonusReply data = (ArenaChioceBonusReply)eventObj;

        if (data.RetCode == 0)
        {
            isChoose = true;
            PropStatic.propCollection.launchData.Bonus = 0;

            Choice = data.Choice;
            item = (ItemInfo)data.Item;

            // Item 132 is added to QuaExp and item 133 to SkillExp of the hero whose ID is in
            // arenaInfoData; any other item goes into the inventory and the main UI refreshes.
            if (item.ItemID == 132)
            {
                int ltChooseHeroID = (int)PropStatic.propCollection.arenaInfoData.HeroID;
                var hData = PropStatic.propHero.heroDic[ltChooseHeroID];
                hData.QuaExp += item.ItemAmount;
            }
            else if (item.ItemID == 133)
            {
                int ltChooseHeroID = (int)PropStatic.propCollection.arenaInfoData.HeroID;
                var hData = PropStatic.propHero.heroDic[ltChooseHeroID];
                hData.SkillExp += item.ItemAmount;
            }
            else
            {
                PropStatic.propItem.AddItemCount(ref item);
                UIMain.GetInstance().RefreshUI();
            }
            


            // The reply's list replaces the previous one, so reopening never mixes old entries.
            Bonus.Clear();
            for (int i = 0; i < data.BonusLength; i++)
            {
                ItemInfo bonusItem = (ItemInfo)data.Bonus(i);
                Bonus.Add(bonusItem);
            }

            RefreshUI();
        }
        else if (data.RetCode == 799)
        {
            Debug.LogError("ArenaChioceBonusReply Error: " + data.RetCode);
        }
        else
        {
            Debug.LogError("ArenaChioceBonusReply Error: " + data.RetCode);
        }
    }

    public void OnBackBtn (object sender, EventArgs e)
    {
        if (isClose)
        {
            Cleanup();
            // Cleanup runs first, so the callback runs after the static instance has been cleared.
            myDelegate();
        }

    }

    ///////////////////////下面是奖励列表/////////////////
    public void UpdateRewardItem()
    {
        for (int i = 0; i < cellList.Count; i++)
        {
            var epc = cellList[i];
            epc.UpdateItemUI();
        }
    }

    public void AddRewardItem(int index)
    {
        GameObject item = GameObject.Instantiate(rewardItem) as GameObject;
        item.transform.SetParent(mGrid.gameObject.transform);

        RewardCell pcClass = new RewardCell();
        pcClass.InitRewardCell(item, index);

        cellList.Add(pcClass);
    }

    //奖励单元逻辑
    public class RewardCell
    {
        UITexture itemPic;
        ShowNetImage itemImage;
        UISprite mark;
        UILabel nameLab;

        int indexPath;     
        
        public RewardCell()
        {
            
        }

        public void InitRewardCell(GameObject obj, int index)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            itemPic = UnityUtil.FindChild(obj.transform, "itemPic").GetComponent<UITexture>();
            itemImage = UnityUtil.FindChild(obj.transform, "itemPic").GetComponent<ShowNetImage>();
            mark = UnityUtil.FindChild(obj.transform, "mark").GetComponent<UISprite>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();

            indexPath = index;
            mark.enabled = true;

        
            AddMouseClickEvent(obj, (sender, e) =>
            {
                if (UI_YMRewardAlert.GetInstance().isChoose == false)
                {
                    // The index is the one captured when the cell was built.
                    AG_TcpManager.Singleton.SendArenaChioceBonus((ushort)index);
                    UI_YMRewardAlert.GetInstance().chooseIndex = index;
                }

            });

            UpdateItemUI();
        }

        //调用几种状况都需要刷新下状态,外部大调用频繁引用
        public void UpdateItemUI()
        {
            // Before a pick, cells keep their mark and show nothing else.
            if (UI_YMRewardAlert.GetInstance().isChoose)
            {
                if (UI_YMRewardAlert.GetInstance().chooseIndex == indexPath)
                {
                    mark.enabled = false; 
                }
                else
                {
                    // Unpicked cells hide their mark one second later; HideMark also sets isClose,
                    // which enables closing.
                    UI_YMRewardAlert.GetInstance().Invoke( HideMark, 1.0f );
                }

                ItemInfo constData = UI_YMRewardAlert.GetInstance().Bonus[indexPath - 1];
                ItemConfig config = TableManager.ItemTable.ItemDic[(int)constData.ItemID];
                nameLab.text = TableManager.LangTable.GetLang(config.Name) + constData.ItemAmount.ToString();
                
                // Items 132 and 133 use fixed textures; all others use the icon from the item
                // table.
                if (constData.ItemID == 132)
                {
                    itemImage.StartCorTexture("heroOrYm/132.png");
                }
                else if (constData.ItemID == 133)
                {
                    itemImage.StartCorTexture("heroOrYm/133.png");
                }
                else
                {
                    itemImage.StartCorTexture(config.Icon);
                }

            }
        }

        public void HideMark()
        {
            if (mark != null)
            { 
                mark.enabled = false;
            }

            UI_YMRewardAlert.GetInstance().isClose = true;
        }
       
    }

}
