/*
 * Shows a ranking window whose single instance lives in a static field: LoadSelf loads the prefab
 * through UIManager once, and Cleanup or OnDestroy clears it. OnInit caches the title label and
 * sends a player-rank-list request. RefreshUI takes a RankGetPlayerListReply and fills the column
 * headers, the player's own nickname, rank and score, and one grid row per ranked entry cloned
 * from a hidden template. OnInit must run before RefreshUI, because RefreshUI writes to the cached
 * title label. The close button calls Cleanup.
 */
using UnityEngine;
  
public class UI_PalaceRank : UIWindow {

	/// <summary>
	/// Stays null until LoadSelf runs. Cleanup and OnDestroy both set it back to null, so the next
	/// LoadSelf loads the prefab again.
	/// </summary>
	private static UI_PalaceRank _instance;
	private UILabel titleLabel;

	public UI_PalaceRank(){

		this.WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup(){
		if (_instance != null){
			_instance.Destroy(true, true);
			_instance = null;
		}
	}

	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}

	public static UI_PalaceRank GetInstance(){
		return _instance;
	}

	public static UI_PalaceRank LoadSelf(){
		if (_instance == null)
		{
			// Repeated calls return the existing window without loading the prefab again.
			_instance = UIManager.Singleton.LoadUI<UI_PalaceRank> ("Prefabs/UI/Palace/UI_PalaceRank.prefab", false, false);
		}
		return _instance;
	}
	

	public override void OnInit (){
		base.OnInit ();

		titleLabel = FindChildComponent<UILabel> ("titleLabel");
		// RefreshUI takes the matching reply type and reads the list it holds.
		AG_TcpManager.Singleton.SendRankGetPlayerList (11005);
	}

	/// <summary>
	/// Each RefreshUI call instantiates one new row per entry under the grid.
	/// </summary>
	public void RefreshUI(ref GameServer_Player_Messages.RankGetPlayerListReply reply){

		titleLabel.text = TableManager.LangTable.ColorLang (LangKey. UIRank_RenQiRank, LangTable.TitleLiang);

		GameObject titleTrans = FindChild ("BattleTitle");
		UILabel rankLabel = FindChildComponent<UILabel> ("Rank", titleTrans);
		UILabel nameLabel = FindChildComponent<UILabel> ("Name", titleTrans);
		UILabel areaLabel = FindChildComponent<UILabel> ("Area", titleTrans);
		UILabel scoreLabel = FindChildComponent<UILabel> ("Score", titleTrans);

		rankLabel.text = TableManager.LangTable.ColorLang (LangKey.UIRank_Rank, LangTable.TextYellow);
		nameLabel.text = TableManager.LangTable.ColorLang (LangKey.UIFuBen_WanJiaNick, LangTable.TextYellow);
		areaLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_Area, LangTable.TextYellow);
		scoreLabel.text = TableManager.LangTable.ColorLang (LangKey.UIRank_RenQiVal, LangTable.TextYellow);

		UILabel myNickLabel = FindChildComponent<UILabel> ("NickName");
		UILabel myRankLabel = FindChildComponent<UILabel> ("RankName");
		UILabel myScoreLabel = FindChildComponent<UILabel> ("CurScore");

		myNickLabel.text = TableManager.LangTable.ColorLang (LangKey.UIFuBen_NickName, LangTable.TextBai, PropStatic.userInfo.Nickname);
		myRankLabel.text = TableManager.LangTable.ColorLang (LangKey.UIAliance_RankVal, LangTable.TextBai, reply.Rank);
		myScoreLabel.text = TableManager.LangTable.ColorLang (LangKey.UIPalace_RenQi, LangTable.TextBai, reply.Score);

		GameObject bg1Trans = FindChild ("BattleTmp");
		// The template stays inactive so only its clones show; each clone is switched on right
		// after it is copied.
		bg1Trans.SetActive (false);

		UIGrid destGrid = FindChildComponent<UIGrid> ("BattleGrid");

		for (int i = 0; i < reply.RankListLength; ++i) {
			GameServer_Player_Messages.RankPlayerListInfo info = reply.RankList(i).Value;

			GameObject retTrans = GameObject.Instantiate (bg1Trans);
			retTrans.SetActive (true);
			retTrans.transform.SetParent (destGrid.gameObject.transform);
			// Resets scale and position after reparenting, so Reposition below alone decides where
			// the row sits.
			retTrans.transform.localScale = Vector3.one;
			retTrans.transform.localPosition = Vector3.zero;
			
			UISprite sprRank = FindChildComponent<UISprite> ("RankPic", retTrans);
			UILabel lblRank = FindChildComponent<UILabel> ("Rank", retTrans);
			UILabel lblName = FindChildComponent<UILabel> ("Name", retTrans);
			UILabel lblArea = FindChildComponent<UILabel> ("Area", retTrans);
			UILabel lblScore = FindChildComponent<UILabel> ("Score", retTrans);
			
			GameObject bg1 = FindChild("bgLast", retTrans);
			GameObject bg2 = FindChild("bgFirst", retTrans);
			
			// Indices 0, 1 and 2, the top three places, show a medal sprite instead of the rank
			// number, use the bgFirst background and get yellow text. For example, i = 2 gets
			// "tong". The rank label's text is still set even though the label is hidden.
			if (i <= 2){
				sprRank.gameObject.SetActive(true);
				sprRank.spriteName = GetMySpriteName(i);
				
				lblRank.gameObject.SetActive(false);
				
				bg2.SetActive(true);
				bg1.SetActive(false);
				
				lblRank.text = LangTable.TextYellow+ info.Rank.ToString() + LangTable.E;
				lblName.text = LangTable.TextYellow + info.Nickname + LangTable.E;
				lblArea.text = LangTable.TextYellow +  info.ServerName + LangTable.E;
				lblScore.text = LangTable.TextYellow +  info.Score.ToString() + LangTable.E;
			}
			else{
				sprRank.gameObject.SetActive(false);
				lblRank.gameObject.SetActive(true);
				
				bg2.SetActive(false);
				bg1.SetActive(true);
				
				lblRank.text = LangTable.TextBai+ info.Rank.ToString() + LangTable.E;
				lblName.text = LangTable.TextBai + info.Nickname + LangTable.E;
				lblArea.text = LangTable.TextBai + info.ServerName+ LangTable.E;
				lblScore.text = LangTable.TextBai + info.Score.ToString()+ LangTable.E;
			}
		}

		// Runs once after every row is added so the grid lays them out together.
		destGrid.Reposition ();
	}

	public override void AttachEvent ()
	{
		base.AttachEvent ();

		
		AddChildMouseClickEvent("closeBtn", OnCloseBtn);

	}

	public void OnCloseBtn(object sender, System.EventArgs e){
		UI_PalaceRank.Cleanup ();
	}

	// 1:金 2：银 3：铜 ...
	private string GetMySpriteName(int i){
		if (i == 0) {
			return "jin";
		} else if (i == 1)
			return "yin";
		else if (i == 2)
			return "tong";
		
		return string.Empty;
	}
}
