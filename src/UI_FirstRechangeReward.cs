/*
 * Shows the first-recharge reward window and moves the player from "go recharge" to "claim
 * reward". Outside code calls RefreshUI with the server's info reply, which fills the item grid,
 * starts an async load of a hero or girl spine model and sets the recharge button. Button status 0
 * opens the charge window and status 1 sends the finish request. A notification with event 0xa003
 * moves status 0 to 1. The finish reply (event 0x1c02) shows the hero alert on success and closes
 * the window.
 */
using System;
using UnityEngine;

public class UI_FirstRechangeReward : UIWindow
{
	/// <summary>
	/// The single live window; LoadSelf creates it, and Cleanup and OnDestroy null it so the next
	/// LoadSelf builds a fresh one.
	/// </summary>
	private static UI_FirstRechangeReward _instance;

	private GameObject itemGrid;

	private GameObject rechargeBtn;

	private UILabel rechargeLab;

	/// <summary>
	/// Last status from the server, or 1 after a recharge notification; only 0 and 1 change the
	/// button.
	/// </summary>
	private int btnState;

	private GameObject spineNodeParenet;

	private int heroID;

	/// <summary>
	/// Chooses the hero or girl path in RefreshSpine and the scale in OnResLoaded, which runs after
	/// the async load, so it holds whatever the latest RefreshHero or RefreshGirl call set.
	/// </summary>
	private bool loadGirl = true;


