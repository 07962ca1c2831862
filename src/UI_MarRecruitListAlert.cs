/*
 * Lists marriage proposals received for one of the player's children and lets the player accept
 * one. LoadSelf caches one window, stores the child, asks the server for proposals with
 * RequestData and calls RefreshUI, which shows the child's card and rebuilds the grid from the
 * proposal list held in PropStatic.propGirl. Each row is a ChildItem built from a hidden template
 * cell; its button opens UI_MarMethodAlert with the proposer's degree config, and the chosen
 * payment records selectIndex and sends an approval. MarriageSuccess later uses selectIndex to
 * open UI_MarriageSuccess for the accepted proposal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class UI_MarRecruitListAlert : UIWindow
{
	public class ChildItem
	{
		public ShowNetImage childIcon;
		public UILabel nameLab;
		public UILabel fatherLab;
		public UILabel IdentityLab;
		public UILabel attributeLab;
		private GameObject buttonObj;
		private UILabel titleLab;
		public ChildItem()
		{
		}
		/// <summary>
		/// Reads the proposal through the static _instance, so it works only while the list window
		/// is loaded, and index must be valid in propsalList.
		/// </summary>
		public void InitChildItem(GameObject itemObj, int index)
		{
			// The clone of the hidden template starts inactive, and SetParent keeps world space,
			// so the row is activated and its local position and scale are reset to sit correctly
			// in the grid.
			itemObj.SetActive(true);
			itemObj.transform.localPosition = Vector3.zero;
			itemObj.transform.localScale = Vector3.one;
			this.childIcon = UnityUtil.FindChild(itemObj.transform, "childIcon").gameObject.GetComponent<ShowNetImage>();
			this.nameLab = UnityUtil.FindChild(itemObj.transform, "nameLab").gameObject.GetComponent<UILabel>();
			this.fatherLab = UnityUtil.FindChild(itemObj.transform, "fatherLab").gameObject.GetComponent<UILabel>();
			this.IdentityLab = UnityUtil.FindChild(itemObj.transform, "IdentityLab").gameObject.GetComponent<UILabel>();
			this.attributeLab = UnityUtil.FindChild(itemObj.transform, "attributeLab").gameObject.GetComponent<UILabel>();
			this.titleLab = UnityUtil.FindChild(itemObj.transform, "titleLab").gameObject.GetComponent<UILabel>();
			ChildPropsalData propsalData = UI_MarRecruitListAlert._instance.propsalList[index];
			ChildDegreeConfig childDegree = propsalData.Child.GetChildDegree();
			if (propsalData.Child.Sex == 0)
			{
				this.childIcon.StartCorTexture(childDegree.Clothes1);
			}
			else
			{
				this.childIcon.StartCorTexture(childDegree.Clothes2);
			}
			this.nameLab.text = propsalData.Child.Name;
			this.fatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, new object[]
			{
				propsalData.FatherName
			});
			this.IdentityLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_XueLi, new object[]
			{
				propsalData.Child.ChildEducationStr()
			});
			this.attributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, new object[]
			{
				propsalData.Child.attributes
			});
			this.titleLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_LianYin);
			this.buttonObj = UnityUtil.FindChild(itemObj.transform, "button").gameObject;
			// The click handler captures propsalData and index, so each row approves its own
			// proposal even after the loop that built it has moved on.
			UIWindow.AddMouseClickEvent(this.buttonObj, delegate(object sender, EventArgs e)
			{
				ChildDegreeConfig childDegree2 = propsalData.Child.GetChildDegree();
				UI_MarMethodAlert.LoadSelf(childDegree2).ShowAlert(delegate
				{
					// selectIndex is set before the approval is sent so MarriageSuccess can find
					// this proposal; the last byte is 1 from the diamond choice and 2 from the
					// item choice.
					UI_MarRecruitListAlert._instance.selectIndex = index;
					AG_TcpManager.Singleton.SendProposalApprove(UI_MarRecruitListAlert._instance.myChild.ChildID, propsalData.ChildId, 1);
				}, delegate
				{
					UI_MarRecruitListAlert._instance.selectIndex = index;
					AG_TcpManager.Singleton.SendProposalApprove(UI_MarRecruitListAlert._instance.myChild.ChildID, propsalData.ChildId, 2);
				});
			});
		}
	}
	private static UI_MarRecruitListAlert _instance;
	public UILabel titleLabel;
	public UILabel diamondLab;
	public UILabel refreshTimeLab;
	public GameObject mySon;
	public ShowNetImage mcChildIcon;
	public UILabel mcNameLab;
	public UILabel mcFatherLab;
	public UILabel mcIdentityLab;
	public UILabel mcAttributeLab;
	public UIScrollView scrollView;
	public UIGrid mGrid;
	public GameObject childCell;
	public UILabel nofamilyLab;
	private ChildData myChild = new ChildData();
	private List<ChildPropsalData> propsalList = new List<ChildPropsalData>();
	/// <summary>
	/// -1 means no proposal has been chosen, and MarriageSuccess shows nothing while it stays -1.
	/// </summary>
	private int selectIndex = -1;
	public UI_MarRecruitListAlert()
	{
		this.WindowLayer = UIManager.LayerID.main;
	}
	public static void Cleanup()
	{
		if (UI_MarRecruitListAlert._instance != null)
		{
			UI_MarRecruitListAlert._instance.Destroy(true, true);
			UI_MarRecruitListAlert._instance = null;
		}
	}
	public static UI_MarRecruitListAlert GetInstance()
	{
		return UI_MarRecruitListAlert._instance;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		UI_MarRecruitListAlert._instance = null;
	}
	public static UI_MarRecruitListAlert LoadSelf(ChildData childData)
	{
		if (UI_MarRecruitListAlert._instance == null)
		{
			UI_MarRecruitListAlert._instance = UIManager.Singleton.LoadUI<UI_MarRecruitListAlert>("Prefabs/UI/ZiSi/UI_MarRecruitListAlert.prefab", true, false);
		}
		UI_MarRecruitListAlert._instance.myChild = childData;
		// The request goes out before RefreshUI, which builds the grid from whatever proposal list
		// is held at that moment.
		UI_MarRecruitListAlert._instance.RequestData();
		UI_MarRecruitListAlert._instance.RefreshUI();
		return UI_MarRecruitListAlert._instance;
	}
	public override void OnInit()
	{
		this.titleLabel = this.FindChildComponent<UILabel>("titleLabel", null);
		this.diamondLab = this.FindChildComponent<UILabel>("diamondLab", null);
		this.nofamilyLab = this.FindChildComponent<UILabel>("nofamilyLab", null);
		this.nofamilyLab.enabled = false;
		UILabel infomationLab = this.FindChildComponent<UILabel>("InfomationLab", null);
		UILabel refreshLab = this.FindChildComponent<UILabel>("refreshLab", null);
		infomationLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_ZhaoDuiXiang) + ":";
		refreshLab.text = TableManager.LangTable.GetLang(LangKey.UIMar_Refresh);
		this.mySon = this.FindChild("mySon", (GameObject)null);
		this.mcChildIcon = this.FindChildComponent<ShowNetImage>("mcChildIcon", null);
		this.mcNameLab = this.FindChildComponent<UILabel>("mcNameLab", null);
		this.mcFatherLab = this.FindChildComponent<UILabel>("mcFatherLab", null);
		this.mcIdentityLab = this.FindChildComponent<UILabel>("mcIdentityLab", null);
		this.mcAttributeLab = this.FindChildComponent<UILabel>("mcAttributeLab", null);
		this.mGrid = this.FindChildComponent<UIGrid>("mGrid", null);
		this.scrollView = this.FindChildComponent<UIScrollView>("scrollView", null);
		this.childCell = this.FindChild("childCell", (GameObject)null);
		// The cell is only a template for Instantiate, so it is hidden and never filled itself.
		this.childCell.SetActive(false);
		this.refreshTimeLab = this.FindChildComponent<UILabel>("refreshTimeLab", null);
	}
	public void RefreshUI()
	{
		// The window takes the list held by PropStatic.propGirl instead of keeping its own, so
		// selectIndex indexes that list.
		this.propsalList = PropStatic.propGirl.propsalChildList;
		this.titleLabel.text = TableManager.LangTable.GetLang(LangKey.UIMar_ZhaoDuiXiang);
		this.nofamilyLab.text = TableManager.LangTable.GetLang(882);
		this.diamondLab.text = PropStatic.userInfo.Diamond.ToString();
		ChildDegreeConfig childDegree = this.myChild.GetChildDegree();
		if (this.myChild.Sex == 0)
		{
			this.mcChildIcon.StartCorTexture(childDegree.Clothes1);
		}
		else
		{
			this.mcChildIcon.StartCorTexture(childDegree.Clothes2);
		}
		this.mcNameLab.text = this.myChild.Name;
		this.mcFatherLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_Father, new object[]
		{
			PropStatic.userInfo.Nickname
		});
		this.mcIdentityLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_XueLi, new object[]
		{
			this.myChild.ChildEducationStr()
		});
		this.mcAttributeLab.text = TableManager.LangTable.GetLang(LangKey.UIMarriage_ShuXing, new object[]
		{
			this.myChild.attributes
		});
		this.UpdatemGrid();
	}
	public void RequestData()
	{
		AG_TcpManager.Singleton.SendGetProposal(this.myChild.ChildID);
	}
	public string Language(int key)
	{
		return TableManager.LangTable.GetLang(key);
	}
	public override void AttachEvent()
	{
		base.AddChildMouseClickEvent("closeBtn", new EventHandler<EventArgs>(this.OnCloseBtn));
	}
	public void OnCloseBtn(object sender, EventArgs e)
	{
		UI_MarRecruitListAlert.Cleanup();
	}
	public void OnRefreshBtn(object sender, EventArgs e)
	{
		// A confirm dialog; confirming asks the server again for the child's proposals, and both
		// callbacks return true.
		UIMessage.ShowTwo(0, TableManager.LangTable.GetLang(LangKey.UIMar_buyRefresh), TableManager.LangTable.GetLang(LangKey.UI_Confirm), TableManager.LangTable.GetLang(LangKey.UI_Cancel), delegate(string sss)
		{
			this.RequestData();
			return true;
		}, delegate(string sss)
		{
			return true;
		});
	}
	public void MarriageSuccess(List<GameServer_Player_Messages.ItemInfo> rewardList)
	{
		// Cleanup clears the static reference, but this still points at the same object, so
		// myChild and propsalList are read after it.
		UI_MarRecruitListAlert.Cleanup();
		// With three proposals and selectIndex 2, the third proposal is passed to the success
		// window along with the rewards.
		if (this.propsalList.Count > 0 && this.selectIndex != -1)
		{
			UI_MarriageSuccess.LoadSelf(this.myChild, rewardList, this.propsalList[this.selectIndex]).ShowWindow();
		}
	}
	private void UpdatemGrid()
	{
		this.nofamilyLab.enabled = (this.propsalList.Count == 0);
		// Old rows are destroyed first so repeated refreshes don't stack rows; an empty list
		// leaves only the no-proposal label visible.
		NGUITools.DestroyChildren(this.mGrid.gameObject.transform);
		for (int i = 0; i < this.propsalList.Count; i++)
		{
			this.AddChildItem(i);
		}
		// Reposition lays the new rows out and ResetPosition scrolls back to the start.
		this.mGrid.Reposition();
		this.scrollView.ResetPosition();
	}
	private void AddChildItem(int index)
	{
		// Each row is a fresh copy of childCell parented under the grid; the ChildItem object is
		// not stored anywhere after InitChildItem.
		GameObject cellObj = UnityEngine.Object.Instantiate<GameObject>(this.childCell);
		cellObj.transform.SetParent(this.mGrid.gameObject.transform);
		UI_MarRecruitListAlert.ChildItem childItem = new UI_MarRecruitListAlert.ChildItem();
		childItem.InitChildItem(cellObj, index);
	}
}
