/*
 * Lists the limited-reward entries of one activity. LoadSelf loads the window and requests the
 * activity's task info. Each successful reply is stored, shows the window and rebuilds the list.
 * Each task with a reward config gets a row with the open and close dates, a countdown to the
 * close time, a red point from CheckDetailRedPoint, and a button that opens UI_ActivityDetail for
 * that task.
 */
using UnityEngine;
using System;
using GameServer_Player_Messages;

public class UI_ActivityMain : UIWindow 
{
	private static UI_ActivityMain _instance;

	private UILabel TitleLabel;
	private UILabel descLab;
	private UIScrollView Scroll;
	private UIGrid Grid;
	private GameObject ItemTmp;

	/// <summary>
	/// Last task-info reply; RefreshUI reads it, so it must be set before RefreshUI runs.
	/// </summary>
	private GameServer_Player_Messages.ActivityTaskGetInfoReply reply;

	public UI_ActivityMain()
	{
		WindowLayer = UIManager.LayerID.main;
	}

	public static void Cleanup()
	{
		if( _instance != null )
		{
			_instance.Destroy( true, true );
			_instance = null;
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		_instance = null;
	}

	public static UI_ActivityMain GetInstance()
	{
		return _instance;
	}

	public static UI_ActivityMain LoadSelf(ActivityConfig cfg)
	{
		if( _instance == null )
		{
			// The request is sent only when the window is first loaded; ShowWindow is called by
			// the reply handler, not here.
			_instance = UIManager.Singleton.LoadUI<UI_ActivityMain>( "Prefabs/UI/Activity/UI_ActivityMain.prefab");
			AG_TcpManager.Singleton.SendActivityTaskGetInfo ((uint)cfg.ID);
			_instance.cfgID = cfg.ID;
		}
		return _instance;
	}

	public override void OnInit()
	{
		base.OnInit();
		TitleLabel = FindChildComponent<UILabel>("TitleLabel");
		descLab = FindChildComponent<UILabel> ("descLab");
		Scroll = FindChildComponent<UIScrollView> ("Scroll");
		Grid = FindChildComponent<UIGrid>("Grid");
		ItemTmp = FindChild ("ItemTmp");
		ItemTmp.SetActive (false);
	}

	public void RefreshUI()
	{
		TitleLabel.text = TableManager.LangTable.ColorLang (0575, LangTable.TitleLiang);
		descLab.text = TableManager.LangTable.ColorLang (0576, LangTable.TextBai);
		NGUITools.DestroyChildren (Grid.gameObject.transform);
		for (int i = 0; i < reply.TaskLength ; i++) 
		{
			ActivityTaskInfo info = reply.Task(i).Value;
			// Tasks without a limited-reward config get no row.
			ActivityLimitRewardConfig reward = TableManager.ActivityLimitRewardTable.GetReward (info.ID);
			if(reward == null)
			{
				continue;
			}
			GameObject go = Instantiate (ItemTmp);
			go.SetActive (true);
			go.transform.SetParent (Grid.gameObject.transform);
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;

			UILabel nameLab = FindChildComponent<UILabel> ("Name", go);
			UILabel Time1 = FindChildComponent<UILabel> ("Time1", go);
			UILabel Time2 = FindChildComponent<UILabel> ("Time2", go);
			UILabel GetLab = FindChildComponent<UILabel> ("GoIntoLab", go);
			GetLab.text = TableManager.LangTable.ColorLang(0577, LangTable.BtnHei);
			GameObject redPoint = FindChild ("redPoint", go);
			redPoint.SetActive (CheckDetailRedPoint(ref info, reward));

			nameLab.text = TableManager.LangTable.ColorLang (reward.ActivityDes, LangTable.TextYellow);
			Time1.text = TableManager.LangTable.ColorLang (0578, LangTable.TextYellow, PropStatic.GetTimeDayStr (reply.OpenTime) + "--" + PropStatic.GetTimeDayStr (reply.CloseTime));
			Time2.text = TableManager.LangTable.ColorLang (0579, LangTable.TextYellow, string.Empty);

			UILabel heroNum = FindChildComponent<UILabel> ("countdown", go);
			// A countdown is registered per row; the reply handler calls CountDownClear before
			// each rebuild registers new ones.
			AddDownCountLab(heroNum, reply.CloseTime, TableManager.LangTable.ColorLang(0924, LangTable.Red));

			// info, reward and aid are declared inside the loop, so each button's handler opens
			// its own task. cfgID is passed on so the detail window can request this activity's
			// info after a claim.
			uint aid = reply.ActivityID;
			AddMouseClickEvent (FindChild("GoIntoBtn", go), delegate(object o, EventArgs e) 
			{
				UI_ActivityDetail.LoadSelf(info,reward, aid, cfgID).ShowWindow();
			});
		}
		Grid.Reposition ();
	}

	public override void AttachEvent()
	{
		base.AttachEvent();
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
		AddChildMouseClickEvent ("backBtn",OnCloseBtn);
	}

	public int cfgID = 0;

	private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch (eventType) 
		{
		case NetworkConfig.ActivityTaskGetInfoReply:
			{
				// Every successful reply of this type replaces reply and rebuilds the list,
				// including those requested by UI_ActivityDetail after a claim.
				reply = (GameServer_Player_Messages.ActivityTaskGetInfoReply)eventObj;

				if(reply.RetCode == 0)
				{
					ShowWindow();
                    CountDownClear();
					RefreshUI();
				}
				else
				{
					Debug.LogError("ActivityTaskGetInfoRepl.RetCode: " + reply.RetCode);
				}

				break;
			}
		}

	}

	/// <summary>
	/// 判断有没有可领取的奖励
	/// </summary>
	public bool CheckDetailRedPoint(ref ActivityTaskInfo info, ActivityLimitRewardConfig reward)
	{
		// Same rule as UI_ActivityButtons.CheckLimitRedPoint: false at the first unreached
		// threshold, true at the first reached task not yet finished. Example: tasks 4|5,
		// thresholds 10 and 20, Value 15 and no finished entries gives true at task 4.
		string[] str1 = reward.TaskId.Split ('|');
		for (int j = 0; j < str1.Length; j++) 
		{			
			int id = int.Parse (str1 [j]);
			ActivityTaskConfig tCfg = TableManager.ActivityTaskTable.activityDic [id];
			bool canGet = info.Value >= tCfg.TaskValue1 ? true : false;
			if(!canGet)
			{
				return false;
			}

			for (int i = 0; i < info.FinishedLength; i++) 
			{	
				ushort p = info.Finished (i);
				if (p == id) 
				{
					canGet = false;
					break;
				}
			}

			if (canGet) 
			{
				return canGet;
			} 
		}
		return false;
	}

	public void OnCloseBtn(object sender, EventArgs e)
	{
		// Destroys the window so the next LoadSelf loads it again and sends a new request.
		Cleanup ();
	}
}