	public UI_FirstRechangeReward (){
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup (){
		if (_instance != null) {
			_instance.Destroy (true, true);
			_instance = null;
		}
	}

	public static UI_FirstRechangeReward GetInstance (){
		return _instance;
	}

	public static UI_FirstRechangeReward LoadSelf (){
		if (_instance == null) {
			// The window is shown at once but stays empty until RefreshUI is called with server
			// data.
			_instance = UIManager.Singleton.LoadUI<UI_FirstRechangeReward> ("Prefabs/UI/Activity/UI_FirstRechangeReward.prefab", false, false);
			_instance.ShowWindow ();
		}

		return _instance;
	}

	public override void OnInit (){
		base.OnInit ();

		this.loadGirl = true;
		this.itemGrid = this.FindChild ("ItemGrid");
		this.rechargeBtn = this.FindChild ("chargeBtn");
		this.rechargeLab = this.FindChildComponent<UILabel> ("chargeLab");
		this.spineNodeParenet = this.FindChild ("spineNodeParenet");
	}

	public override void AttachEvent ()
	{
		AddPropChangedNotify(2, OnNetPropertyChanged);
		AddChildMouseClickEvent("backBtn", OnBackBtn);
	}

	private void OnNetPropertyChanged (int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType) {
			case 0x1c02:
				OnFirstConsumeFinishReply (eventObj);
				break;
			case 0xa003:
				OnNotifyRecharge ();
				break;
		}
	}
	public void OnBackBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}

	private void OnFirstConsumeFinishReply (object eventObj)
	{
		GameServer_Player_Messages.FirstConsumeFinishReply reply = (GameServer_Player_Messages.FirstConsumeFinishReply)eventObj;
		if (reply.RetCode == 0) {
			RefreshPropStatic (ref reply);
			// heroID was stored by RefreshUI and stays 0 if that reply carried no hero.
			UI_HeroGetAlert.LoadSelf ().ShowNewHero (heroID);
			Cleanup ();
		} else {
			Debug.Log ("FirstConsumeFinishReply Error: " + reply.RetCode);
		}
	}

	private void OnNotifyRecharge ()
	{
		// Only a window still waiting for a recharge switches to the claim state; status 1 is left
		// as it is.
		if (btnState == 0) {
			RefreshRechargeButton (1);
		}
	}

	//刷新UI
	public void RefreshUI (ref GameServer_Player_Messages.FirstConsumeGetInfoReply reply)
	{
		// Old item cells are destroyed first so repeated refreshes do not stack duplicates.
		ClearItemGrid ();

		for (int i = 0; i < reply.ItemLength; i++) {
			GameServer_Player_Messages.ItemInfo item = reply.Item (i).Value;
			RefreshItem (item);
		}

		Debug.Log ("Heroid" + reply.Hero);

		// Hero comes before girl, so when both IDs are set, loadGirl ends up true.
		if (reply.Hero > 0) {
			this.heroID = (int)reply.Hero;
			RefreshHero ((int)reply.Hero);
		}

		Debug.Log ("GirlID" + reply.Girl);
		if (reply.Girl > 0) {
			RefreshGirl ((int)reply.Girl);
		}

		// Reposition runs after all items are added so the grid lays them out once.
		itemGrid.GetComponent<UIGrid> ().Reposition ();

		// Kept so OnNotifyRecharge can tell whether the button still shows the recharge state.
		btnState = reply.Status;
		RefreshRechargeButton (reply.Status);
	}

	private void RefreshItem (GameServer_Player_Messages.ItemInfo itemInfo)
	{
		ItemConfig itemConfig = TableManager.ItemTable.MyItemForId ((int)itemInfo.ItemID);
		UI_Item.LoadClick (itemConfig.ID, (int)itemInfo.ItemAmount, itemGrid, false);
	}

	private void RefreshHero (int heroID)
	{
		this.loadGirl = false;
		RefreshSpine (heroID);
	}

	private void RefreshGirl (int girlID)
	{
		this.loadGirl = true;
		RefreshSpine (girlID);
	}

	private void RefreshRechargeButton (int status)
	{
		Debug.Log (status);

		// Any status other than 0 or 1 leaves the label and click handler untouched.
		if (status == 0) {
			rechargeLab.text = TableManager.LangTable.ColorLang (931, LangTable.TextBai);
			AddMouseClickEvent (rechargeBtn, (object o, EventArgs e) => {
				Debug.Log ("goto recharge");
				UI_Charge.LoadSelf ();
			});
		} else if (status == 1) {
			rechargeLab.text = TableManager.LangTable.ColorLang (932, LangTable.TextBai);
			AddMouseClickEvent (rechargeBtn, (object o, EventArgs e) => {
				Debug.Log ("SendFirstConsumeFinish");
				AG_TcpManager.Singleton.SendFirstConsumeFinish ();
			});
		}
	}

	public override void OnDestroy ()
	{
		ClearBottom ();
		base.OnDestroy ();
		// Nulled here too, so closing by any path lets LoadSelf recreate the window.
		_instance = null;
	}

	private void ClearBottom ()
	{
		ClearItemGrid ();
	}

	private void ClearItemGrid ()
	{
		if (itemGrid != null) {
			NGUITools.DestroyChildren (itemGrid.transform);
		}
	}

	private void RefreshPropStatic (ref GameServer_Player_Messages.FirstConsumeFinishReply reply)
	{
	}
		

	private void OnResLoaded (UnityEngine.Object res)
	{
		GameObject spineObj = res as GameObject;
		if (spineNodeParenet != null && spineObj != null) {
			// Earlier models are removed so only the latest loaded spine stays under the parent.
			NGUITools.DestroyChildren (spineNodeParenet.transform);
			GameObject obj = InstantiateSeed (spineObj, spineNodeParenet.transform);
			// Heroes are scaled to 1.4 times the prefab's scale and girls to 0.7 times; a prefab
			// scale of 1 gives 1.4 or 0.7. Both are offset by -35 x and +15 y from the prefab
			// position.
			if (!loadGirl)
			{
				obj.transform.localScale = new Vector3 (spineObj.transform.localScale.x*1.4f,spineObj.transform.localScale.y*1.4f, 1f);
			}
			else
			{
				obj.transform.localScale = new Vector3 (spineObj.transform.localScale.x*0.7f,spineObj.transform.localScale.y*0.7f, 1f);
			}
			obj.transform.localPosition = new Vector3 (spineObj.transform.localPosition.x - 35f, spineObj.transform.localPosition.y + 15f, 0f);
			obj.SetActive (true);
			// The loaded source object is deactivated and only the instantiated copy stays
			// visible.
			spineObj.SetActive (false);

		}
	}

	private void RefreshSpine (int ID)
	{
		string iconfigPath = string.Empty;

		if (!loadGirl) {
			
			loadGirl = false;

			// Heroes use Icon1 from the hero table; girls use WifeSpine1, and the dictionary
			// indexer throws if the girl ID is absent.
			HeroConfig  hc = TableManager.HeroTable.GetHeroInfoOnId(ID);
			iconfigPath = hc.Icon1;

		} else {
			GirlConfig gc = TableManager.GirlTable.dic [(int)ID];
			iconfigPath = gc.WifeSpine1;
		}
		// Runs on MainGame's coroutine runner, and OnResLoaded receives the loaded object.
		MainGame.Singleton.StartCoroutine (ResourceManager.Instance.LoadResourceAsync (iconfigPath,null, OnResLoaded));
	}
}
