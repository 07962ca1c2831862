/*
 * Dialog for finding another player's group by player ID and then joining it. The search button
 * checks the typed ID and sends a find request. A successful reply stores the group summary,
 * reveals the result block and the join button, and fills the labels; any failure hides them
 * again. After a success, OnUpdate rewrites a countdown label every frame from the stored
 * available time. The join button passes the chairman ID to UI_HanLinView and closes this dialog.
 */
using UnityEngine;
using System;

/// <summary>
/// 加入学社需要几个文本框
/// </summary>
public class UI_HLJoinTeamAlert : UIWindow
{
	//--------------------------UI控件变量-------------------//
	private static UI_HLJoinTeamAlert _instance;
    //窗口控件变量
    private UILabel searchLab;
    private UILabel creatLab;
    private UILabel titleLab;
    private UILabel numTitleLab;
    private UILabel TeamInfoLab;
    private UIInput numberInput;

    //发送过去才用的数据内容
	GameServer_Player_Messages.SocietyTeamBriefInfo TeamBriefData = new GameServer_Player_Messages.SocietyTeamBriefInfo();
    //待加入学社的数据容器
    private  UILabel nameLab;
    private UILabel gradeLab;
    private UILabel population;
    private UILabel IncomeLab;
    private UILabel timeLab;
    //结果文本容器
    private GameObject mGridObj;
    private GameObject creatBtnObj;

    //--------------------------逻辑变量---------------------//
    //是否请求过
    private bool isRequest = false;

    public UI_HLJoinTeamAlert()
    {
        this.WindowLayer = UIManager.LayerID.main;
    }
	/// <summary>
	/// 关闭窗口
	/// </summary>
	public static void Cleanup()
	{
		if (_instance != null)
		{
			_instance.Destroy(true,true);
            _instance = null;
        }
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}
    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public static UI_HLJoinTeamAlert GetInstance()
    {
        return _instance;
    }
    /// <summary>
    /// 加载UI窗口
    /// </summary>
    /// <returns></returns>
    public static UI_HLJoinTeamAlert LoadSelf()
    {
        if (_instance == null)
        {
            _instance = UIManager.Singleton.LoadUI<UI_HLJoinTeamAlert>("Prefabs/UI/NeiGeHanLin/UI_HLJoinTeamAlert.prefab",true,false);
        }
        return _instance;
    }
    /// <summary>
    /// 寻找控件， 在容器自身调用
    /// </summary>
    public override void OnInit()
    {
        //窗口控件赋值
        searchLab = this.FindChildComponent<UILabel>("searchLab");
        creatLab = this.FindChildComponent<UILabel>("creatLab");
        titleLab = this.FindChildComponent<UILabel>("titleLabel");
        numTitleLab = this.FindChildComponent<UILabel>("numTitleLab");
        TeamInfoLab = this.FindChildComponent<UILabel>("TeamInfoLab");
        numberInput = this.FindChildComponent<UIInput>("numberInput");
        mGridObj = this.FindChild("mGrid");
        // The result block and join button stay hidden until a search succeeds.
        mGridObj.SetActive(false);
        creatBtnObj = this.FindChild("creatBtn");
        creatBtnObj.SetActive(false);
        //待加入学社的数据容器
        nameLab = this.FindChildComponent<UILabel>("nameLab");
        gradeLab = this.FindChildComponent<UILabel>("gradeLab");
        population = this.FindChildComponent<UILabel>("population");
        IncomeLab = this.FindChildComponent<UILabel>("IncomeLab");
        timeLab = this.FindChildComponent<UILabel>("timeLab");

        searchLab.text = TableManager.LangTable.GetLang(649);
        creatLab.text = TableManager.LangTable.GetLang(650);
        numTitleLab.text = TableManager.LangTable.GetLang(651);
        TeamInfoLab.text = TableManager.LangTable.GetLang(652);
        titleLab.text = TableManager.LangTable.GetLang(627);

        // The placeholder uses the same language entry that OnSearchBtn shows for empty input.
        numberInput.defaultText = TableManager.LangTable.GetLang(658);
    }

