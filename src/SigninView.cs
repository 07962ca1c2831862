/*
 * Builds a sign-in reward panel from a hidden day template. RefreshSigninView picks an eight-day
 * window from the shared sign-in data. UpdateDayItem then clears the grid and clones one cell per
 * day, and each SignCell fills in its own sprites and two reward items from the sign-in table.
 * Cells get state 0 for earlier days, 1 for the current day and 2 for later days. InitSigninView
 * must run first, because it finds the grid and template that every refresh uses.
 */
using UnityEngine;

/// <summary>
/// 签到奖励.
/// </summary>
public class SigninView : UIWindow
{
	private GameObject SignItem;
	private UIGrid SignGrid;

	private SigninData signData = PropStatic.propCollection.signinData;
	
	public SigninView ()
	{

	}

	public void InitSigninView(GameObject signinObj){
		SignGrid = UnityUtil.FindChild(signinObj.transform,"SignGrid").GetComponent<UIGrid>();
		SignItem = UnityUtil.FindChild(signinObj.transform,"SignItem").gameObject;
		// The template is hidden so that only its clones appear in the grid.
		SignItem.SetActive(false);
		RefreshSigninView ();
	}

	// 刷新签到奖励
	public void RefreshSigninView(){
		int SigninDayTotle = 0;
		int qishi = 0;
		// Status 0 means today's reward can still be claimed, so the red dot shows and the current
		// day is Days + 1; any other Status makes the current day Days itself.
		if (signData.Status == 0) {
			UI_WelfareView.GetInstance().SignRed.SetActive(true);
			SigninDayTotle = signData.Days + 1;
		} else {
			UI_WelfareView.GetInstance().SignRed.SetActive(false);
			SigninDayTotle = signData.Days;
		}
		// Windows line up on days 1–8, 9–16 and so on. Example: Days 3 with Status 0 gives total
		// 4, has 4 and start 4 - 3 = 1. A total of 8 gives has 0 and start 8 - 7 = 1, and a total
		// of 9 gives has 1 and start 9.
		int has = SigninDayTotle % 8;
		if (has == 0) {
			qishi = SigninDayTotle - 7;
		} else {
			qishi = SigninDayTotle - (has - 1);
		}
		UpdateDayItem (qishi, SigninDayTotle);
	}

	public void UpdateDayItem(int qishi,int Days){
		// Earlier cells are destroyed, so each refresh rebuilds the whole window.
		NGUITools.DestroyChildren (SignGrid.gameObject.transform);
		int index = qishi;
		for (int i = index ; i < index+8; i++) {
			// Days before the current one get state 0, the current day gets 1 and later days get
			// 2.
			if (i < Days) {
				AddSignItem(i,0);
			} else if (i == Days) {
				AddSignItem(i,1);
			} else {
				AddSignItem(i,2);
			}
		}
		SignGrid.Reposition ();
	}

	/// <summary>
	/// The SignCell is not stored; the click delegate it registers keeps what it needs.
	/// </summary>
	public void AddSignItem(int indexDay,int isDay){
		GameObject dayItem = (GameObject)GameObject.Instantiate(SignItem) as GameObject;
		dayItem.transform.SetParent(SignGrid.gameObject.transform);
		SignCell signCell = new SignCell();
		signCell.InitSignCell(dayItem,indexDay,isDay);
	}

