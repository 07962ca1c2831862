/*
 * Lets the player pick a hero for one of three modes (1, 2 or 3) and passes the chosen hero id to
 * a caller-supplied delegate once the player confirms. LoadSelf creates or reuses the single
 * static window. HeroSelectShow then shows it, fills the header for the mode, stores the mode and
 * delegate, and sends a hero-list request tagged with the mode. UpDataHeroList rebuilds the grid
 * with one HeroCell per entry of PropStatic.propCollection.HerosList. Every HeroCell reads
 * ShowType and myDelegate through the static _instance, so its labels and click handler depend on
 * that instance being set. Cleanup and OnDestroy both clear _instance.
 */
using UnityEngine;

/// <summary>
/// 衙门英雄选择  "Prefabs/UI/YaMen/UI_YMHeroSelect.prefab"
/// </summary>
public class UI_YMHeroSelect : UIWindow
{
	#region Data
	/// <summary>
	/// Called with the chosen hero id, cast to uint, from the confirm callback of a cell's dialog.
	/// Each HeroSelectShow call replaces it.
	/// </summary>
	public YMHeroSelectDelegate myDelegate;
    //1:报复；2:挑战；3:狩猎
    private int ShowType = 1;

    //static Data
    static UI_YMHeroSelect _instance;
    //end
    //ui
    UILabel titleLabel;
    UILabel huntNameLab;
    UILabel huntItemLab;
    UILabel huntDesc;
    UIScrollView scrollView;
    UIGrid mGrid;
    GameObject HeroTmp;
    UILabel noHeroLab;

    #endregion
    #region Function

    public UI_YMHeroSelect()
    {
        
        WindowLayer = UIManager.LayerID.level2;
    }

    /// <summary>
    /// Destroys the window and clears the static reference. Once _instance is null, further calls
    /// do nothing. The close button and every cell outcome except cancel end here.
    /// </summary>
    public static void Cleanup()
    {
        if (_instance != null) {
            _instance.Destroy(true, true);
            _instance = null;
        }
    }

    public static UI_YMHeroSelect GetInstance()
    {
		return _instance;
    }

