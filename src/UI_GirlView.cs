/*
 * Runs the detail window for one girl. RefreshUI fills stats, texts and the skill red dot from
 * GirlData and GirlConfig, and loads the spine model once; the buttons open greeting, reward and
 * skill dialogs. OnPropertyNetChanged handles server replies. A reward-girl reply updates
 * children, hero, player and girl data in PropStatic, refreshes this and related windows, and
 * opens the result screen; a skin-change reply stores the new skin id.
 */
using UnityEngine;
using System;

public class UI_GirlView : UIWindow 
{
    private static UI_GirlView _instance;
    public UILabel JiaoBiaoLabel;
    public UILabel TitleLabel;
    public UILabel descLab;
    public UILabel sayLab;
    public UILabel gNameLab;
    public UILabel greetLabel;
    public UILabel rewardLabel;
    public UILabel skillLabel;
    public UILabel skinLabel;
    public UILabel intimacyLab;
    public UILabel childLab;
    public UILabel charmLab;
    public UILabel expLab;
    private GameObject girlPic;
    private GameObject redpoint;

    private GirlData mGirlData;
    private GirlConfig mGirlCfg;

    /// <summary>
    /// Reset to -1 on every reward-girl reply, and set to the child's LevelLimit when the reply
    /// includes a child.
    /// </summary>
    public int LevelLimit = -1;

