/*
 * Lets a guild officer change a chosen member's title or expel them. LoadSelf creates a single
 * window, and OnInit fills the office labels with current holder counts against config limits.
 * RefreshUI must then be called with the member, because every button handler reads mData. Each
 * title button checks the member's score where needed and compares title values, then sends a
 * change request. Expelling goes through a confirm dialog first, and closing the window clears the
 * static instance.
 */
using System;
using UnityEngine;

public class UI_AllianceChangeTitle : UIWindow
{
	//SingleTon
	static UI_AllianceChangeTitle _instance;

	/// <summary>
	/// The member being edited, set by RefreshUI and read by every click handler.
	/// </summary>
	GuildMemberData mData;

	public UI_AllianceChangeTitle ()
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
	
	public static UI_AllianceChangeTitle GetInstance ()
	{
		return _instance;
	}
	
	public static UI_AllianceChangeTitle LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceChangeTitle> ("Prefabs/UI/Alliance/UI_AllianceChangeTitle.prefab");
		}
		
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();

		UILabel titleLabel = FindChildComponent<UILabel> ("titleLabel");
		UILabel InfoLab = FindChildComponent<UILabel> ("InfoLab");
		UILabel ApplyLab = FindChildComponent<UILabel> ("ApplyLab");
		UILabel TurnLab = FindChildComponent<UILabel> ("TurnLab");
		UILabel DesLab = FindChildComponent<UILabel> ("DesLab");

		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_ChangeTitle, LangTable.TitleAn);
		// Office 2's name followed by holders over the configured maximum; for example, "(2/3)"
		// when GetFuMengZhuNum returns 2 and VicePresidentNum is 3.
		InfoLab.text = string.Concat (UI_AllianceMain.GetAlianceOffice (2), "(", PropStatic.propStage.GetFuMengZhuNum (), "/", PropStatic.propStage.guildData.cfg.VicePresidentNum, ")");
		ApplyLab.text = string.Concat (UI_AllianceMain.GetAlianceOffice (3), "(", PropStatic.propStage.GetJingYingNum (), "/", PropStatic.propStage.guildData.cfg.EliteNum, ")");
		TurnLab.text = UI_AllianceMain.GetAlianceOffice (4);	
		DesLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_GetOut, LangTable.Red);
	}

	/// <summary>
	/// Disables the button that matches the member's current title and marks its label as the
	/// current office while clearing the other three labels; titles other than these three leave
	/// buttons and labels as they were.
	/// </summary>
	public void RefreshUI (GuildMemberData data)
	{
		mData = data;

		UILabel InfoCurLab = FindChildComponent<UILabel> ("InfoCurLab");
		UILabel ApplyCurLab = FindChildComponent<UILabel> ("ApplyCurLab");
		UILabel TurnCurLab = FindChildComponent<UILabel> ("TurnCurLab");
		UILabel DesCurLab = FindChildComponent<UILabel> ("DesCurLab");

		UIButton AlianceInfo = FindChildComponent<UIButton> ("AlianceInfo");
		UIButton AlianceApply = FindChildComponent<UIButton> ("AlianceApply");
		UIButton AlianceTurn = FindChildComponent<UIButton> ("AlianceTurn");
		UIButton AlianceDestroy = FindChildComponent<UIButton> ("AlianceDestroy");

		if (data.Title == (int)GuildTitle.Fumengzhu) {
			AlianceInfo.isEnabled = false;
			InfoCurLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_CurOffice, LangTable.TextBai);
			ApplyCurLab.text = string.Empty;
			TurnCurLab.text = string.Empty;
			DesCurLab.text = string.Empty;
		} else if (data.Title == (int)GuildTitle.Jingying) {
			AlianceApply.isEnabled = false;
			InfoCurLab.text = string.Empty;
			ApplyCurLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_CurOffice, LangTable.TextBai);
			TurnCurLab.text = string.Empty;
			DesCurLab.text = string.Empty;
		} else if (data.Title == (int)GuildTitle.Normal) {
			AlianceTurn.isEnabled = false;
			InfoCurLab.text = string.Empty;
			ApplyCurLab.text = string.Empty;
			TurnCurLab.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_CurOffice, LangTable.TextBai);
			DesCurLab.text = string.Empty;
		}
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddChildMouseClickEvent ("AlianceInfo", OnAlianceInfo);
		AddChildMouseClickEvent ("AlianceApply", OnAlianceApply);
		AddChildMouseClickEvent ("AlianceTurn", OnAlianceTurn);
		AddChildMouseClickEvent ("AlianceDestroy", OnAlianceDestroy);
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
	}

	public void OnAlianceInfo (object sender, EventArgs e)
	{
		// A member with a score below 1000 cannot get this title; a HUD message shows for 1.5
		// seconds and nothing is sent.
		if (mData.scoreData.Score < 1000) {
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_Score002), 1.5f);
			return;
		}
		// The request goes out only when the local player's title value is strictly below the
		// member's; an equal or higher value sends nothing and shows no message.
		if ((int)PropStatic.propStage.Title < mData.Title) {
			AG_TcpManager.Singleton.SendChangeGuildMemberTitle (mData.PlayerID, (int)GuildTitle.Fumengzhu);
		}
	}

	public void OnAlianceApply (object sender, EventArgs e)
	{
		// Same pattern as OnAlianceInfo, but with a 500 score threshold and a different message.
		if (mData.scoreData.Score < 500) {
			UI_ProgressHUD.ShowHud (TableManager.LangTable.GetLang (LangKey.UIAliance_Score003), 1.5f);
			return;
		}
		if ((int)PropStatic.propStage.Title < mData.Title) {
			AG_TcpManager.Singleton.SendChangeGuildMemberTitle (mData.PlayerID, (int)GuildTitle.Jingying);
		}
	}

	public void OnAlianceTurn (object sender, EventArgs e)
	{
		// No score check for this title; only the title comparison gates the request.
		if ((int)PropStatic.propStage.Title < mData.Title) {
			AG_TcpManager.Singleton.SendChangeGuildMemberTitle (mData.PlayerID, (int)GuildTitle.Normal);
		}
	}

	public void OnAlianceDestroy (object sender, EventArgs e)
	{
		string text = TableManager.LangTable.GetLang (LangKey.UIAliance_GetOutConfirm, mData.Nickname);
		string c = TableManager.LangTable.GetLang (LangKey.UI_Confirm);
		string c1 = TableManager.LangTable.GetLang (LangKey.UI_Cancel);			
		// The confirm callback checks titles again, then expels the member and closes this window
		// only if that check passes; both callbacks return true.
		UIMessage.ShowTwo (UIMessage.Type_Ok, text, c, c1, btnText => {
			if ((int)PropStatic.propStage.Title < mData.Title) {
				AG_TcpManager.Singleton.SendExpelGuildMember (mData.PlayerID);
				Cleanup ();
			}
			return true;
		}, btnText => {
			return true;
		});
	}

	public void OnCloseBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}
}