    /// <summary>
    /// Clearing _instance here means a window destroyed by any other route still lets the next
    /// LoadSelf build a fresh one.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        _instance = null;

    }

    /// <summary>
    /// An existing instance is returned as is, without reloading. Nothing is shown until
    /// HeroSelectShow is called on the result.
    /// </summary>
    public static UI_YMHeroSelect LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_YMHeroSelect>("Prefabs/UI/YaMen/UI_YMHeroSelect.prefab", false, false);
        }
        return _instance;
    }

    /// <summary>
    /// Caches the child widgets by name. huntDesc, noHeroLab and the row template start hidden;
    /// each row cloned from HeroTmp is re-activated in InitHeroCell.
    /// </summary>
    public override void OnInit()
    {
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        huntNameLab = FindChildComponent<UILabel>("huntNameLab");
        huntItemLab = FindChildComponent<UILabel>("huntItemLab");
        huntDesc = FindChildComponent<UILabel>("huntDesc");
        // Only the mode-3 branch of HeroSelectShow enables this label.
        huntDesc.enabled = false;
        scrollView = FindChildComponent<UIScrollView>("scrollView");
        noHeroLab = FindChildComponent<UILabel>("noHeroLab");
        noHeroLab.enabled = false;
        noHeroLab.text = TableManager.LangTable.GetLang(877);
        mGrid = FindChildComponent<UIGrid>("mGrid");
        HeroTmp = FindChild("HeroTmp");
        HeroTmp.SetActive(false);
    }
    /// <summary>
    /// playerName is used only in mode 3, as the format argument of the hunting-target text. The
    /// delegate is stored through _instance, so this is meant to be called on the object LoadSelf
    /// returned. Example: type 3 with 5 of item 141 held shows the item's localized name followed
    /// by ": 5" in huntItemLab.
    /// </summary>
    public void HeroSelectShow(int type, string playerName, YMHeroSelectDelegate selectDelegate)
    {
        ShowWindow();
        ShowType = type;
        _instance.myDelegate = selectDelegate;

        #region ui模块上的文字 ，图标的显示
        if (type == 1)//报复
        {
            titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_Revenge);
            huntNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_InitialConditions);
            // Modes 1 and 2 show the held count of item 53 and mode 3 shows item 141, the same ids
            // a cell checks on click. The count is read once here and is not refreshed while the
            // window stays open.
            int myHuntNum = PropStatic.propItem.MyItemCountForId(53);
            var itemConfig = TableManager.ItemTable.MyItemForId(53);
            string huntStr = string.Format("[c7c7c6]{0}: {1}",
                TableManager.LangTable.GetLang(itemConfig.Name),
                myHuntNum);
            huntItemLab.text = huntStr;
        }
        else if (type == 2)//挑战
        {
            titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_Challenge);
            huntNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_InitialConditions);
            int myHuntNum = PropStatic.propItem.MyItemCountForId(53);
            var itemConfig = TableManager.ItemTable.MyItemForId(53);
            string huntStr = string.Format("[c7c7c6]{0}: {1}",
                TableManager.LangTable.GetLang(itemConfig.Name),
                myHuntNum);
            huntItemLab.text = huntStr;
        }
        else if (type == 3)//狩猎
        {
            titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIYM_Hunt);
            huntNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_HuntingTarget, new object[] { playerName });
            int myHuntNum = PropStatic.propItem.MyItemCountForId(141);
            var itemConfig = TableManager.ItemTable.MyItemForId(141);
            string huntStr = string.Format("[c7c7c6]{0}: {1}",
                TableManager.LangTable.GetLang(itemConfig.Name),
                myHuntNum);
            huntItemLab.text = huntStr;

            huntDesc.enabled = true;
            huntDesc.text = TableManager.LangTable.GetLang(LangKey.UIYM_HuntDoubleDeduction);
        }
        #endregion
        //发送英雄列表请求
        AG_TcpManager.Singleton.SendArenaGetHeros((ushort)type);
    }

    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
    }


    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }

	/// <summary>
	/// Destroys the old rows first, so repeated calls replace the rows instead of stacking them.
	/// noHeroLab is shown only when the list is empty. Rows are built from whatever HerosList holds
	/// at the moment of the call.
	/// </summary>
	public void UpDataHeroList()
	{
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
		if (PropStatic.propCollection.HerosList.Count > 0)
		{
			noHeroLab.enabled = false;
		}
		else
		{
			noHeroLab.enabled = true;
		}
		for (int i = 0; i < PropStatic.propCollection.HerosList.Count; i++)
		{
			AddHeroCell(i);
		}
		// Reposition lays out the newly added children; ResetPosition then returns the scroll view
		// to its start for the new content size.
		mGrid.Reposition();
		scrollView.ResetPosition();
	}

	/// <summary>
	/// Clones the hidden template under the grid and binds it to entry index of HerosList. The
	/// HeroCell object is not kept; its click closure captures what it needs.
	/// </summary>
	public void AddHeroCell(int index)
	{
		GameObject obj = GameObject.Instantiate(HeroTmp) as GameObject;
		// SetParent without a second argument keeps the world transform, so InitHeroCell resets
		// localScale and localPosition to put the clone into grid space.
		obj.transform.SetParent(mGrid.gameObject.transform);
		HeroCell ss = new HeroCell();
		ss.InitHeroCell(obj, index);
	}

    #endregion
    /// <summary>
    /// Binds one cloned row to one hero and wires its action button.
    /// </summary>
    public class HeroCell
	{
		ShowNetImage heroImage;
		UISprite HeroKuang;

		UILabel nameLab;
		UILabel levelLab;
		UILabel quaLab;
		UILabel powerLab;
		UISprite huntBtn;
		UILabel huntLab;

		public HeroCell()
		{

		}

		/// <summary>
		/// Looks up the hero id at index, its display config in HeroTable.heroDic and the player's
		/// copy in propHero.heroDic. Each dictionary indexer throws KeyNotFoundException if that id
		/// is absent.
		/// </summary>
		public void InitHeroCell(GameObject obj, int index)
		{
			obj.SetActive(true);
			obj.transform.localScale = Vector3.one;
			obj.transform.localPosition = Vector3.zero;
			heroImage = UnityUtil.FindChild(obj.transform, "HeroPic").GetComponent<ShowNetImage>();
			HeroKuang = UnityUtil.FindChild(obj.transform, "HeroKuang").GetComponent<UISprite>();
			nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
			levelLab = UnityUtil.FindChild(obj.transform, "levelLab").GetComponent<UILabel>();
			quaLab = UnityUtil.FindChild(obj.transform, "quaLab").GetComponent<UILabel>();
			powerLab = UnityUtil.FindChild(obj.transform, "powerLab").GetComponent<UILabel>();
			huntBtn = UnityUtil.FindChild(obj.transform, "huntBtn").GetComponent<UISprite>();
			huntLab = UnityUtil.FindChild(obj.transform, "huntLab").GetComponent<UILabel>();
			// heroId is captured by the click closure and later passed to myDelegate as uint.
			int heroId = (int)PropStatic.propCollection.HerosList[index];
			HeroConfig config = TableManager.HeroTable.heroDic[heroId];
			heroImage.StartCorTexture(config.Icon2);
            // Portrait placement and size come per hero from the config, not from the prefab.
            heroImage.gameObject.transform.localPosition = new Vector3(config.TransformX, config.TransformY, 0);
			heroImage.m_uiTexture.width = config.Size1 ;
			heroImage.m_uiTexture.height = config.Size2;
			nameLab.text = TableManager.LangTable.GetLang(config.Name);
			HeroData hd = PropStatic.propHero.heroDic[heroId];
			// The frame sprite is reached in three steps: the hero's RankID gives a RankConfig,
			// whose Rank gives the sprite name.
			RankConfig rc = TableManager.RankTabel.GetRankOnRankId(hd.RankID);
			HeroKuang.spriteName = RankTable.GetRankIconStrOnId(rc.Rank);
			levelLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ColorLevel, new object[]{hd.Level});
			quaLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ColorQua, new object[]{hd.QualityValue});
			powerLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_ColorAttribute, new object[]{hd.totalProperty});
			// The button text is fixed when the row is built, using the mode stored in the shared
			// instance at that time.
			if (UI_YMHeroSelect._instance.ShowType == 1)//报复
			{
				huntLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Revenge);
			}
			else if (UI_YMHeroSelect._instance.ShowType == 2)//挑战
			{
				huntLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Challenge);	
			}
			else//狩猎
			{
				huntLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Hunt);
			}
			// The item count is checked again at click time. If it is positive, a two-button
			// dialog opens: confirm calls the delegate and closes the picker, while cancel leaves
			// it open. With no item, a 1.5-second HUD message appears and the picker closes
			// without calling the delegate.
			AddMouseClickEvent(huntBtn.gameObject, delegate(object sender, System.EventArgs e) {
                if (UI_YMHeroSelect._instance.ShowType == 1)//报复
                {
                    // Modes 1 and 2 both require item 53 and differ only in their message key;
                    // mode 3 requires item 141.
                    var itemConfig = TableManager.ItemTable.ItemDic[53];

                    int myHuntNum = PropStatic.propItem.MyItemCountForId(53);
                    if (myHuntNum > 0)
                    {
                        string itemStr = TableManager.LangTable.GetLang(itemConfig.Name);
                        string Message = TableManager.LangTable.GetLang(LangKey.UIYM_StartRevenge, new object[] { itemStr });
                        string LText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string RText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(53, Message, LText, RText, delegate(string sss)
                        {
                            // The delegate is read through _instance, so it must run before
                            // Cleanup; in the opposite order _instance would already be null.
                            UI_YMHeroSelect._instance.myDelegate((uint)heroId);
                            UI_YMHeroSelect.Cleanup();
                            return true;
                        }, delegate (string sss)
                        {
                            // Returning true closes only the dialog; the picker and its rows stay
                            // as they are.
                            return true;
                        });
                    }
                    else
                    {
                        // The picker closes on this path, so the player must reopen it after
                        // getting the item.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f, true);
                        UI_YMHeroSelect.Cleanup();
                    }
                }
                else if (UI_YMHeroSelect._instance.ShowType == 2)//挑战
                {
                    var itemConfig = TableManager.ItemTable.ItemDic[53];
                    int myHuntNum = PropStatic.propItem.MyItemCountForId(53);
                    if (myHuntNum > 0)
                    {
                        string itemStr = TableManager.LangTable.GetLang(itemConfig.Name);
                        string Message = TableManager.LangTable.GetLang(LangKey.UIYM_StartChallenge, new object[] { itemStr });
                        string LText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                        string RText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                        UIMessage.ShowTwo(53, Message, LText, RText, delegate(string sss)
                        {
                            UI_YMHeroSelect._instance.myDelegate((uint)heroId);
                            UI_YMHeroSelect.Cleanup();
                            return true;
                        }, delegate (string sss)
                        {
                            return true;
                        });
                    }
                    else
                    {
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f, true);
                        UI_YMHeroSelect.Cleanup();
                    }
                }
                else//狩猎
                {
                    var itemConfig = TableManager.ItemTable.ItemDic[141];
                    int myHuntNum = PropStatic.propItem.MyItemCountForId(141);
                    if (myHuntNum > 0)
	                {
	                    string itemStr = TableManager.LangTable.GetLang(itemConfig.Name);
	                    string Message = TableManager.LangTable.GetLang(LangKey.UIYM_StartHunt, new object[] { itemStr });
	                    string LText = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
	                    string RText = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
	                    // ShowTwo receives the same item id that was just checked, 141 here and 53
	                    // in the other two modes.
	                    UIMessage.ShowTwo(141, Message, LText, RText, delegate(string sss)
	                    {
	                        UI_YMHeroSelect._instance.myDelegate((uint)heroId);
	                        UI_YMHeroSelect.Cleanup();
	                        return true;
	                    }, delegate (string sss)
	                    {
	                        return true;
	                    });
	                }
	                else
	                {
	                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIAffair_NoTheItem), 1.5f, true);
	                    UI_YMHeroSelect.Cleanup();
	                }
                }
            });
		}
	}
}
