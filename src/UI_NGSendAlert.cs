/*
 * Shows a window for picking up to five heroes to send to one cabinet event, and sends that choice
 * to the server. LoadSelf creates or reuses the single static instance, stores the event id and
 * calls RefreshUI. RefreshUI loads the event's config and the available hero ids, then builds the
 * lower hero grid and the five top slots. The nested cell classes read and change sendList through
 * the static _instance, so they work only while the window exists. After each change they refresh
 * the top slots and the summed attribute label. Confirm asks the player to spend an item picked by
 * cabinet level before the hero ids are sent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UI_NGSendAlert : UIWindow
{
	/// <summary>
	/// Set by LoadSelf and cleared by Cleanup or OnDestroy. The nested cell classes reach the
	/// window only through this field.
	/// </summary>
	private static UI_NGSendAlert _instance; 

	private UILabel titleLabel;
	private UILabel needAtt;
	private UILabel currentAtt;
	private UILabel dispatchLab;
	private UIScrollView ScrollView;
	private GameObject heroItemObj;
	private UIGrid mGrid; 
	private GameObject chooseHeroObj;
	private UIGrid topGrid;
	private UILabel dispatcDesc;
	/// <summary>
	/// Cabinet event id passed to LoadSelf. It is used as the key into CabinetTable and is sent
	/// with the chosen heroes on confirm.
	/// </summary>
	public ushort eventId; 
	
	/// <summary>
	/// One cell per hero id in the lower grid, so a removal from a top slot can refresh the
	/// matching hero cell.
	/// </summary>
	public Dictionary<uint,HeroItem> heroItemDic = new Dictionary<uint, HeroItem>();
	/// <summary>
	/// Always the five top slots built by CreatTopTable, in slot order.
	/// </summary>
	public List<ChooseHeroItem> chooseItemList = new List<ChooseHeroItem>();
	public CabinetConfig cabinetConf = new CabinetConfig();

	/// <summary>
	/// Chosen hero ids, capped at five by the dispatch click handler. Order matters because top
	/// slot i shows sendList[i].
	/// </summary>
	public List<uint> sendList = new List<uint>();
	/// <summary>
	/// Available hero ids taken from the stage data on each RefreshUI. The lower grid gets one cell
	/// per entry.
	/// </summary>
	public List<uint> heroList = new List<uint>();

	public UI_NGSendAlert():base()
	{
		WindowLayer = UIManager.LayerID.level2; 
	}

	public static void Cleanup()
	{
		if(_instance != null)
		{
			_instance.Destroy(true, true);
			_instance = null;
		}
	}
	
	public static UI_NGSendAlert GetInstance()
	{
		return _instance ; 
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null ;

	}
	
	public static UI_NGSendAlert LoadSelf(ushort eventId)
	{
		if (_instance == null) 
		{
			// _instance is assigned before RefreshUI runs. This matters because the cell init code
			// reads _instance.cabinetConf and _instance.sendList.
			_instance = UIManager.Singleton.LoadUI<UI_NGSendAlert>("Prefabs/UI/NeiGeHanLin/UI_NGSendAlert.prefab",true,false);

		} 
		_instance.eventId = eventId; 
		// sendList is not cleared here, so heroes chosen earlier stay chosen while the window
		// lives.
		_instance.RefreshUI (eventId);
		return _instance; 
	}
	
	public override void OnInit()
	{
		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		needAtt = FindChildComponent<UILabel> ("needAtt");
		currentAtt = FindChildComponent<UILabel> ("currentAtt");
		dispatchLab = FindChildComponent<UILabel> ("dispatchLab");
		ScrollView = FindChildComponent<UIScrollView> ("ScrollView");
		heroItemObj = FindChild ("heroItemObj");
		// The template is hidden so only its clones show. Each clone is activated again in
		// InitHeroItem.
		heroItemObj.SetActive (false);
		mGrid = FindChildComponent<UIGrid> ("mGrid");
		chooseHeroObj = FindChild ("chooseHeroObj");
		chooseHeroObj.SetActive (false);
		topGrid = FindChildComponent<UIGrid> ("topGrid");
		dispatcDesc = FindChildComponent<UILabel>("dispatcDesc");
		titleLabel.text = TableManager.LangTable.GetLang (966);

	}

	public void RefreshUI(ushort eventId)
	{
		dispatchLab.text = TableManager.LangTable.GetLang (676);
		dispatcDesc.text = TableManager.LangTable.GetLang (677);
		// cabinetConf must be set before CreatHeroTable and RefreshCurrentAtt run, since both read
		// CabinetType from it.
		cabinetConf = TableManager.CabinetTable.cabinetDic [(int)eventId];
		heroList = PropStatic.propStage.cabinetInfoData.AvailableHeros;
		needAtt.text = TableManager.LangTable.GetLang (664) + TableManager.LangTable.GetLang (cabinetConf.CabinetTypeDes);
        RefreshCurrentAtt();
		CreatHeroTable ();
		CreatTopTable ();
    }
    /// <summary>
    /// Sums one attribute over the chosen heroes, with CabinetType picking the attribute: 1 attack,
    /// 2 intelligence, 3 policy, 4 charm, 5 totalProperty. Any other type adds nothing. For
    /// example, type 2 with heroes of intelligence 120 and 80 shows 200. An empty sendList shows 0.
    /// </summary>
    public void RefreshCurrentAtt()
    {
        ulong att = 0;
        foreach (int heroId in sendList)
        {
            HeroData hero = PropStatic.propHero.heroDic[heroId];
            if (cabinetConf.CabinetType == 1)
            {
                att += hero.Attack;
            }
            else if (cabinetConf.CabinetType == 2)
            {
                att += hero.Intelligence;
            }
            else if (cabinetConf.CabinetType == 3)
            {
                att += hero.Policy;
            }
            else if (cabinetConf.CabinetType == 4)
            {
                att += hero.Charm;
            }
            else if (cabinetConf.CabinetType == 5)
            {
                att += hero.totalProperty;
            }
        }
        currentAtt.text = TableManager.LangTable.GetLang(678) + att.ToString();
	}
	public override void AttachEvent() 
	{
		AddChildMouseClickEvent ("closeBtn", OnBackBtn); 
		AddChildMouseClickEvent ("confirmBtn", OnConfirmBtn); 
	}

	public void OnBackBtn(object sender, System.EventArgs e)
	{
		Cleanup ();
	}
	
	public void OnConfirmBtn(object sender, System.EventArgs e)
	{
		// With no heroes chosen, only a notice is shown and nothing is sent.
		if (sendList.Count > 0) {
			int lv = cabinetConf.CabinetLv;
			// Cabinet level picks the item to spend: level 1 gives 231, 2 gives 232 and 3 gives
			// 233. Any other level keeps the default 231.
			int itemId = 231;
			if(lv == 1)
			{
				itemId = 231;
			}else if(lv == 2){
				itemId = 232;
			}else if(lv == 3){
				itemId = 233;
			}
			ItemConfig itemConf = TableManager.ItemTable.ItemDic [itemId];
	        string itemName = TableManager.LangTable.GetLang (itemConf.Name);
			string sendContent = TableManager.LangTable.GetLang(679, itemName,itemName);

            string surestr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
			string cancelstr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
			UIMessage.ShowTwo(itemId,sendContent, surestr, cancelstr, (string sss) =>
              {
                // The item count is checked when the player confirms, not when the dialog opens.
                // The hero ids are sent only if at least one of that item is held.
                if (PropStatic.propItem.MyItemCountForId (itemId) > 0) {
                  AG_TcpManager.Singleton.SendCabinetSendHero (eventId, sendList);
                  UICWaiting.ShowWaiting ();
                } else {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);            
                }
                return true;
            }, (string sss) =>
              {
                  return true;
              });
	    }else{
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(680), 1.5f, true);
        }
	}

	public void CreatHeroTable()
	{
		// Old cells are destroyed before new ones are built. heroItemDic entries are overwritten
		// by hero id rather than cleared.
		NGUITools.DestroyChildren (mGrid.transform);
		for (int i = 0; i < heroList.Count; i++) {
			GameObject cellObj = UnityEngine.Object.Instantiate (heroItemObj) as GameObject;
			cellObj.transform.SetParent(mGrid.transform);
			HeroItem item = new HeroItem ();
			item.InitHeroItem(cellObj,heroList[i]);
			heroItemDic[heroList[i]] = item ; 
		}
		// The grid is laid out and the scroll view reset only after all cells are parented, so the
		// new cells get positions.
		mGrid.Reposition ();
		ScrollView.ResetPosition();
	}

	/// <summary>
	/// Called when a hero leaves a top slot, so its lower cell shows the dispatch button again.
	/// </summary>
	public void UpDateHeroTable(uint heroId)
	{
		HeroItem item = heroItemDic [heroId];
		item.UpdateHeroCellUI ();
	}

	public void CreatTopTable()
	{
		NGUITools.DestroyChildren (topGrid.transform);
		chooseItemList.Clear ();
		// The five slots match the cap of five in the dispatch click handler. Empty slots show a
		// placeholder.
		for (int i = 0; i < 5; i++) {
			GameObject cellObj = UnityEngine.Object.Instantiate (chooseHeroObj) as GameObject;
			cellObj.transform.SetParent(topGrid.transform);
			ChooseHeroItem item = new ChooseHeroItem ();
			item.InitChooseHeroItem(cellObj,i);
			chooseItemList.Add(item);
		}
		topGrid.Reposition ();
	}

	public void RefreshTopTableUI()
	{
		foreach (ChooseHeroItem item in chooseItemList) {
			item.RefreshTopCellUI();
		}
	}

	/// <summary>
	/// One row in the lower grid. It shows a hero's rank frame, picture, name, level and the
	/// attribute that the cabinet type asks for. Its button adds the hero to sendList.
	/// </summary>
	public class HeroItem
	{
		UISprite HeroKuang;
		ShowNetImage HeroPic; 
		UILabel nameLab;
		UILabel levelLab;
		UILabel attLab;
		UISprite dispatchBtn;
		UILabel dispatchLab;
		UISprite dispatch;
		uint heroId;

		public void InitHeroItem(GameObject itemObj,uint heroId)
		{
			itemObj.SetActive (true);
			// Clones come from Instantiate at the template's transform. Resetting position and
			// scale makes UIGrid place every cell alike.
			itemObj.transform.localPosition = Vector3.zero;
			itemObj.transform.localScale = Vector3.one;
			HeroKuang = UnityUtil.FindChild (itemObj.transform, "HeroKuang").GetComponent<UISprite> ();
			HeroPic = UnityUtil.FindChild (itemObj.transform, "HeroPic").GetComponent<ShowNetImage> ();
			nameLab = UnityUtil.FindChild (itemObj.transform, "nameLab").GetComponent<UILabel> ();
			levelLab = UnityUtil.FindChild (itemObj.transform, "levelLab").GetComponent<UILabel> ();
			attLab = UnityUtil.FindChild (itemObj.transform, "attLab").GetComponent<UILabel> ();
			dispatchBtn = UnityUtil.FindChild (itemObj.transform, "dispatchBtn").GetComponent<UISprite> ();
			dispatchLab = UnityUtil.FindChild (itemObj.transform, "dispatchLab").GetComponent<UILabel> ();
			dispatch = UnityUtil.FindChild (itemObj.transform, "dispatch").GetComponent<UISprite> ();
			dispatchLab.text = TableManager.LangTable.GetLang(676); 
			this.heroId = heroId;
			HeroData heroData = PropStatic.propHero.heroDic[(int)heroId];
			HeroConfig heroConf = TableManager.HeroTable.heroDic[(int)heroId];
			RankConfig rankConf = TableManager.RankTabel.GetRankOnRankId(heroData.RankID);
			HeroKuang.spriteName = RankTable.GetRankIconStrOnId(rankConf.Rank);
			HeroPic.StartCorTexture(heroConf.Icon2);
			HeroPic.gameObject.transform.localPosition = new Vector3(heroConf.TransformX,heroConf.TransformY,0);
			HeroPic.m_uiTexture.width = heroConf.Size1;
			HeroPic.m_uiTexture.height = heroConf.Size2;
			nameLab.text = TableManager.LangTable.GetLang(heroConf.Name);
			levelLab.text = TableManager.LangTable.GetLang(681,heroData.Level); 
			// Uses the same CabinetType mapping as RefreshCurrentAtt, so the row shows the
			// attribute that counts toward the total. Any other type leaves the label unchanged.
			if(UI_NGSendAlert._instance.cabinetConf.CabinetType == 1)
			{
				attLab.text = TableManager.LangTable.GetLang(682,heroData.Attack);
			}else if(UI_NGSendAlert._instance.cabinetConf.CabinetType == 2)
			{
				attLab.text = TableManager.LangTable.GetLang(683,heroData.Intelligence);
			}else if(UI_NGSendAlert._instance.cabinetConf.CabinetType == 3)
			{
				attLab.text = TableManager.LangTable.GetLang(684,heroData.Policy); 
			}else if(UI_NGSendAlert._instance.cabinetConf.CabinetType == 4)
			{
				attLab.text = TableManager.LangTable.GetLang(685,heroData.Charm); 
			}else if(UI_NGSendAlert._instance.cabinetConf.CabinetType == 5)
			{
				attLab.text = TableManager.LangTable.GetLang(686,heroData.totalProperty);
			}

			UIWindow.AddMouseClickEvent( dispatchBtn.gameObject,(sender,e)=>
			{
				// Clicking a hero that is already chosen does nothing. A sixth choice shows a
				// notice instead of being added.
				if(!UI_NGSendAlert._instance.sendList.Contains(heroId))
				{
					if(UI_NGSendAlert._instance.sendList.Count < 5)
					{
						UI_NGSendAlert._instance.sendList.Add(heroId);
						// This cell is updated directly. The top slots and the total are then
						// refreshed from the new sendList.
						dispatch.enabled = true;
						dispatchBtn.gameObject.SetActive(false);
						UI_NGSendAlert._instance.RefreshTopTableUI();
						UI_NGSendAlert._instance.RefreshCurrentAtt();
					}else{
						UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(687), 1.5f, true); 
					}
				}

			});
			UpdateHeroCellUI ();
		}

		/// <summary>
		/// Syncs the cell with sendList: a chosen hero shows the dispatched mark, and any other
		/// hero shows the button.
		/// </summary>
		public void UpdateHeroCellUI()
		{
			if(UI_NGSendAlert._instance.sendList.Contains(heroId))
			{
				dispatch.enabled = true;
				dispatchBtn.gameObject.SetActive(false);
			}else{
				dispatch.enabled = false;
				dispatchBtn.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// One of the five top slots. Slot index i shows the hero at sendList[i], or a placeholder when
	/// the list is shorter.
	/// </summary>
	public  class ChooseHeroItem
	{
		GameObject substitute; 	
		UISprite HeroBg;
		ShowNetImage HeroPic;
		UISprite ban;
		int indexPath;
		public void InitChooseHeroItem(GameObject itemObj,int index)
		{
			itemObj.SetActive (true);
			itemObj.transform.localPosition = Vector3.zero;
			itemObj.transform.localScale = Vector3.one;
			substitute = UnityUtil.FindChild (itemObj.transform, "substitute").gameObject;
			HeroBg = UnityUtil.FindChild (itemObj.transform, "HeroBg").GetComponent<UISprite> ();
			HeroPic = UnityUtil.FindChild (itemObj.transform, "HeroPic").GetComponent<ShowNetImage> ();
			ban = UnityUtil.FindChild (itemObj.transform, "ban").GetComponent<UISprite> ();
			indexPath = index;
			RefreshTopCellUI ();
			// Removing a hero shifts later heroes one slot left. All slots are therefore
			// refreshed, along with the freed hero's lower cell and the total.
			UIWindow.AddMouseClickEvent( ban.gameObject,(sender,e)=>
			 {
				uint HeroId = UI_NGSendAlert._instance.sendList[indexPath];
				UI_NGSendAlert._instance.sendList.RemoveAt(index);
				UI_NGSendAlert._instance.UpDateHeroTable(HeroId);
				UI_NGSendAlert._instance.RefreshTopTableUI();
				UI_NGSendAlert._instance.RefreshCurrentAtt();
			});
		}

		public void RefreshTopCellUI()
		{
			// For example, with two heroes chosen, slots 0 and 1 show them and slots 2 to 4 show
			// the placeholder.
			if (UI_NGSendAlert._instance.sendList.Count > indexPath) {
				uint heroId = UI_NGSendAlert._instance.sendList [indexPath];
				HeroData heroData = PropStatic.propHero.heroDic [(int)heroId];
				HeroConfig heroConf = TableManager.HeroTable.heroDic [(int)heroId];
				ban.enabled = true;
				substitute.SetActive (false);
				HeroPic.gameObject.SetActive (true); 
				HeroPic.gameObject.transform.localPosition = new Vector3 (heroConf.TransformX, heroConf.TransformY, 0);
				HeroPic.m_uiTexture.width = heroConf.Size1;
				HeroPic.m_uiTexture.height = heroConf.Size2;
				RankConfig rankConf = TableManager.RankTabel.GetRankOnRankId (heroData.RankID);
				HeroBg.spriteName = RankTable.GetRankIconStrOnId (rankConf.Rank);
				HeroPic.StartCorTexture (heroConf.Icon2);
			} else {
				ban.enabled = false;
				substitute.SetActive (true);
				HeroPic.gameObject.SetActive (false);
				// An empty slot shows the rank 1 frame and hides the picture.
				HeroBg.spriteName = RankTable.GetRankIconStrOnId (1);
			}
		}
	}
}
