/*
 * Shows a ranking window for rank id 11004, filled from a server reply. LoadSelf creates or reuses
 * the static instance and sends a list request on every call; OnInit sets the fixed header texts
 * through RefreshUI. ShowWindow is called only in OnPropertyNetChanged, after a
 * RankGetPlayerListReply arrives with RetCode 0 and RankID 11004. That handler fills the player's
 * own rank and score, copies the entries and rebuilds the grid with one RankCell per entry.
 * Cleanup and OnDestroy clear _instance.
 */
using System.Collections.Generic;
using UnityEngine;
using GameServer_Player_Messages;

/// <summary>
/// 衙门排行榜 "Prefabs/UI/YaMen/UI_YMRankListAlert.prefab"
/// </summary>
public class UI_YMRankListAlert : UIWindow
{
	#region Data

	//static Data
	static UI_YMRankListAlert _instance;
	//end
	//ui
	UILabel titleLabel;
    UILabel TRankLab;
    UILabel TNameLab;
    UILabel TLevelLab;
    UILabel TFractionLab;

    UILabel MnickNameLab;
    UILabel MRankingLab;
    UILabel MRankNumLab;

    UIScrollView ScrollView;
    UIGrid mGrid;
    GameObject RankItem;

	#endregion
	#region Function

	public UI_YMRankListAlert()
    {
        
        WindowLayer = UIManager.LayerID.level2;
    }


