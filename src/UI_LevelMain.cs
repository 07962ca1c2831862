/*
 * Main stage-map window: a header with the player's stats and six level nodes for the current
 * group of stages. RefreshUI looks up the current stage config and fills the header. It marks each
 * node as done, current or hidden by where the stage falls in its group of six. A LevelObj wraps
 * one node. Clicking the current node either shows the stage dialog the first time, or opens the
 * fight window, or the boss window for every sixth stage.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UI_LevelMain : UIWindow
{	
	private static UI_LevelMain _instance;
	public UILabel JiaoBiaoLabel;

	public UILabel TitleLabel;

	public ShowNetImage UserIcon;

	public UILabel ShiLiLabel;

	public UILabel GuanZhiLabel;

	public UILabel CoinVal;

	public UILabel BingVal;

	public UISlider expSlider;

	public UILabel expLab;

	public ShowNetImage Background;

	public UILabel LevelTitle;

	public UILabel LevelDesc;

    private UISprite Boss;

    public GameObject EffectPlayer;

	public UI_LevelMain ()
	{
		WindowLayer = UIManager.LayerID.main;
	}
	public static void Cleanup ()
	{
		if (_instance != null) {
			_instance.Destroy (true, true);
			_instance = null;
		}
	}
	public override void OnDestroy ()
	{
		base.OnDestroy ();
		_instance = null;
	}
	public static UI_LevelMain GetInstance ()
	{
		return _instance;
	}

	public static UI_LevelMain LoadSelf ()
	{
		if (_instance == null) {
			_instance = UIManager.Singleton.LoadUI<UI_LevelMain> ("Prefabs/UI/FuBenLevel/UI_LevelMain.prefab");
		}
		return _instance;
	}

	public override void OnInit ()
	{
		base.OnInit ();
        EffectPlayer = this.FindChild("EffectPlayer");
        Boss= this.FindChildComponent<UISprite>("Boss");
        UserIcon = this.FindChildComponent<ShowNetImage> ("UserIcon");
		UserIcon.StartCorTexture (PropStatic.userInfo.Avatar);
		JiaoBiaoLabel = this.FindChildComponent<UILabel> ("JiaoBiaoLabel");
		TitleLabel = this.FindChildComponent<UILabel> ("TitleLabel");

		ShiLiLabel = this.FindChildComponent<UILabel> ("ShiLiLabel");

		GuanZhiLabel = this.FindChildComponent<UILabel> ("GuanZhiLabel");

		CoinVal = this.FindChildComponent<UILabel> ("CoinVal");

		BingVal = this.FindChildComponent<UILabel> ("BingVal");

		expSlider = this.FindChildComponent<UISlider> ("expSlider");

		expLab = this.FindChildComponent<UILabel> ("expLab");

		Background = this.FindChildComponent<ShowNetImage> ("Background");

		LevelTitle = this.FindChildComponent<UILabel> ("LevelTitle");

		LevelDesc = this.FindChildComponent<UILabel> ("LevelDesc");



		// The stage-map music starts when the window is first set up. OnBackBtn asks UIMain to
		// play its own music again on leaving.
		SoundManage.Instance.PlayBGSound ("Audio/guanqia.mp3");


		InitUI ();
	}
    /// <summary>
    /// The six node wrappers, in the order of the scene objects Level1 to Level6. RefreshUI indexes
    /// them by position.
    /// </summary>
    private List<LevelObj> levels = new List<LevelObj> ();
	private void InitUI ()
	{
		JiaoBiaoLabel.text = TableManager.LangTable.ColorLang (LangKey.UIHongYan_JiaoBiaoLabel, LangTable.TitleAn);

		for (int i = 1; i <= 6; i++) {
			LevelObj mObj = new LevelObj ();
			GameObject tmp = this.FindChild ("Level" + i);
			mObj.root = tmp;
			mObj.LevelBg = tmp.GetComponent<UISprite> ();
			mObj.Complete = this.FindChild ("Complete", tmp);
			mObj.Fight1 = this.FindChild ("Fight1", tmp);
            // Not every node has a Boss child, so the Boss sprite may stay null on some LevelObj
            // entries.
            var tmpBoss = this.FindChild("Boss", tmp);
            if (tmpBoss != null) {
                mObj.Boss = tmpBoss.GetComponent<UISprite>();
            }
			levels.Add (mObj);
		}
	}

    StageConfig mStageCfg;

    public void RefreshUI ()
	{
        mStageCfg = null;
        // TryGetValue is used so an unknown curStage logs an error and leaves the window unfilled
        // instead of throwing.
        TableManager.StageTable.dic.TryGetValue(PropStatic.propStage.curStage, out mStageCfg);
        if (mStageCfg == null){
			Debug.LogError("StageConfig ID Error: " + PropStatic.propStage.curStage);
	    	return;
        }
        Background.StartCorTexture (mStageCfg.Background);
		ShiLiLabel.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMain_ShiLiLabel) + ": " + PropStatic.userInfo.GetShiLi () + LangTable.E;
        var lvConfig = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        var LvTitle = TableManager.LangTable.GetLang(lvConfig.PlayerLvDes);
        GuanZhiLabel.text = LangTable.TextBai + TableManager.LangTable.GetLang(LangKey.UIMain_GuanZhiLabel) + ": " + LvTitle + LangTable.E;
        CoinVal.text = LangTable.TextBai + PropStatic.userInfo.GetMoney () + LangTable.E;
	    BingVal.text = LangTable.TextBai + PropStatic.userInfo.GetSoldier () + LangTable.E;
        // The cast to float stops the division from being done in integers, which would give 0
        // until the level is full.
        expSlider.value =(float)PropStatic.userInfo.Exp / lvConfig.Exp;
        expLab.text = LangTable.TextBai + PropStatic.userInfo.Exp + "/" +lvConfig.Exp + LangTable.E;

        // Position of the stage within its group of six. For example, ID 14 gives 14 % 6 = 2 and
        // index 1, so node 0 is done, node 1 is current and nodes 2 to 5 are hidden. ID 12 gives
        // 0, which maps to index 5, the last node.
        int id = mStageCfg.ID % 6;
        int index = (id == 0) ? 5 : id - 1;
        for (int i= 0;i< levels.Count; i++) {
            if (i < index) {
                levels[i].SetComplete();
            } else if (i == index) {
                levels[i].SetCur();
            } else {
                levels[i].SetNext();
            }
        }
        Boss.spriteName =  mStageCfg.BossIcon;
		TitleLabel.text = TableManager.LangTable.ColorLang (mStageCfg.Name, LangTable.TitleHui);
		LevelTitle.text = TableManager.LangTable.ColorLang (mStageCfg.Name, LangTable.TextBai);
		LevelDesc.text = TableManager.LangTable.ColorLang (mStageCfg.Desc, LangTable.TextHui);
        RefreshHead();
    }

    /// <summary>
    /// Shows EffectPlayer when the player's exp has reached the current level's requirement and a
    /// config exists for the next level. At the last level in the table it stays off.
    /// </summary>
    public void RefreshHead() {
        var lvConfig = TableManager.PlayerExpTable.dic[(int)PropStatic.userInfo.Level];
        PlayerExpConfig downConfig = null;
        TableManager.PlayerExpTable.dic.TryGetValue(PropStatic.userInfo.Level + 1,out downConfig);
        if (PropStatic.userInfo.Exp >= (ulong)lvConfig.Exp && downConfig != null) {
            EffectPlayer.SetActive(true);
        } else {
            EffectPlayer.SetActive(false);
        }
    }
	public override void AttachEvent ()
	{
		AddChildMouseClickEvent ("backBtn", OnBackBtn);

		AddChildMouseClickEvent ("JiaoBiao", OnJiaoBiao);

		AddChildMouseClickEvent ("UserIcon", OnUserIcon);
	}

	public void OnUserIcon (object sender, EventArgs e)
	{
		UI_PlayerInfo.LoadSelf ().ShowWindow ();
	}

	public void OnJiaoBiao (object sender, EventArgs e)
	{
		UI_Rule.LoadSelf (4).ShowWindow ();
	}

	/// <summary>
	/// The main window gets its notice trigger and music back before this window destroys itself.
	/// </summary>
	public void OnBackBtn (object sender, EventArgs e)
	{
        UI_NoticeBoot.TriggerNotice(UIMain.GetInstance());
        UIMain.GetInstance().PlayMainBgSound();
		Cleanup ();
	}

    /// <summary>
    /// Stage IDs that are a multiple of 6 fall on the last node of a group and open the boss
    /// window. All other stages open the fight window.
    /// </summary>
    public void OpenFightOrBossUI() {
        StageConfig mCfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];
        if (mCfg.ID % 6 == 0) {
            UI_LevelBoss.LoadSelf().ShowWindow();
            UI_LevelBoss.LoadSelf().RefreshUI(0);
        }
        else {
            UI_LevelFight.LoadSelf().ShowWindow();
            UI_NoticeBoot.TriggerNotice(UI_LevelFight.GetInstance());
        }
    }
}

/// <summary>
/// Wraps one level node's GameObjects. The three Set methods switch the node between the done,
/// current and hidden states.
/// </summary>
public class LevelObj
{
	public GameObject root;

	public UISprite LevelBg;

	public GameObject Complete;

	public GameObject Fight1;

    public UISprite Boss;

    /// <summary>
    /// A finished node stays visible with its complete mark. Its collider and button scaling are
    /// turned off so it no longer reacts to clicks.
    /// </summary>
    public void SetComplete() {
        root.SetActive(true);
        Fight1.SetActive(false);
        Complete.SetActive(true);
        root.GetComponent<BoxCollider2D>().enabled = false;
        root.GetComponent<UIButtonScale>().enabled = false;
    }

    public void SetCur() {
        root.SetActive(true);
        Fight1.SetActive(true);
        Complete.SetActive(false);
        root.GetComponent<BoxCollider2D>().enabled = true;
        root.GetComponent<UIButtonScale>().enabled = true;
        // The click handler reads curStage when clicked. When the PlayerPrefs flag for that stage
        // is not yet 1 and the stage's Text is not 0, it sets the flag to 1 and shows the dialog
        // instead of the fight. So the dialog appears only once per stage, and the next click goes
        // to OpenFightOrBossUI.
        UIWindow.AddMouseClickEvent(root, (o, e) => {
            var mStageCfg = TableManager.StageTable.dic[PropStatic.propStage.curStage];
            if (PlayerPrefs.GetInt(PropStatic.LevelID + mStageCfg.ID) == 1 || mStageCfg.Text == 0) {
                UI_LevelMain.GetInstance().OpenFightOrBossUI();
            } else {
                PlayerPrefs.SetInt(PropStatic.LevelID + mStageCfg.ID, 1);
                UI_LevelDialog.LoadSelf().ShowWindow();
                if (UI_NoticeBoot.CurStepType == 1) {
                    UI_NoticeBoot.TriggerNotice(null);
                }
            }
        });
    }

    /// <summary>
    /// Nodes after the current one are hidden completely.
    /// </summary>
    public void SetNext() {
        root.SetActive(false);
    }
}
