/*
 * Shows the guild boss damage ranking in one window instance. LoadSelf stores the boss id in a
 * static field and creates the window only if none exists. OnInit then fills the header labels and
 * sends the rank request for that id. The reply comes back through the UI property notification
 * registered in AttachEvent. That handler shows the window if it is hidden, rebuilds the grid from
 * a hidden template row and fills in the local player's own rank and score. Closing or destroying
 * the window clears the static instance, so the next LoadSelf builds a new one.
 */
using System;
using UnityEngine;

public class UI_AllianceBossRank : UIWindow
{
	//Boss ID
	static int bossId;

	//controller
	UIScrollView mScrollView;
	UIGrid mGrid;
	/// <summary>
	/// Template row that stays inactive; each reply clones it once per ranking entry.
	/// </summary>
	GameObject ItemTmp;

	//my
	private UILabel MyAliance;
	/// <summary>
	/// These footer labels, together with MyAliance above, describe the local player and are
	/// rewritten after each ranking reply.
	/// </summary>
	private UILabel AreaVal;
	private UILabel CurRank;
	private UILabel BtlScore;

	//SingleTon
	static UI_AllianceBossRank _instance = null;

	public UI_AllianceBossRank ()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	/// <summary>
	/// Does nothing when no window is open; otherwise destroys the window and clears the static
	/// reference.
	/// </summary>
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
		// Clearing here as well means a window destroyed without Cleanup leaves no stale reference
		// for LoadSelf or GetInstance.
		_instance = null;
	}

	public static UI_AllianceBossRank GetInstance ()
	{
		return _instance;
	}

	/// <summary>
	/// When an instance already exists, only bossId changes; LoadSelf itself sends no request.
	/// </summary>
	public static UI_AllianceBossRank LoadSelf (int bid)
	{
		bossId = bid;

		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_AllianceBossRank> ("Prefabs/UI/Alliance/UI_AllianceBossRank.prefab");
		}
		
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();

		MyAliance = FindChildComponent<UILabel> ("MyAliance");
		AreaVal = FindChildComponent<UILabel> ("AreaVal");
		CurRank = FindChildComponent<UILabel> ("CurRank");
		BtlScore = FindChildComponent<UILabel> ("BtlScore");

		mScrollView = FindChildComponent<UIScrollView> ("BattleScroll");
		mGrid = FindChildComponent<UIGrid> ("BattleGrid");
		ItemTmp = FindChild ("BattleTmp");
		// Hidden so the template never shows as a row; each clone is activated on its own.
		ItemTmp.SetActive (false);

		UILabel titleLabel = FindChildComponent<UILabel> ("titleLabel");
		titleLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_RankTitle, LangTable.TitleLiang);

		GameObject title = FindChild ("BattleTitle");
		UILabel Rank = FindChildComponent<UILabel> ("Rank", title);
		UILabel Name = FindChildComponent<UILabel> ("Name", title);
		UILabel Area = FindChildComponent<UILabel> ("Area", title);
		UILabel Score = FindChildComponent<UILabel> ("Score", title);

		Rank.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Rank, LangTable.TextYellow);
		Name.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Name, LangTable.TextYellow);
		Area.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Area, LangTable.TextYellow);
		Score.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Scroe, LangTable.TextYellow);

		// Only the request is sent here; rows and footer are filled when the reply reaches
		// OnPropertyNetChanged.
		AG_TcpManager.Singleton.SendGetGuildBossRank ((uint)bossId);
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();
		AddPropChangedNotify ((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
		AddChildMouseClickEvent ("closeBtn", OnCloseBtn);
	}

	#region 网络消息
	/// <summary>
	/// Handles only GetGuildBossRankReply and ignores every other event type.
	/// </summary>
	void OnPropertyNetChanged (int objectID, int eventType, IPropertyObject objj, object eventObj)
	{
		switch (eventType) {
		case NetworkConfig.GetGuildBossRankReply: 
			{
				var msg = (GameServer_Player_Messages.GetGuildBossRankReply)eventObj;
				if (!IsVisiable ()) {
					ShowWindow ();
				}

				uint bossID = msg.BossID;	
				// Removes the previous rows first, so a repeated reply does not stack duplicate
				// entries.
				NGUITools.DestroyChildren (mGrid.gameObject.transform);
						
				// The "--" placeholders remain when the local player's id does not appear in the
				// reply.
				string MyRank = "--";
				string MyDamage = "--";
				string MyScore = "--";
				for (int i = 0; i<msg.RankLength; i++) {
					GameServer_Player_Messages.GuildBossRankInfo rank = msg.Rank (i).Value;
					// Matched by PlayerID; if the id appeared more than once, the last matching
					// entry would win.
					if (rank.PlayerID == PropStatic.userInfo.PlayerID) {
						MyRank = rank.Rank.ToString ();
						MyDamage = rank.Damage.ToString ();
						MyScore = rank.Score.ToString ();
					}
					GameObject Item = UnityEngine.Object.Instantiate (ItemTmp) as GameObject;
					Item.SetActive (true);
					Item.transform.SetParent (mGrid.gameObject.transform);
					Item.transform.localScale = Vector3.one;
					Item.transform.localPosition = Vector3.zero;

					UISprite RankPic = FindChildComponent<UISprite> ("RankPic", Item);
					UILabel RankLab = FindChildComponent<UILabel> ("Rank", Item);
					UILabel Name = FindChildComponent<UILabel> ("Name", Item);
					UILabel Area = FindChildComponent<UILabel> ("Area", Item);
					UILabel Score = FindChildComponent<UILabel> ("Score", Item);

					RankLab.text = LangTable.TextBai + rank.Rank.ToString () + LangTable.E;
					Name.text = LangTable.TextBai + rank.Nickname + LangTable.E;
					// The column found under the name Area shows the entry's damage value.
					Area.text = LangTable.TextBai + rank.Damage.ToString () + LangTable.E;
					Score.text = LangTable.TextBai + rank.Score.ToString () + LangTable.E;

					// Decided by row position in the reply, not by the rank field: rows i = 0, 1
					// and 2 show a sprite and hide the number, and row i = 3 shows its rank text.
					if (i <= 2) {
						RankPic.gameObject.SetActive (true);
						RankPic.spriteName = GetMySpriteName (i);
						RankLab.gameObject.SetActive (false);
					} else {
						RankPic.gameObject.SetActive (false);
						RankLab.gameObject.SetActive (true);
					}
				}

				// Runs once after all rows are parented, so the grid lays them out in a single
				// pass.
				mGrid.Reposition ();
				MyAliance.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_MyAliance, LangTable.TextBai, PropStatic.userInfo.Nickname);
				AreaVal.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_MyArea, LangTable.TextBai, PropStatic.ServerIdStr);
				CurRank.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_CurRank, LangTable.TextBai, MyRank);
				BtlScore.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_MyScore, LangTable.TextBai, MyScore);
			}
		
			break;
		}
	}
	#endregion

	public void OnCloseBtn (object sender, EventArgs e)
	{
		Cleanup ();
	}

	/// <summary>
	/// Returns "jin", "yin" and "tong" for 0, 1 and 2, and an empty string for any other index;
	/// callers pass only 0 to 2.
	/// </summary>
	string GetMySpriteName (int i)
	{
		if (i == 0) {
			return "jin";
		} else if (i == 1) {
			return "yin";
		} else if (i == 2) {
			return "tong";
		}
		return string.Empty;
	}
}