	public class SignCell {
		private UISprite signBg;
		private UILabel dayNum;
		private UISprite signSp;
		private UISprite signedSp;
		private UISprite dipan;
		private UIGrid ItemGrid;
		private GameObject signEffect;
		private GameObject ItemObj;
		private SigninData signData = PropStatic.propCollection.signinData;
		/// <summary>
		/// 初始化天数
		/// </summary>
		public void InitSignCell(GameObject dayObj,int indexDay,int isDay){
			dayObj.SetActive(true);
			dayObj.transform.localPosition = Vector3.zero;
			dayObj.transform.localScale = Vector3.one;

			signBg = UnityUtil.FindChild(dayObj.transform,"signBg").GetComponent<UISprite>();
			dayNum = UnityUtil.FindChild(dayObj.transform,"dayNum").GetComponent<UILabel>();
			dipan = UnityUtil.FindChild(dayObj.transform,"dipan").GetComponent<UISprite>();
			signSp = UnityUtil.FindChild(dayObj.transform,"signSp").GetComponent<UISprite>();
			signedSp = UnityUtil.FindChild(dayObj.transform,"signedSp").GetComponent<UISprite>();
			ItemGrid = UnityUtil.FindChild(dayObj.transform,"ItemGrid").GetComponent<UIGrid>();
			ItemObj = UnityUtil.FindChild(dayObj.transform,"ItemObj").gameObject;
			signEffect = UnityUtil.FindChild(dayObj.transform,"signEffect").gameObject;
			signEffect.SetActive(false);
			ItemObj.SetActive(false);

			dipan.enabled = (isDay == 1 ? true : false);
			dayNum.text = indexDay.ToString();
			// Only the current day's cell sends the claim request, and only if Status is still 0
			// at the moment of the click.
			AddMouseClickEvent(signBg.gameObject, delegate(object sender, System.EventArgs e) {
				if(isDay == 1 && signData.Status == 0){
					// 发送签到请求
					AG_TcpManager.Singleton.SendSigninBonus();
				}
			});

			signSp.enabled = false;
			signedSp.enabled = false;
			dipan.enabled = false;
			// State 0 shows the claimed look with qiandao_14 and no reward effect. State 1 shows
			// the claim look with effects while unclaimed, otherwise the claimed look. Later days
			// use qiandao_16 with effects on.
			if(isDay == 0){
				signBg.spriteName = "qiandao_14";
				signedSp.enabled = true;
				UpdateItemGrid(indexDay,false);
			}else if(isDay == 1){
				dipan.enabled = true;
				if(signData.Status == 0){
					signSp.enabled = true;
					UpdateItemGrid(indexDay,true);
					signBg.spriteName = "qiandao_15";
					signEffect.SetActive(true);
				}else{
					signedSp.enabled = true;
					UpdateItemGrid(indexDay,false);
					signBg.spriteName = "qiandao_14";
				}

			}else{
				signBg.spriteName = "qiandao_16";
				signSp.enabled = true;
				UpdateItemGrid(indexDay,true);
			}
		}
		/// <summary>
		/// 初始化Item Grid
		/// </summary>
		public void UpdateItemGrid(int days,bool showEffect){

			NGUITools.DestroyChildren(ItemGrid.gameObject.transform);

			// The table is keyed by day number, and each entry holds exactly two rewards, so two
			// cells are built.
			SigninConfig signConfig = TableManager.SigninTable.signinDic[days];
			for (int i = 0; i < 2; i++) {
				AddItemCell(i,showEffect,signConfig);
			}
			ItemGrid.Reposition ();
		}

		public void AddItemCell(int index,bool showEffect,SigninConfig signConfig){
			GameObject ItemObj1 = (GameObject)GameObject.Instantiate(ItemObj) as GameObject;
			ItemObj1.transform.SetParent(ItemGrid.gameObject.transform);
			ItemObj1.SetActive(true);
			ItemObj1.transform.localPosition = Vector3.zero;
			ItemObj1.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			UI_Item ui = UI_Item.LoadSelf();
			ui.SetEffect(showEffect);
			// Cell 0 shows the first reward id and count; any other index shows the second.
			if(index == 0){
				ui.InitItem(signConfig.ItemId1,signConfig.Number1,ItemObj1);
			}else{
				ui.InitItem(signConfig.ItemId2,signConfig.Number2,ItemObj1);
			}
			// Clicking a reward opens its description window by item id.
			ui.m_clickCallBack = delegate(UI_Item itemObj){
				UI_BagItemDesc desc = UI_BagItemDesc.LoadSelf(itemObj.mItemId);
				desc.ShowWindow();
			};
		}
	}
}