	/// <summary>
	/// Destroys the window and clears the static reference. Once _instance is null, further calls
	/// do nothing.
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy(true, true);
			_instance = null;
		}
	}

	public static UI_YMRankListAlert GetInstance()
	{
		return _instance;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}

	/// <summary>
	/// The request is sent even when the instance already exists, so calling this again asks for a
	/// fresh list. The answer comes back through OnPropertyNetChanged, not through a return value.
	/// </summary>
	public static UI_YMRankListAlert LoadSelf()
	{
		if (_instance == null)
		{
			_instance = UIManager.Singleton.LoadUI<UI_YMRankListAlert>("Prefabs/UI/YaMen/UI_YMRankListAlert.prefab", true, false);
		}
        _instance.RequestData();
		
		return _instance;
	}

	/// <summary>
	/// The row template is hidden so that only its clones appear. RefreshUI runs here, so the
	/// headers and the nickname are in place before any reply arrives.
	/// </summary>
	public override void OnInit()
	{
        titleLabel = FindChildComponent<UILabel>("titleLabel");
        TRankLab= FindChildComponent<UILabel>("TRankLab");
        TNameLab = FindChildComponent<UILabel>("TNameLab");
        TLevelLab= FindChildComponent<UILabel>("TLevelLab");
        TFractionLab= FindChildComponent<UILabel>("TFractionLab");

        ScrollView= FindChildComponent<UIScrollView>("ScrollView");
        mGrid= FindChildComponent<UIGrid>("mGrid");

        MnickNameLab= FindChildComponent<UILabel>("MnickNameLab");
        MRankingLab = FindChildComponent<UILabel>("MRankingLab");
        MRankNumLab = FindChildComponent<UILabel>("MRankNumLab");

        RankItem= FindChild("RankItem");
        RankItem.SetActive(false);
        RefreshUI();
	}

    public void RequestData()
    {
        // This id must match the RankID check in OnPropertyNetChanged; a reply for any other id is
        // ignored.
        AG_TcpManager.Singleton.SendRankGetPlayerList(11004);
    }

    /// <summary>
    /// Sets only the texts that do not depend on the reply. MRankingLab and MRankNumLab are filled
    /// later by the reply handler.
    /// </summary>
    public void RefreshUI()
    {
        titleLabel.text = TableManager.LangTable.GetLang(162);
        TRankLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_PaiMing);
        TNameLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_Nickname);
        TLevelLab.text = TableManager.LangTable.GetLang(301);
        TFractionLab.text = TableManager.LangTable.GetLang(LangKey.UIYM_YMScore);

        
        MnickNameLab.text = string.Format("[c7c7c6]{0}: [5b9fbc]{1}",TableManager.LangTable.GetLang(LangKey.UIYM_Nickname) ,PropStatic.userInfo.Nickname);
    }

    /// <summary>
    /// The property-notify registration is the route by which the rank reply reaches
    /// OnPropertyNetChanged.
    /// </summary>
    public override void AttachEvent()
    {
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
    }
    /// <summary>
    /// 数据服务器 回来 
    /// </summary>
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Only RankGetPlayerListReply is handled. A nonzero RetCode or a different RankID leaves
        // the window and its rows unchanged, and every other event type is ignored.
        switch (eventType)
        {
            case NetworkConfig.RankGetPlayerListReply:
                RankGetPlayerListReply rankGetPlayerListReply = (RankGetPlayerListReply)eventObj;
                if (rankGetPlayerListReply.RetCode == 0 && rankGetPlayerListReply.RankID == 11004)
                {
                    ShowWindow();
                    MRankingLab.text = string.Format("{0}: [ffae40]{1}",TableManager.LangTable.GetLang(LangKey.UIYM_PaiMing), rankGetPlayerListReply.Rank);
                    MRankNumLab.text = string.Format("{0}: [ffae40]{1}", TableManager.LangTable.GetLang(LangKey.UIYM_YMScore), rankGetPlayerListReply.Score);
                    // Each entry's Value is collected in reply order. That order is the order the
                    // grid shows, and it sets the index each RankCell uses as its position.
                    List<RankPlayerListInfo> rpInfo = new List<RankPlayerListInfo>();
                    for (int i = 0; i < rankGetPlayerListReply.RankListLength; i++)
                    {
                        var wuPin = rankGetPlayerListReply.RankList(i);
                        RankPlayerListInfo itemTest = wuPin.Value;                        
                        rpInfo.Add(itemTest);
                    }
                    UpdateRankItem(rpInfo);
                }
                break;
            default:
                break;
        }
    }

	public void OnBackBtn(object sender, System.EventArgs e)
	{
		Cleanup();
	}

    /// <summary>
    /// Clears the old rows and then builds one row per player. A row's displayed position comes
    /// from its list index, not from any field of the entry.
    /// </summary>
    public void UpdateRankItem(List<RankPlayerListInfo> rankPlayers)
    {
        NGUITools.DestroyChildren(mGrid.gameObject.transform);
        for (int i = 0; i < rankPlayers.Count; i++)
        {
            AddChaseItem(i, rankPlayers[i]);
        }
        mGrid.Reposition();
        ScrollView.ResetPosition();
    }

    /// <summary>
    /// Clones the hidden row template under the grid; InitRankCell resets its local scale and
    /// position. The RankCell object is not kept after this.
    /// </summary>
    public void AddChaseItem(int index,RankPlayerListInfo rankPlayer)
    {
        GameObject obj = GameObject.Instantiate(RankItem) as GameObject;
        obj.transform.SetParent(mGrid.gameObject.transform);
        RankCell ss = new RankCell();
        ss.InitRankCell(obj, index, rankPlayer);
    }

    #endregion
    
    public class RankCell
    {
        UISprite ItemKuang;

        UISprite RankSp;
        UILabel RankLab;
        UILabel nameLab;
        UILabel LevelLab;
        UILabel Fraction;
        UISprite TitleSp;
        public RankCell()
        {

        }

        /// <summary>
        /// Rows 0 to 2 get the "qiasan" frame, a rank sprite and one text color; later rows get the
        /// "4minghou" frame, a numeric rank label and a second color. A positive Title shows that
        /// title's sprite; otherwise the level text comes from PlayerExpTable by Level. Both
        /// dictionary lookups throw if the key is absent.
        /// </summary>
        public void InitRankCell(GameObject obj, int index, RankPlayerListInfo rankPlayer)
        {
            obj.SetActive(true);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            ItemKuang = UnityUtil.FindChild(obj.transform, "ItemKuang").GetComponent<UISprite>();
            RankSp = UnityUtil.FindChild(obj.transform, "RankSp").GetComponent<UISprite>();
            RankLab = UnityUtil.FindChild(obj.transform, "RankLab").GetComponent<UILabel>();
            nameLab = UnityUtil.FindChild(obj.transform, "nameLab").GetComponent<UILabel>();
            LevelLab = UnityUtil.FindChild(obj.transform, "LevelLab").GetComponent<UILabel>();
            Fraction = UnityUtil.FindChild(obj.transform, "Fraction").GetComponent<UILabel>();
            TitleSp = UnityUtil.FindChild(obj.transform, "TitleSp").GetComponent<UISprite>();
            // Both widgets start hidden, and each branch below enables exactly one of them.
            LevelLab.enabled = false ;
            TitleSp.enabled = false;
            if (index < 3)
             {
                 Fraction.text = string.Format("[FFAE40FF]{0}", rankPlayer.Score);
                 nameLab.text = "[FFAE40FF]" + rankPlayer.Nickname;
                 if (rankPlayer.Title > 0)
                 {
                     LevelLab.enabled = false;
                     TitleSp.enabled = true;
                     TitleSp.spriteName = TableManager.titleTable.dic[(int)rankPlayer.Title].Icon;
                 }
                 else
                 {
                     LevelLab.enabled = true;
                     TitleSp.enabled = false;
                     var playerExpConfig = TableManager.PlayerExpTable.dic[(int)rankPlayer.Level];
                     LevelLab.text = "[FFAE40FF]" + TableManager.LangTable.GetLang(playerExpConfig.PlayerLvDes);
                 }
                 ItemKuang.spriteName = "qiasan";
                 RankSp.enabled = true;
                 RankLab.enabled = false;
                 // Index 0 uses sprite "jin", index 1 "yin" and index 2 "tong".
                 if (index == 0)
                 {
                     RankSp.spriteName = "jin";
                 }
                 else if (index == 1)
                 {
                     RankSp.spriteName = "yin";
                 }
                 else
                 {
                     RankSp.spriteName = "tong";
                 }
             }
             else
             {
                 ItemKuang.spriteName = "4minghou";
                 RankSp.enabled = false;
                 RankLab.enabled = true;
                 // Shows the one-based position; for example, index 7 shows "8".
                 RankLab.text = string.Format("{0}",index + 1);
                 Fraction.text = string.Format("[c7c7c6]{0}", rankPlayer.Score);
                 nameLab.text = "[c7c7c6]" + rankPlayer.Nickname;
                 if (rankPlayer.Title > 0)
                 {
                     LevelLab.enabled = false;
                     TitleSp.enabled = true;
                     TitleSp.spriteName = TableManager.titleTable.dic[(int)rankPlayer.Title].Icon;
                 }
                 else
                 {
                     LevelLab.enabled = true;
                     TitleSp.enabled = false;
                     var playerExpConfig = TableManager.PlayerExpTable.dic[(int)rankPlayer.Level];
                     LevelLab.text = "[c7c7c6]" + TableManager.LangTable.GetLang(playerExpConfig.PlayerLvDes);
                 }
            }

        }
    }
}