    public UI_GirlView()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy();
			_instance = null;
		}

    }
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
	public static UI_GirlView GetInstance()
	{
		return _instance;
	}
	public static UI_GirlView LoadSelf()
	{
        if (_instance == null)
        {
            // Only the first call loads the prefab; later calls return the cached instance.
            _instance = UIManager.Singleton.LoadUI<UI_GirlView>("Prefabs/UI/HongYan/UI_GirlView.prefab", true, false);
        }
		return _instance;
	}

	public override void OnInit()
	{
        redpoint = FindChild("redpoint");
        girlPic = FindChild("girlPic");
        TitleLabel = FindChildComponent<UILabel>("TitleLabel");
        descLab = FindChildComponent<UILabel>("descLab");
        sayLab = FindChildComponent<UILabel>("sayLab");
        gNameLab = FindChildComponent<UILabel>("gNameLab");
        greetLabel = FindChildComponent<UILabel>("greetLabel");
        rewardLabel = FindChildComponent<UILabel>("rewardLabel");
        skillLabel = FindChildComponent<UILabel>("skillLabel");
        skinLabel = FindChildComponent<UILabel>("skinLabel");
        intimacyLab = FindChildComponent<UILabel>("intimacyLab");
        childLab = FindChildComponent<UILabel>("childLab");
        charmLab = FindChildComponent<UILabel>("charmLab");
        expLab = FindChildComponent<UILabel>("expLab");


        InitUI();
	}


    public void InitUI()
    {
        // ColorLang wraps each text in a fixed color taken from LangTable.
        TitleLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_TitleLabel, LangTable.TitleHui);
        greetLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_WenHou, LangTable.BtnHui);
        rewardLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_ShangCi, LangTable.BtnHui);
        skillLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_JiNeng, LangTable.BtnHui);
        skinLabel.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_View_PiFu, LangTable.BtnHui);
    }

    /// <summary>
    /// Re-renders with the last data and config, so it needs an earlier RefreshUI call; before
    /// that, both are null.
    /// </summary>
    public void RefreshBySkill()
    {
        RefreshUI(this.mGirlData, this.mGirlCfg);
    }

    public void RefreshUI(GirlData data, GirlConfig cfg)
    {
        mGirlData = data;
        mGirlCfg = cfg;
        // Each value sits between TextYellow and E after a white caption; the same pattern repeats
        // for charm, children and skill experience.
        string tmp = LangTable.TextYellow + data.Intimacy.ToString() + LangTable.E;
        intimacyLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_QinMiDu, LangTable.TextBai) + tmp;
        tmp = LangTable.TextYellow + data.Charm.ToString() + LangTable.E;
        charmLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_MeiLiZhi, LangTable.TextBai) + tmp;
        tmp = LangTable.TextYellow + data.Children.ToString() + LangTable.E;
        childLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_ZiSi, LangTable.TextBai) + tmp;
        tmp = LangTable.TextYellow + data.SkillExp.ToString() + LangTable.E;
        expLab.text = TableManager.LangTable.ColorLang(LangKey.UIHongYan_HongYanJingYan, LangTable.TextBai) + tmp;
        descLab.text = TableManager.LangTable.ColorLang(cfg.Des1, LangTable.TextBai);
        sayLab.text = TableManager.LangTable.ColorLang(cfg.Talk1, LangTable.TextBai);
        gNameLab.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.TitleLiang);
        // The red dot follows UI_GirlSkillAlert.CheckSkillRedpoint for this girl.
        if (UI_GirlSkillAlert.CheckSkillRedpoint(data))
        {
            redpoint.SetActive(true);
        }
        else
        {
            redpoint.SetActive(false);
        }
        // One child means the model copy is not attached yet. OnResLoaded parents the copy under
        // girlPic, raising the count to 2, so later refreshes skip the load.
        if (girlPic.transform.childCount == 1)
        {
            // Loading runs as a coroutine on MainGame, and OnResLoaded receives the result.
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync(cfg.WifeSpine1, null, OnResLoaded));
        }
    }

    void OnResLoaded(UnityEngine.Object res)
    {
        GameObject obj = res as GameObject;
        // Nothing happens if girlPic is gone or the loaded asset is not a GameObject.
        if (girlPic != null && obj != null)
        {
            GameObject copy = GameObject.Instantiate(obj) as GameObject;
            copy.transform.parent = girlPic.transform;
            copy.SetActive(true);
            // The copy keeps the asset's x and y scale and position, shifted 10 units right, with
            // z scale 1 and z position 0.
            copy.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.y, 1);
            copy.transform.localPosition = new Vector3(obj.transform.localPosition.x+10, obj.transform.localPosition.y, 0);
            obj.SetActive(false);
            // The sound comes from mGirlCfg, which RefreshUI set before the load started.
            SoundManage.Instance.PlaySound(mGirlCfg.Music1, false, 0, 0);
        }
        
    }

    public override void AttachEvent()
    {
        // Registers OnPropertyNetChanged for UI-type property notifications, which deliver the
        // server replies handled below.
        this.AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyNetChanged);
        AddChildMouseClickEvent("backBtn", this.OnBackBtn);
        AddChildMouseClickEvent("JiaoBiao", this.OnRuleBtn);
        AddChildMouseClickEvent("greetingsBtn", this.OnGreetingsBtn);
        AddChildMouseClickEvent("rewardBtn", this.OnRewardBtn);
        AddChildMouseClickEvent("skillBtn", this.OnSkillBtn);
        AddChildMouseClickEvent("skinBtn", this.OnSkinBtn);
    }
    private void OnPropertyNetChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        if (eventType == NetworkConfig.RewardGirlReply)
        {
            GameServer_Player_Messages.RewardGirlReply reply = (GameServer_Player_Messages.RewardGirlReply)eventObj;
            LevelLimit = -1;
            // A nonzero RetCode only logs an error; nothing else is updated.
            if (reply.RetCode == 0)
            {
                GameServer_Player_Messages.GirlInfo girl = reply.Girl.Value;
                if (reply.Child != null) 
                {
                    GameServer_Player_Messages.BabyChildInfo child = reply.Child.Value;
                    GameServer_Player_Messages.ChildInfo childInfo = child.Child.Value;
                    // attributes is the sum of the four stats; for example, 10, 20, 15 and 5 give
                    // 50.
                    ChildrenData tmp = new ChildrenData { ChildID = childInfo.ChildID, GirlID = childInfo.GirlID, Name = childInfo.Name, Sex = childInfo.Sex, Level = child.Level, LevelLimit = child.LevelLimit, Exp = child.Exp,
                        Attack = childInfo.Attack, Intelligence = childInfo.Intelligence, Policy = childInfo.Policy, Charm = childInfo.Charm, attributes = childInfo.Attack + childInfo.Intelligence + childInfo.Policy + childInfo.Charm };
                    PropStatic.propGirl.childList.Add(tmp);
                    LevelLimit = child.LevelLimit;
                    // Achievement and main-task counters each advance by one for the new child.
                    AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Children, 1);
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.SubChildrenNumberIncr, true, 1);
                }
                if (reply.Hero != null) 
                {
                    GameServer_Player_Messages.HeroInfo hero = reply.Hero.Value;
                    PropStatic.propHero.UpdateOneHero(ref hero);
                }
                if (reply.Player != null) 
                {
                    GameServer_Player_Messages.PlayerInfo info = reply.Player.Value;
                    PropStatic.UpdateUserInfo(ref info);
                    // Power is read back as text from userInfo after the update and parsed to
                    // ulong for achievement and task progress.
                    ulong tmp_ShiLi = ulong.Parse(PropStatic.userInfo.GetShiLi());
                    AchievementTable.achievementRedNoti.AchievementChanged((int)AchievemtntCond.Shili, tmp_ShiLi);
                    MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.SubRolePowerUpgrade, false, tmp_ShiLi);
                }
                // Gained skill experience is read before UpdateGirlData overwrites the stored
                // value. Example: stored 120, reply 150 gives 30.
                long ne_exp = (long)girl.SkillExp - (long)PropStatic.propGirl.girlDic[girl.GirlID].SkillExp;
                // UpdateGirlData applies the reply and returns the stored record, which the
                // refresh and the result screen then use.
                GirlData gData = PropStatic.propGirl.UpdateGirlData(ref girl);
                GirlConfig gConfig = TableManager.GirlTable.dic[(int)gData.GirlID];
                RefreshUI(gData, gConfig);
                // This expects the girl list window to be open, since its instance is used without
                // a null check.
                UI_GirlListView.GetInstance().alreadyClass.UpdateAlreadyGirlItem();
                // When the difference is 0 or less the result screen shows the total skill experience
                // instead of the gain.
                UI_GirlChuanHuanResult.LoadSelf().RefreshUI((int)gData.GirlID, ne_exp <= 0 ? (int)girl.SkillExp : (int)ne_exp);
                // Every successful reply counts one greeting toward the main task.
                MainTaskTable.mainTaskRedNoti.MainTaskChangedValue((int)MainTaskCond.GreetGirl, true, 1);
                UIMain.GetInstance().RefreshUI();
            }
            else
            {
                Debug.LogError("ErrorCode: " + reply.RetCode);
            }
        }
        else if (eventType == NetworkConfig.ChangeGirlSkinReply)
        {
            GameServer_Player_Messages.ChangeGirlSkinReply reply = (GameServer_Player_Messages.ChangeGirlSkinReply)eventObj;
            if (reply.RetCode == 0)
            {
                // Only the stored SkinID changes; no window is refreshed here.
                PropStatic.propGirl.girlDic[reply.GirlID].SkinID = reply.SkinID;
            }
            else
            {
                Debug.LogError("ErrorCode: " + reply.RetCode);
            }
        }
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        // Stops the sound started when the model loaded, then closes.
        SoundManage.Instance.EndSound();
        Cleanup();
    }
    public void OnRuleBtn(object sender, System.EventArgs e)
    {

    }
    public void OnGreetingsBtn(object sender, System.EventArgs e)
    {
        // The cost is ten per intimacy point, capped at 1000; intimacy 35 costs 350, and intimacy
        // 150 costs 1000.
        uint cost = mGirlData.Intimacy * 10;
        if (cost > 1000) cost = 1000;
        string lang = TableManager.LangTable.GetLang(LangKey.UIHongYan_WenHouTip, cost);
        string ok = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
        string cancel = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
        UIMessage.ShowTwo(0, lang , ok, cancel, (string btnText) =>
        {
            // Diamonds are checked only after the first prompt's first button; with too few, a
            // second prompt opens whose first button opens recharge.
            if (PropStatic.userInfo.Diamond < cost)
            {
                string lang2 = TableManager.LangTable.GetLang(744);
                string ok2 = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
                string cancel2 = TableManager.LangTable.GetLang(LangKey.UI_Cancel);
                UIMessage.ShowTwo(0, lang2, ok2, cancel2, (string btText) =>
                {
                    UI_Charge.LoadSelf().ShowWindow();
                    return true;
                }, (string bnText) =>
                {
                    return true;
                });
            }
            else
            {
                // Only the request is sent; the result arrives as RewardGirlReply in
                // OnPropertyNetChanged.
                AG_TcpManager.Singleton.SendRewardGirl(this.mGirlData.GirlID);
            }
            return true;
        }, (string btnText) =>
        {
            return true;
        });
    }
    public void OnRewardBtn(object sender, System.EventArgs e)
    {
        UI_GirlRewardAlert.LoadSelf().ShowWindow();
        // The dialog is shown, then given the current girl data.
        UI_GirlRewardAlert.LoadSelf().RefreshUI(mGirlData);
    }
    public void OnSkillBtn(object sender, System.EventArgs e)
    {
        UI_GirlSkillAlert.LoadSelf().ShowWindow();
        // The dialog is shown, then initialised with the current girl data.
        UI_GirlSkillAlert.LoadSelf().InitUI(mGirlData);
    }
    public void OnSkinBtn(object sender, System.EventArgs e)
    {
        // Only shows a system prompt string.
        HUDTextManager.Instance.AddSystemPrompt_Str("Function is not Open!");
    }
}
