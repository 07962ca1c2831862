/*
 * Collects a name and description for a new guild and sends the create request. OnInit caches the
 * labels and inputs, then calls RefreshUI, which clears both inputs and sets the apply toggle to
 * "on". The ApplyPic sprite name doubles as the toggle state: OnApplyPic flips it between "on" and
 * "off", and OnCreateBtn sends 1 for "on" and 0 for anything else. Creating needs both fields
 * filled and at least 500 diamonds; with fewer diamonds, a dialog offers the charge window
 * instead.
 */
using System;
using UnityEngine;

public class UI_AllianceCreate : UIWindow
{
	//SingleTon
	static UI_AllianceCreate _instance;

	UILabel titleLabel;
	UILabel NameTitle;
	UIInput NameInput;
	UILabel DescTitle;
	UIInput DescInput;
	UILabel ApplyLab;
	UISprite ApplyPic;
	UILabel CreateLab;
	UILabel MoneyLab;

	public UI_AllianceCreate ()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	
	public static void Cleanup ()
	{
		if (_instance != null) {
			_instance.Destroy ();
			_instance = null;
		}
	}
	
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}
	
	public static UI_AllianceCreate GetInstance ()
	{
		return _instance;
	}
	
	public static UI_AllianceCreate LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceCreate> ("Prefabs/UI/Alliance/UI_AllianceCreate.prefab");
		}
		
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();

		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		NameTitle = FindChildComponent<UILabel> ("NameTitle");
		NameInput = FindChildComponent<UIInput> ("NameInput");
		DescTitle = FindChildComponent<UILabel> ("DescTitle");
		DescInput = FindChildComponent<UIInput> ("DescInput");
		ApplyLab = FindChildComponent<UILabel> ("ApplyLab");
		ApplyPic = FindChildComponent<UISprite> ("ApplyPic");
		CreateLab = FindChildComponent<UILabel> ("CreateLab");
		MoneyLab = FindChildComponent<UILabel> ("MoneyLab");	
		RefreshUI ();
	}

	/// <summary>
	/// Also empties both inputs, so calling it again discards whatever the player typed.
	/// </summary>
	public void RefreshUI ()
	{
		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Create, LangTable.TitleLiang);
		NameTitle.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_InfoName, LangTable.TextBai);
		NameInput.value = string.Empty;
		DescTitle.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_InfoWai, LangTable.TextBai);
		DescInput.value = string.Empty;
		ApplyLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_ApplyRandom, LangTable.TextBai);
		ApplyPic.spriteName = "on";
		CreateLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Create, LangTable.BtnHei);
		// Shows the fixed 500 cost that OnCreateBtn checks against the player's diamonds.
		MoneyLab.text = LangTable.TextBai + 500 + LangTable.E;
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
		AddChildMouseClickEvent ("CreateBtn", OnCreateBtn);
		AddChildMouseClickEvent ("ApplyPic", OnApplyPic);
	}

	public void OnCreateBtn (object sender, EventArgs e)
	{
		// The name is checked before the description; the first empty field shows its HUD message
		// and stops. Only null or empty values are rejected, so whitespace passes.
		if (string.IsNullOrEmpty (NameInput.value)) {
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_Score004), 1.5f);
			return;
		}
		if (string.IsNullOrEmpty (DescInput.value)) {
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_Score005), 1.5f);
			return;
		}
			
		// With 499 diamonds or fewer, nothing is sent; confirming opens the charge window, and
		// cancelling just returns.
		if (PropStatic.userInfo.Diamond < 500) {
			string text = TableManager.LangTable.GetLang (LangKey.UICollectCost);
			string c = TableManager.LangTable.GetLang (LangKey.UI_Confirm);
			string c1 = TableManager.LangTable.GetLang (LangKey.UI_Cancel);			
			UIMessage.ShowTwo (UIMessage.Type_Ok, text, c, c1, btText => {
				UI_Charge.LoadSelf ().ShowWindow ();
				return true;
			}, bnText => {
				return true;
			});
		} else {
			// Nothing here closes the window after sending.
			AG_TcpManager.Singleton.SendCreateGuild (NameInput.value, DescInput.value, ApplyPic.spriteName == "on" ? (ushort)1 : (ushort)0);
		}
	}

	public void OnApplyPic (object sender, EventArgs e)
	{
		if (ApplyPic.spriteName == "on") {
			ApplyPic.spriteName = "off";
		} else {
			ApplyPic.spriteName = "on";
		}
	}

	public void OnCloseBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}
}