    public void RefreshUI()
    {
        nameLab.text = TableManager.LangTable.GetLang(653, TeamBriefData.ChairmanNickname);
        // Level description and income come from the chairman's level, not the local player's.
        PlayerExpConfig expTable = TableManager.PlayerExpTable.dic[(int)TeamBriefData.ChairmanLevel];
        string levelWxDes = TableManager.LangTable.GetLang(expTable.PlayerLvDes);
        gradeLab.text = TableManager.LangTable.GetLang(654, levelWxDes);
		// Counts the Members entries equal to 1. For example, entries [1, 0, 1] give a population
		// of 2.
		int population = 0;
		for (int i = 0; i < TeamBriefData.MembersLength; i++)
		{
			if (TeamBriefData.Members(i) == 1)
			{
				population++;
			}
		}
		// The this. prefix is needed because the local count has the same name as the label field.
		this.population.text = TableManager.LangTable.GetLang(655, population);
        IncomeLab.text = TableManager.LangTable.GetLang(656, expTable.StudyExp);
    }

	public override void OnUpdate()
	{
		if (isRequest)
		{
			// Runs every frame. An empty difference string is shown as "0".
			string diffTimeStr = PropStatic.GetDiffTimeStr(TeamBriefData.AvailableTime);
			if (!string.IsNullOrEmpty(diffTimeStr))
			{
				timeLab.text = TableManager.LangTable.GetLang(657, diffTimeStr);
			}
			else
			{
				timeLab.text = TableManager.LangTable.GetLang(657, "0");
			}
		}
	}

    /// <summary>
    /// 添加消息事件 子类重写
    /// </summary>
    public override void AttachEvent()
    {
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);

        //添加 点击backBtn 事件
        AddChildMouseClickEvent("closeBtn", OnBackBtn);
        AddChildMouseClickEvent("searchBtn", OnSearchBtn);
        AddChildMouseClickEvent("creatBtn", OnCreatBtn);
    }

    /// <summary>
    /// 属性变更消息 统一处理
    /// </summary>
    /// <param name="objectID"></param>
    /// <param name="eventType"></param>
    /// <param name="obj"></param>
    /// <param name="eventObj"></param>
    private void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case NetworkConfig.SocietyFindTeamReply:
                {
                    GameServer_Player_Messages.SocietyFindTeamReply datarep = (GameServer_Player_Messages.SocietyFindTeamReply)eventObj;
                    if (datarep.RetCode == 0)
                    {
                        // Storing the team before RefreshUI and enabling isRequest starts the
                        // countdown from this team's time.
                        isRequest = true;
                        TeamBriefData = datarep.Team.Value;
                        mGridObj.SetActive(true);
                        creatBtnObj.SetActive(true);
                        RefreshUI();

                    }
                    else if (datarep.RetCode == 257)
                    {
                        // Reply code 257 shows language entry 889 and hides any earlier result, so
                        // the join button cannot act on a stale team.
                        UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(889), 1.5f, true);
						isRequest = false;
						mGridObj.SetActive(false);
						creatBtnObj.SetActive(false);

                    }
                    else
                    {
						// Other codes also hide the result block and are only logged.
						isRequest = false;
						mGridObj.SetActive(false);
						creatBtnObj.SetActive(false);

						Debug.LogError("SocietyFindTeamReply Error: " + datarep.RetCode);
                    }

                    break;
                }
            default: break;
        }
    }

    public void OnBackBtn(object sender, System.EventArgs e)
    {
        Cleanup();
    }
    public void OnSearchBtn(object sender, System.EventArgs e)
    {
        // Empty input shows the same text as the input placeholder.
        if (string.IsNullOrEmpty(numberInput.value))
        {
            UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(658), 1.5f, true);
        }
        else
        {
            uint playerId;
            // TryParse leaves 0 for text that is not a valid uint. Non-numeric, negative or
            // too-large input therefore fails the check below, and nothing is sent or shown.
            uint.TryParse(numberInput.value, out playerId);
            if (playerId > 0)
            {
                // Searching for the player's own ID shows language entry 659 instead of sending a
                // request.
                if (playerId == PropStatic.userInfo.PlayerID)
                {
                    UI_ProgressHUD.ShowHud(TableManager.LangTable.GetLang(659), 1.5f, true);
                }
                else
                {
					AG_TcpManager.Singleton.SendSocietyFindTeam(playerId);
                }
            }
        }
	}
    public void OnCreatBtn(object sender, System.EventArgs e)
	{
		// Uses the chairman ID stored from the last successful reply and closes without waiting
		// for the join result.
		UI_HanLinView.LoadSelf().RequestGetTeamInfo(TeamBriefData.ChairmanID);

		Cleanup();
    }
}
