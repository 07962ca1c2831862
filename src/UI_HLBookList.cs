/*
 * Shows a list of upgrade rows from the university table, and gives each row a state based on the
 * level held by the single open instance. RequestBook hides the window and asks the server for the
 * current level and score. The reply stores them, shows the window again, updates the score label
 * and rebuilds the cells. Each BookCellItem reads its row from the instance's ordered wUList and
 * Level, and its button sends an upgrade request. The upgrade reply updates level, score, heroes
 * and player info, then refreshes the cells in place without rebuilding their order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_HLBookList : UIWindow
{

    /// <summary>
    /// One entry per cloned cell, in the same order as wUList, so RefreshBookListUI can walk them
    /// with no lookup.
    /// </summary>
    public List<BookCellItem> bookCells = new List<BookCellItem>();
    /// <summary>
    /// Table rows in display order. Cells keep an index into this list, so it is only reordered in
    /// CreatTableView, which rebuilds the cells at the same time.
    /// </summary>
    private List<UniversityConfig> wUList = new List<UniversityConfig>();
    /// <summary>
    /// Level from the server. 0 means no row is completed yet, and cells then treat row ID 1 as the
    /// next step.
    /// </summary>
    private ushort Level;
    private ulong Score;

	//--------------------------UI控件变量-------------------//
	private static UI_HLBookList _instance;
    private UILabel HanLinExpLab;

    //--------------------------逻辑变量---------------------//

    public UI_HLBookList()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }
	/// <summary>
	/// 关闭窗口
	/// </summary>
	public static void Cleanup()
	{
		// Clears the static reference after destroying, so the next LoadSelf loads a fresh window.
		if (_instance != null)
		{
			_instance.Destroy(true,true);
            _instance = null;
        }
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Also clears the static reference when the window is destroyed by something other than
		// Cleanup, so BookCellItem and LoadSelf never see a destroyed instance.
		_instance = null;
	}
    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public static UI_HLBookList GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// 加载UI窗口
    /// </summary>
    /// <returns></returns>
    public static UI_HLBookList LoadSelf()
    {
        // Loads the prefab only when no instance is open, so repeated calls return the same
        // window.
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HLBookList>("Prefabs/UI/NeiGeHanLin/UI_HLBookList.prefab",true,false);
        }
        return _instance;
    }
    /// <summary>
    /// 寻找控件， 在容器自身调用
    /// </summary>
    public override void OnInit()
    {
        naviLab = this.FindChildComponent<UILabel>("naviLab");
        //窗口控件赋值
        HanLinExpLab = this.FindChildComponent<UILabel>("HanLinExpLab");
        // Template for list cells. It stays inactive and is cloned once per row in CreatTableView.
        BookCell = this.FindChild("BookCell");
        BookCell.SetActive(false);
        ScrollView = this.FindChildComponent<UIScrollView>("ScrollView");
        mGrid = this.FindChildComponent<UIGrid>("mGrid");

        naviLab.text = TableManager.LangTable.GetLang(640);
    }

    UILabel naviLab;

    public void RequestBook()
    {
        // The window stays hidden until the level reply arrives. OnNetPropertyChanged then shows
        // it again.
        this.HideWindow();
        AG_TcpManager.Singleton.SendSocietyGetQuaAddtionLevel();
    }

    public void RefreshUI()
    {
        UniversityConfig qualificationsConfig;
        // Level 0 has no table row of its own, so row 1 is looked up instead.
        if (Level == 0)
        {
            qualificationsConfig = TableManager.UniversityTable.dic[1];
        }
        else
        {
            qualificationsConfig = TableManager.UniversityTable.dic[Level];
        }
        // Language entry 637 is formatted with the score from the latest reply.
        HanLinExpLab.text = TableManager.LangTable.GetLang(637, Score);

    }
    /// <summary>
    /// 添加消息事件 子类重写
    /// </summary>
    public override void AttachEvent()
    {

        // Both server replies, the level query and the upgrade, arrive through this one handler.
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);

        //添加 点击backBtn 事件
        AddChildMouseClickEvent("backBtn", OnBackBtn);
    }

    /// <summary>
    /// 属性变更消息 统一处理
    /// </summary>
    /// <param name="objectID"></param>
    /// <param name="eventType"></param>
    /// <param name="obj"></param>
    /// <param name="eventObj"></param>
    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.SocietyGetQuaAddtionLevelReply:
                {
                    GameServer_Player_Messages.SocietyGetQuaAddtionLevelReply datarep = (GameServer_Player_Messages.SocietyGetQuaAddtionLevelReply)eventObj;
                    // On failure the whole window is closed rather than left hidden.
                    if (datarep.RetCode == 0)
                    {
                        Level = datarep.Level;
                        Score = datarep.Score;
                        
                        ShowWindow();
                        // RefreshUI and CreatTableView both read the Level and Score stored just
                        // above.
                        RefreshUI();
						CreatTableView();

                    }
                    else
                    {
                        Debug.LogError("SocietyGetQuaAddtionLevelReply Error: " + datarep.RetCode);
                        Cleanup();
                    }

                    break;
                }
            case NetworkConfig.SocietyQuaAddtionUpgradeReply:
                {
					// Hides any waiting indicator before the reply code is checked, so it is
					// cleared on every outcome.
					UICWaiting.HideWaiting();
                    GameServer_Player_Messages.SocietyQuaAddtionUpgradeReply datarep = (GameServer_Player_Messages.SocietyQuaAddtionUpgradeReply)eventObj;
                    if (datarep.RetCode == 0)
                    {
                        Level = datarep.Level;
                        Score = datarep.Score;
                        // Each hero in the reply overwrites the local copy through propHero.
                        for (int i = 0; i < datarep.HerosLength; i++)
                        {
                            GameServer_Player_Messages.HeroInfo heroInfo = datarep.Heros(i).Value;
                            PropStatic.propHero.UpdateOneHero(ref heroInfo);
                        }
                        GameServer_Player_Messages.PlayerInfo playerInfo = datarep.Player.Value;
                        PropStatic.UpdateUserInfo(ref playerInfo);
                        // The main window may not be open, so it is refreshed only when an
                        // instance exists.
                        if (UIMain.GetInstance() != null)
                        {
                            UIMain.GetInstance().RefreshUI();
                        }

                        RefreshUI();
                        // Cells are refreshed in place. A row that has just been completed keeps
                        // its position until the next CreatTableView.
                        RefreshBookListUI();
                    }
                    else if (datarep.RetCode == 787)
                    {
                        // Reply code 787 only shows a short message from language entry 641. The
                        // window stays open and Level is unchanged.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(641), 1.5f, true);
                    }
                    else
                    {
                        Debug.LogError("SocietyQuaAddtionUpgradeReply Error: " + datarep.RetCode);
                        Cleanup();
                    }

                    break;
                }

            default: break;
        }
    }

    public void OnBackBtn(object sender, System.EventArgs e)
	{
        Cleanup();
	}

	/// <summary>
	/// 读取表填充UI
	/// </summary>
	public void CreatTableView()
	{  
		//清理现有的物品
			NGUITools.DestroyChildren(mGrid.gameObject.transform);
        
         // The cloned cells were destroyed just above, so their wrapper objects are dropped too.
         bookCells.Clear();

        // Rows with an ID above Level come first, in table order, and completed rows are appended
        // after them. For example, with IDs 1 to 5 and Level 2, wUList becomes 3, 4, 5, 1, 2.
        List<UniversityConfig> qulibcationMaxList = new List<UniversityConfig>();
        wUList.Clear();
        for (int i = 0; i < TableManager.UniversityTable.universityList.Count; i++)
        {
            UniversityConfig data = TableManager.UniversityTable.universityList[i];
            if (data.ID <= Level)
            {
                qulibcationMaxList.Add(data);
            }
            else
            {
                wUList.Add(data);
            }
        }
        wUList.AddRange(qulibcationMaxList);
        for (int i = 0; i < wUList.Count; i++)
        {
            //生成每一个
            GameObject item = UnityEngine.Object.Instantiate(BookCell) as GameObject;
			// SetParent keeps the world position, so InitBookCellItem resets the local position
			// and scale afterwards.
			item.transform.SetParent(mGrid.gameObject.transform);
            BookCellItem bookitem = new BookCellItem();
            // Index i is the row's position in wUList, which the cell uses for all later lookups.
            bookitem.InitBookCellItem(item, i);
            bookCells.Add(bookitem);
        }

        // Lays out the new children and scrolls the view back to its start.
        mGrid.Reposition();
        ScrollView.ResetPosition();
    }

	private UIScrollView ScrollView;
	private UIGrid mGrid;
	private GameObject BookCell;

    public void RefreshBookListUI()
    {
        foreach (var item in bookCells)
        {
            item.RefreshBookItemUI();
        }
    }
    public class BookCellItem
	{

		private UISprite kuang;
		private UISprite btn;
		private UILabel btnLabel;
		private UILabel LvLab;
		private UILabel EffectLab;
		private UILabel NeedLab;
		private UISprite Complete;
		private UISprite unlucked;
		private UILabel unluckedLab;

        private int indexPath;
        public BookCellItem()
        {

        }

        public void InitBookCellItem(GameObject cellObj, int index)
        {
            // The clone copies the inactive template, so it must be activated here.
            cellObj.SetActive(true);
            cellObj.transform.localPosition = Vector3.zero;
            cellObj.transform.localScale = Vector3.one;

            kuang = UnityUtil.FindChild(cellObj.transform, "kuang").GetComponent<UISprite>();
        btn = UnityUtil.FindChild(cellObj.transform, "btn").GetComponent<UISprite>();
        btnLabel  = UnityUtil.FindChild(cellObj.transform, "btnLabel").GetComponent<UILabel>();
        LvLab  = UnityUtil.FindChild(cellObj.transform, "LvLab").GetComponent<UILabel>();
        EffectLab   = UnityUtil.FindChild(cellObj.transform, "EffectLab").GetComponent<UILabel>();
        NeedLab   = UnityUtil.FindChild(cellObj.transform, "NeedLab").GetComponent<UILabel>();
        Complete   = UnityUtil.FindChild(cellObj.transform, "Complete").GetComponent<UISprite>();
        unlucked   = UnityUtil.FindChild(cellObj.transform, "unlucked").GetComponent<UISprite>();
        unluckedLab   = UnityUtil.FindChild(cellObj.transform, "unluckedLab").GetComponent<UILabel>();

            btnLabel.text = TableManager.LangTable.GetLang(642);
            unluckedLab.text = TableManager.LangTable.GetLang(968);
            indexPath = index;
			// Relies on the static instance and on CreatTableView having filled wUList before this
			// cell was created.
			UniversityConfig universityConfig = UI_HLBookList._instance.wUList[index];
			// QuaId links the row to the qualifications table, whose QuaType picks the frame
			// sprite below.
			QualificationsConfig qualificationsConfig = TableManager.QualificationsTabel.quaDic[universityConfig.QuaId];

            LvLab.text = universityConfig.ID.ToString();
            EffectLab.text = TableManager.LangTable.GetLang(universityConfig.Des);
            NeedLab.text = TableManager.LangTable.GetLang(643, universityConfig.Consume);
            // QuaType values other than 1 to 4 leave the frame sprite as set in the prefab.
            if (qualificationsConfig.QuaType == 1)
			{
				kuang.spriteName = "hong";
			}
			else if (qualificationsConfig.QuaType == 2)
			{
				kuang.spriteName = "lan";
			}
			else if (qualificationsConfig.QuaType == 3)
			{
				kuang.spriteName = "huang";
			}
			else if (qualificationsConfig.QuaType == 4)
			{
				kuang.spriteName = "zi";
			}

			RefreshBookItemUI();
		}

		public void RefreshBookItemUI()
		{
            // The state comes from comparing the row ID with Level. With Level 2, row 3 gets the
            // upgrade button, rows 4 and up show the locked marker, and rows 1 and 2 show the
            // complete mark.
            UniversityConfig config = UI_HLBookList._instance.wUList[indexPath];
            //状态 有数据
            if (UI_HLBookList._instance.Level > 0)
			{
                //显示更新按钮
                if (UI_HLBookList._instance.Level == config.ID - 1)
				{
					// This row is exactly one above the current level, so it is the only one that
					// can be upgraded.
					unlucked.gameObject.SetActive(false);
					Complete.enabled = false;
					btn.gameObject.SetActive(true);

					// The click sends the upgrade request. The window's OnNetPropertyChanged
					// handles the reply.
					UIWindow.AddMouseClickEvent(btn.gameObject, delegate(System.Object sender1, System.EventArgs e1)
					{
						AG_TcpManager.Singleton.SendSocietyQuaAddtionUpgrade();
					});
				}
                
                else if (UI_HLBookList._instance.Level < config.ID - 1)
				{
					// Rows two or more above the level stay locked.
					unlucked.gameObject.SetActive(true);
					Complete.enabled = false;
					btn.gameObject.SetActive(false);

				}
				else
				{
					// Row ID at or below Level means the row is completed.
					unlucked.gameObject.SetActive(false);
					Complete.enabled = true;
					btn.gameObject.SetActive(false);
				}
			}
            //Level等于0状态
			else
			{
                //当前ID1为第一级
                if(config.ID == 1)
                {
					// With Level 0, only row 1 can be upgraded, and every other row is locked.
					unlucked.gameObject.SetActive(false);
					Complete.enabled = false;
					btn.gameObject.SetActive(true);

					UIWindow.AddMouseClickEvent(btn.gameObject, delegate(System.Object sender1, System.EventArgs e1)
					{
						AG_TcpManager.Singleton.SendSocietyQuaAddtionUpgrade();
					});
				}
                else
                {
					unlucked.gameObject.SetActive(true);
					Complete.enabled = false;
					btn.gameObject.SetActive(false);
				}
			}

		}
    }
}
