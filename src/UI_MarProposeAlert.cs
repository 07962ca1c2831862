/*
 * Lets the player propose marriage for one of their children, either to a player number typed into
 * an input field or to everyone, paying with diamonds or with an item. LoadSelf caches one level2
 * window, stores the child and calls RefreshUI, which draws the child's portrait, rank sprites,
 * name, attributes, the father's nickname and the costs taken from the child's ChildDegreeConfig.
 * Two toggles in one group set allPropose through OnValueChange. Each payment button checks the
 * owned amount, then sends a proposal request through AG_TcpManager whose last byte is 1 from the
 * diamond button or 2 from the item button.
 */
using System;
using UnityEngine;
public class UI_MarProposeAlert : UIWindow
{
	public ChildData myChild;
	/// <summary>
	/// False targets the player number in NumInput and true targets everyone; it starts false to
	/// match assignObj starting active.
	/// </summary>
	public bool allPropose;
	private static UI_MarProposeAlert _instance;
	public UILabel titleLabel;
	public ShowNetImage childIcon;
	public UISprite identitySp;
	public UILabel nameLab;
	public UILabel attributeLab;
	public UILabel fatherLab;
	public UISprite cIdentitySp;
	public UIToggle assignObj;
	public UIInput NumInput;
	public UILabel numLab;
	public UIToggle allObj;
	public GameObject diamondObj;
	public UI_Item diamond_item;
	public UILabel diamonNameLab;
	public UILabel diamonNumLab;
	public UILabel dChooseLab;
	public GameObject itemObj;
	public UI_Item daoju_item;
	public UILabel itemNameLab;
	public UILabel itemNumLab;
	public UILabel iChooseLab;
	public UI_MarProposeAlert()
	{
		this.WindowLayer = UIManager.LayerID.level2;
	}
	public static void Cleanup()
	{
		if (UI_MarProposeAlert._instance != null)
		{
			UI_MarProposeAlert._instance.Destroy(true, true);
			UI_MarProposeAlert._instance = null;
		}
	}
	public static UI_MarProposeAlert GetInstance()
	{
		return UI_MarProposeAlert._instance;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		UI_MarProposeAlert._instance = null;
	}
	public static UI_MarProposeAlert LoadSelf(ChildData myChild)
	{
		if (UI_MarProposeAlert._instance == null)
		{
			UI_MarProposeAlert._instance = UIManager.Singleton.LoadUI<UI_MarProposeAlert>("Prefabs/UI/ZiSi/UI_MarProposeAlert.prefab", true, false);
		}
		UI_MarProposeAlert._instance.myChild = myChild;
		UI_MarProposeAlert._instance.RefreshUI();
		return UI_MarProposeAlert._instance;
	}
	public override void OnInit()
	{
		this.titleLabel = this.FindChildComponent<UILabel>("titleLabel", null);
		this.childIcon = this.FindChildComponent<ShowNetImage>("childIcon", null);
		this.identitySp = this.FindChildComponent<UISprite>("identitySp", null);
		this.nameLab = this.FindChildComponent<UILabel>("nameLab", null);
		this.attributeLab = this.FindChildComponent<UILabel>("attributeLab", null);
		this.fatherLab = this.FindChildComponent<UILabel>("fatherLab", null);
		this.cIdentitySp = this.FindChildComponent<UISprite>("cIdentitySp", null);
		this.assignObj = this.FindChildComponent<UIToggle>("assignObj", null);
		// The toggle is renamed because OnValueChange tells the two toggles apart by the names
		// "ass" and "all".
		this.assignObj.name = "ass";
		// Both toggles share group 7, so turning one on turns the other off, and OnValueChange
		// looks up the active one in that group.
		this.assignObj.group = 7;
		// assignObj starts on and allObj starts off, so a new window targets a single player
		// number.
		this.assignObj.startsActive = true;
		this.assignObj.onChange.Add(new EventDelegate(new EventDelegate.Callback(this.OnValueChange)));
		UILabel assignLabel = this.FindChildComponent<UILabel>("assignLabel", null);
		assignLabel.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ZhiDingTiQin);
		this.NumInput = this.FindChildComponent<UIInput>("NumInput", null);
		this.numLab = this.FindChildComponent<UILabel>("numLab", null);
		UILabel numTitleLab = this.FindChildComponent<UILabel>("numTitleLab", null);
		numTitleLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_BianHao);
		this.allObj = this.FindChildComponent<UIToggle>("allObj", null);
		this.allObj.name = "all";
		this.allObj.group = 7;
		this.allObj.startsActive = false;
		this.allObj.onChange.Add(new EventDelegate(new EventDelegate.Callback(this.OnValueChange)));
		UILabel allLabel = this.FindChildComponent<UILabel>("allLabel", null);
		allLabel.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_QuanFuTiQin);
		UILabel chooseDescLab = this.FindChildComponent<UILabel>("chooseDescLab", null);
		chooseDescLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ChooseMarItem);
		this.diamondObj = this.FindChild("diamondObj", (GameObject)null);
		this.diamond_item = UI_Item.LoadSelf();
		this.daoju_item = UI_Item.LoadSelf();
		this.diamonNameLab = this.FindChildComponent<UILabel>("diamonNameLab", null);
		this.diamonNumLab = this.FindChildComponent<UILabel>("diamonNumLab", null);
		UILabel dChooseLabel = this.FindChildComponent<UILabel>("dChooseLab", null);
		UILabel iChooseLabel = this.FindChildComponent<UILabel>("iChooseLab", null);
		dChooseLabel.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Choose);
		iChooseLabel.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Choose);
		this.itemObj = this.FindChild("itemObj", (GameObject)null);
		this.itemNameLab = this.FindChildComponent<UILabel>("itemNameLab", null);
		this.itemNumLab = this.FindChildComponent<UILabel>("itemNumLab", null);
		this.titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_TiQin);
	}
	public void RefreshUI()
	{
		// The sex picks the outfit: 0 loads Clothes1 and any other value loads Clothes2, as a
		// texture on the ShowNetImage.
		ChildDegreeConfig childDegree = this.myChild.GetChildDegree();
		if (this.myChild.Sex == 0)
		{
			this.childIcon.StartCorTexture(childDegree.Clothes1);
		}
		else
		{
			this.childIcon.StartCorTexture(childDegree.Clothes2);
		}
		this.identitySp.spriteName = this.myChild.ChildDegreeSpriteName();
		this.cIdentitySp.spriteName = this.myChild.ChildDegreeSpriteName();
		this.nameLab.text = this.myChild.Name;
		this.attributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, new object[]
		{
			this.myChild.attributes
		});
		this.fatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, new object[]
		{
			PropStatic.userInfo.Nickname
		});
		// The same degree config gives the diamond cost, the item id whose table entry names the
		// item, and the item id drawn in itemObj.
		ChildDegreeConfig childDegree2 = this.myChild.GetChildDegree();
		ItemConfig itemConfig = TableManager.ItemTable.ItemDic[childDegree2.ItemId];
		this.diamonNameLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ConsumeDiamonds, new object[]
		{
			childDegree2.DiamondsCost
		});
		this.diamonNumLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ExistNumber, new object[]
		{
			PropStatic.userInfo.Diamond
		});
		ItemConfig item = TableManager.ItemTable.ItemDic[5];
		this.daoju_item.InitItem(childDegree2.ItemId, 0, this.itemObj);
		this.diamond_item.InitItem(5, 0, this.diamondObj);
		string itemName = TableManager.LangTable.GetLang(itemConfig.Name);
		this.itemNameLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Consume) + itemName;
		// A missing bag entry shows an owned count of 0 instead of reading ItemAmount from a null
		// item.
		if (PropStatic.propItem.GetItemById(itemConfig.ID) != null)
		{
			ItemData itemById = PropStatic.propItem.GetItemById(itemConfig.ID);
			this.itemNumLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ExistNumber, new object[]
			{
				itemById.ItemAmount
			});
		}
		else
		{
			this.itemNumLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ExistNumber, new object[]
			{
				0
			});
		}
	}
	/// <summary>
	/// When neither toggle in group 7 is active, allPropose keeps its last value; any active toggle
	/// not named "ass" counts as the all option.
	/// </summary>
	public void OnValueChange()
	{
		UIToggle activeToggle = UIToggle.GetActiveToggle(7);
		if (activeToggle != null)
		{
			if (activeToggle.name == "ass")
			{
				this.allPropose = false;
			}
			else
			{
				this.allPropose = true;
			}
		}
	}
	public string Language(int key)
	{
		return TableManager.LangTable.GetLang(key);
	}
	public override void AttachEvent()
	{
		base.AddChildMouseClickEvent("closeBtn", new EventHandler<EventArgs>(this.OnCloseBtn));
		base.AddChildMouseClickEvent("diamonbtn", new EventHandler<EventArgs>(this.OnDiamonbtn));
		base.AddChildMouseClickEvent("itembutton", new EventHandler<EventArgs>(this.OnItembutton));
	}
	public void OnCloseBtn(object sender, EventArgs e)
	{
		UI_MarProposeAlert.Cleanup();
	}
	public void OnDiamonbtn(object sender, EventArgs e)
	{
		// The cost comes from the child's current degree config, read again on each click.
		ChildDegreeConfig childDegree = this.myChild.GetChildDegree();
		if (PropStatic.userInfo.Diamond < (ulong)((long)childDegree.DiamondsCost))
		{
			UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIMarriage_ZuanShiBuZu), 1.5f, true);
			return;
		}
		// The all-player request sends 0 as the target number and, unlike the numbered request,
		// leaves the window open.
		if (this.allPropose)
		{
			// The request uses the cached instance's child, which is this window's myChild while
			// it is open.
			AG_TcpManager.Singleton.SendProposalRequest(UI_MarProposeAlert._instance.myChild.ChildID, 0u, (byte)1);
		}
		else
		{
			string text = (this.NumInput.value as string);
			uint num;
			if (!string.IsNullOrEmpty(text) && uint.TryParse(text, out num))
			{
				// Text that is not a number within uint range gets the player number prompt below.
				// Proposing to one's own player number is refused with a prompt.
				if (num != PropStatic.userInfo.PlayerID)
				{
					// Only a valid number other than the player's own ID sends the request and
					// closes the window; typing 12345 while one's own ID is 678 sends a diamond
					// proposal to 12345.
					AG_TcpManager.Singleton.SendProposalRequest(UI_MarProposeAlert._instance.myChild.ChildID, num, (byte)1);
					UI_MarProposeAlert.Cleanup();
				}
				else
				{
					// The prompt text comes from language key 876, and the window stays open so
					// the number can be changed.
					HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(876));
				}
			}
			else
			{
				UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIMarriage_PleasePlayerNum), 1.5f, true);
			}
		}
	}
	public void OnItembutton(object sender, EventArgs e)
	{
		ChildDegreeConfig childDegree = this.myChild.GetChildDegree();
		ItemConfig itemConfig = TableManager.ItemTable.ItemDic[childDegree.ItemId];
		// The item count must reach the config's Number before any request; with 0 owned and a
		// Number of 1 the no-item prompt shows and the method returns without closing.
		if (PropStatic.propItem.MyItemCountForId(itemConfig.ID) < childDegree.Number)
		{
			UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), 1.5f, true);
			return;
		}
		if (this.allPropose)
		{
			// Same target rules as the diamond path, with 2 as the last byte instead of 1.
			AG_TcpManager.Singleton.SendProposalRequest(UI_MarProposeAlert._instance.myChild.ChildID, 0u, (byte)2);
		}
		else
		{
			string text = (this.NumInput.value as string);
			uint num;
			// Input such as "-3" or "abc" fails uint.TryParse and gets the player number prompt.
			if (!string.IsNullOrEmpty(text) && uint.TryParse(text, out num))
			{
				if (num != PropStatic.userInfo.PlayerID)
				{
					AG_TcpManager.Singleton.SendProposalRequest(UI_MarProposeAlert._instance.myChild.ChildID, num, (byte)2);
					UI_MarProposeAlert.Cleanup();
				}
				else
				{
					HUDTextManager.Instance.AddSystemPrompt_Str(TableManager.LangTable.GetLang(876));
				}
			}
			else
			{
				UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(LangKey.UIMarriage_PleasePlayerNum), 1.5f, true);
			}
		}
	}
}
