/*
 * Builds the row of activity entry buttons. On first load it clears the grid and asks the server
 * for the activity list and for the account activities (seven-day and first-recharge). It then
 * creates or hides buttons as each reply arrives through OnPropertyChanged. Activity ids from the
 * list reply are grouped by their table Index, one button per group, and those groups in
 * replyActivityConfigs drive both click handling and red-point refresh. Red points come from
 * per-activity task-info requests whose replies are checked against the task tables and the
 * player's finished tasks. Buttons from both config tables share allActiveButtonGo keyed by Index,
 * so the grid holds one button per Index.
 */
using System;
using System.Collections.Generic;
using GameServer_Player_Messages;
using UnityEngine;

public class UI_ActivityButtons : UIWindow
{
	/// <summary>
	/// Single live window; set by LoadSelf and reset by Cleanup and OnDestroy, so the next LoadSelf
	/// builds a new window and requests fresh data.
	/// </summary>
	private static UI_ActivityButtons _instance;

	private UIGrid grid;
	/// <summary>
	/// Hidden template child "Tmp"; every button is made from it through InstantiateSeed and placed
	/// under grid.
	/// </summary>
	private GameObject btnSeed;

	public UI_ActivityButtons ()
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

	public static UI_ActivityButtons GetInstance()
	{
		return _instance;
	}

	/// <summary>
	/// Only the first call loads the prefab and sends the server requests; later calls return the
	/// existing window without requesting again.
	/// </summary>
	public static UI_ActivityButtons LoadSelf()
	{
		if( _instance == null )
		{
			_instance = UIManager.Singleton.LoadUI<UI_ActivityButtons>( "Prefabs/UI/Activity/UI_ActivityButtons.prefab" );
			_instance.RequsetServer ();
		}
		return _instance;
	}

	public override void OnInit()
	{
		base.OnInit();

		grid = FindChildComponent<UIGrid> ("Grid1");
		grid.onCustomSort = GridCustomSort;
		btnSeed = FindChild ("Tmp");
		btnSeed.SetActive (false);
	}

	public override void AttachEvent()
	{
		base.AttachEvent();
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
	}

	/// <summary>
	/// Routes reply events by type; the window subscribes in AttachEvent, and any other event type
	/// falls through the switch untouched.
	/// </summary>
	private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		switch(eventType)
		{
		case NetworkConfig.ActivityGetListReply:
			OnActivityGetListReply(eventObj);
			break;
		case NetworkConfig.ActivityTaskGetInfoReply:
			OnActivityTaskGetInfoReply(eventObj);
			break;

		case NetworkConfig.SevenDaysGetInfoReply:
			OnSevenDaysGetInfoReply(eventObj);
			break;
		case NetworkConfig.FirstConsumeGetInfoReply:
			OnFirstConsumeGetInfoReply(eventObj);
			break;
		case NetworkConfig.FirstConsumeFinishReply:
			OnFirstConsumeFinishReply(eventObj);
			break;
		case NetworkConfig.NotifyRecharge:
			OnNotifyRecharge(eventObj);
			break;
		}

	}

	private void OnActivityGetListReply(object eventObj)
	{
		ActivityGetListReply reply = (ActivityGetListReply)eventObj;
		// ShowWindow is reached only on RetCode 0; any other code is just logged and no buttons
		// are built.
		if (reply.RetCode == 0) 
		{
			ShowWindow ();
			Refresh_ActivityButton (ref reply);
		} 
		else 
		{
			Debug.Log ("ActivityGetListReply Error: " + reply.RetCode);
		}
	}

	private void OnSevenDaysGetInfoReply(object eventObj)
	{
		SevenDaysGetInfoReply reply = (SevenDaysGetInfoReply)eventObj;
		if (reply.RetCode == 0) 
		{	
			Debug.Log ("SevenDaysGetInfoReply day = " + reply.Days + " Stats = " + reply.Stats);
			// Seven-day button (account ID 1): from day 7 on it is hidden. Before that it is
			// created or reused, its red point follows Stats == 1, and a click handler is attached
			// on every such reply.
			if (reply.Days >= 7) 
			{
				HideActivityAccountButton (1);
			}
			else
			{
				GameObject go = CreateActivityAccountButton (1, reply.Stats == 1);
				AddMouseClickEvent (go, delegate(object o, EventArgs e) 
				{
					UI_SevenDaysReward.LoadSelf ().ShowWindow ();
				});
			}
		} 
		else 
		{
			Debug.LogError ("SevenDaysGetInfoReply Error: " + reply.RetCode);
		}
	}

	private void OnFirstConsumeGetInfoReply(object eventObj)
	{
		FirstConsumeGetInfoReply reply = (FirstConsumeGetInfoReply)eventObj;
		if (reply.RetCode == 0) 
		{
			Debug.Log ("FirstConsumeGetInfoReply Status=" + reply.Status);
			// Status 0 and 1 keep the first-recharge button (account ID 2) visible, with a red
			// point only for 1; Status 2 hides it, and any other status changes nothing. The click
			// passes this reply to the reward window.
			if (reply.Status == 0 || reply.Status == 1) 
			{
				GameObject go = CreateActivityAccountButton (2, reply.Status == 1);
				AddMouseClickEvent (go, delegate(object o, EventArgs e) 
				{
					UI_FirstRechangeReward.LoadSelf ().RefreshUI (ref reply);
				});
			} 
			else if (reply.Status == 2) 
			{
				HideActivityAccountButton (2);
			}
		} 
		else 
		{
			Debug.Log ("FirstConsumeGetInfoReply Error: " + reply.RetCode);
		}
	}
	private void OnFirstConsumeFinishReply(object eventObj)
	{
		FirstConsumeFinishReply reply = (FirstConsumeFinishReply)eventObj;
		if (reply.RetCode == 0) 
		{
			// After a successful claim the first-recharge button is hidden without waiting for a
			// new info reply.
			HideActivityAccountButton (2);
		}
	}

	private void OnNotifyRecharge(object eventObj)
	{
		// A recharge can change task, card, first-recharge and player data, so each is requested
		// again, and every grouped activity has its red point re-requested.
		AG_TcpManager.Singleton.SendGetDailyTask ();
		AG_TcpManager.Singleton.SendTimeCardGetInfo ();
		AG_TcpManager.Singleton.SendFirstConsumeGetInfo ();
		AG_TcpManager.Singleton.SendGetPlayerInfo (PropStatic.userInfo.PlayerID);

		foreach(KeyValuePair<int,List<ActivityConfig>> kv in replyActivityConfigs)
		{
			RequestRechargeRewardRedPoint(kv.Value);
		}
	}

	private void OnActivityTaskGetInfoReply(object eventObj)
	{
		ActivityTaskGetInfoReply reply = (ActivityTaskGetInfoReply)eventObj;
		// Only successful replies reach the red-point check; failures are logged in hex, so a code
		// of 255 prints 0xFF.
		if (reply.RetCode == 0) 
		{
			OnActivityRechargeRewardRedPoint(ref reply);
		} 
		else 
		{
			Debug.LogFormat ("ActivityTaskGetInfoReply Code: 0x{0:X}", reply.RetCode);
		}
	}

	/// <summary>
	/// Activity configs from the last list reply grouped by config Index; the first config of each
	/// list decides the button, the type checks and the red point.
	/// </summary>
	private Dictionary<int,List<ActivityConfig>> replyActivityConfigs = new Dictionary<int,List<ActivityConfig>>();
	/// <summary>
	/// Button per Index for both activity and account configs; entries outlive a new list reply, so
	/// a repeated reply reuses existing buttons.
	/// </summary>
	private Dictionary<int,GameObject> allActiveButtonGo = new Dictionary<int,GameObject> ();
	private void Refresh_ActivityButton(ref ActivityGetListReply reply)
	{
		// Only the groups are rebuilt here; existing buttons stay in allActiveButtonGo and are
		// found again by Index.
		ClearReplyActivityConfigs ();

		// Ids missing from the activity table or with Index -1 get no button. Example: ids 101 and
		// 102 both with Index 4 form one group [101, 102] and one button.
		for (int i=0;i<reply.ActivityLength;i++) 
		{
			int id = (int)reply.Activity (i);
			ActivityConfig cfg = null;
			if (!TableManager.ActivityTable.dic.TryGetValue (id, out cfg)) 
			{
				continue;
			}
			if(cfg.Index == -1)
			{
				continue;
			}
			List<ActivityConfig> lstCfg = null;
			if(!replyActivityConfigs.TryGetValue(cfg.Index, out lstCfg))
			{
				lstCfg = new List<ActivityConfig>();
				replyActivityConfigs.Add(cfg.Index, lstCfg);
			}
			lstCfg.Add(cfg);
		}

		foreach(KeyValuePair<int,List<ActivityConfig>> kv in replyActivityConfigs)
		{
			// The button is made from the group's first config; the click handler gets the whole
			// group.
			GameObject go = CreateActivityButton(kv.Value[0].ID);
			AddMouseClickEvent(go,delegate(object o, EventArgs e) 
			{
				OpenActivityUI(kv.Value);
			});
		}

		// Red-point requests go out only after every button exists, because ActivityButtonRedPoint
		// only updates buttons already in allActiveButtonGo.
		foreach(KeyValuePair<int,List<ActivityConfig>> kv in replyActivityConfigs)
		{
			RequestRechargeRewardRedPoint(kv.Value);
		}

		grid.Reposition ();
	}

	private void OpenActivityUI(List<ActivityConfig> cfgs)
	{
		// A single config opens its detail view by type. A group of several picks a window from
		// the first config's ActivityType: 3 or 4 go to UI_ChargeReward with the whole group, 5 to
		// UI_PersionList, and other types do nothing.
		if (cfgs.Count == 1) 
		{
			OpenActivityDetailUI (cfgs [0]);
		} 
		else 
		{
			if(cfgs[0].ActivityType==3 || cfgs[0].ActivityType==4)
			{
				UI_ChargeReward.LoadSelf(cfgs);
			}
			else if(cfgs[0].ActivityType==5)
			{
				UI_PersionList.LoadSelf ().HideWindow();
			}
		}
	}

	/// <summary>
	/// Buttons are named by their Index, so the grid orders them by Index from high to low. For
	/// names "3" and "5", 5.CompareTo(3) is positive, so "5" comes first. Every child name must
	/// parse as an integer.
	/// </summary>
	private int GridCustomSort(Transform ta, Transform tb)
	{
		int a = Convert.ToInt32 (ta.name);
		int b = Convert.ToInt32 (tb.name);
		return b.CompareTo (a);
	}
		
	private void OpenActivityDetailUI(ActivityConfig cfg)
	{
		switch(cfg.ActivityType)
		{
		// UI_ActivityMain.LoadSelf sends a task-info request, and that window calls ShowWindow
		// itself when a successful reply arrives.
		case ActivityConfig.E_LimitReward:
			UI_ActivityMain.LoadSelf (cfg).HideWindow ();
			break;
		case ActivityConfig.E_NilEggExcha :
			UI_HeroExchange.LoadSelf (cfg).HideWindow ();
			break;
		}
	}

	private void RequsetServer()
	{
		// The grid is emptied before the list and account requests so buttons come only from the
		// replies.
		NGUITools.DestroyChildren (grid.transform);
		AG_TcpManager.Singleton.SendActivityGetList ();
		RequestActiveAccount ();

	}
		
	private void RequestActiveAccount()
	{
		// Only account keys 1 and 2 send a request; their replies arrive as SevenDaysGetInfoReply
		// and FirstConsumeGetInfoReply. Other keys in the table are skipped.
		foreach(KeyValuePair<int,ActivityAccountConfig> kv in TableManager.ActivityAccountTable.upDic)
		{
			switch(kv.Key)
			{
			case 1:
				AG_TcpManager.Singleton.SendSevenDaysGetInfo();
				break;
			case 2:
				AG_TcpManager.Singleton.SendFirstConsumeGetInfo();
				break;
			}
		}
	}

	/// <summary>
	/// Creates an account button on first use and reuses it after that; the red point is set on
	/// every call, including reuse.
	/// </summary>
	private GameObject CreateActivityAccountButton(int ID, bool redPoint=false)
	{
		GameObject go = null;
		ActivityAccountConfig cfg = TableManager.ActivityAccountTable.upDic [ID];
		if (!allActiveButtonGo.TryGetValue(cfg.Index , out go)) 
		{
            go = InstantiateSeed(btnSeed, grid.gameObject.transform);
			go.name = cfg.Index.ToString ();
			UILabel label1 = FindChildComponent<UILabel> ("ActivityName", go);
			label1.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.C_FEF3BBFF);
			UISprite sp = go.GetComponent<UISprite> ();
			if (!string.IsNullOrEmpty (cfg.PicType)) 
			{
				sp.spriteName = cfg.PicType;
				sp.MakePixelPerfect ();
			}

			grid.Reposition ();
			allActiveButtonGo [cfg.Index] = go;
		}

		GameObject redPointGo = FindChild ("redPoint", go);
		redPointGo.SetActive (redPoint);

		return go;
	}

	/// <summary>
	/// Hides the button but keeps it in allActiveButtonGo; the grid is repositioned even when no
	/// button exists for that Index.
	/// </summary>
	private void HideActivityAccountButton(int ID)
	{
		GameObject go= null;
		ActivityAccountConfig cfg = TableManager.ActivityAccountTable.upDic [ID];
		if (allActiveButtonGo.TryGetValue(cfg.Index , out go)) 
		{
			go.SetActive (false);
		}
		grid.Reposition ();
	}

	/// <summary>
	/// Same as the account variant, but keyed by the activity table's Index, without
	/// MakePixelPerfect and without touching the red point.
	/// </summary>
	private GameObject CreateActivityButton(int ID)
	{
		GameObject go = null;
		ActivityConfig cfg = TableManager.ActivityTable.dic [ID];
		if (!allActiveButtonGo.TryGetValue(cfg.Index , out go)) 
		{
            go = InstantiateSeed(btnSeed, grid.gameObject.transform);
			go.name = cfg.Index.ToString ();
			UILabel label1 = FindChildComponent<UILabel> ("ActivityName", go);
			label1.text = TableManager.LangTable.ColorLang(cfg.Name, LangTable.C_FEF3BBFF);
			UISprite sp = go.GetComponent<UISprite> ();
			if (!string.IsNullOrEmpty (cfg.PicType)) 
			{
				sp.spriteName = cfg.PicType;
			}

			grid.Reposition ();
			allActiveButtonGo [cfg.Index] = go;
		}
		return go;
	}

	/// <summary>
	/// Sets the red point on the button for this activity's Index; does nothing if that Index has
	/// no button yet.
	/// </summary>
	private void ActivityButtonRedPoint(int ID, bool redPoint)
	{
		GameObject go= null;
		ActivityConfig cfg = TableManager.ActivityTable.dic [ID];
		if (allActiveButtonGo.TryGetValue(cfg.Index , out go)) 
		{
			GameObject redPointGo = FindChild ("redPoint", go);
			redPointGo.SetActive (redPoint);
		}
	}

	public override void OnDestroy ()
	{
		// Groups, button map and grid children are cleared before base teardown, and _instance is
		// reset last so LoadSelf creates a new window.
		ClearButtons ();
		base.OnDestroy ();
		_instance = null;
	}

	private void ClearButtons()
	{
		ClearReplyActivityConfigs ();
		allActiveButtonGo.Clear ();
		NGUITools.DestroyChildren (grid.transform);
	}

	private void ClearReplyActivityConfigs()
	{
		foreach (List<ActivityConfig> cfgList in replyActivityConfigs.Values) 
		{
			cfgList.Clear ();
		}
		replyActivityConfigs.Clear ();
	}

	/// <summary>
	/// Refreshes hero-exchange red points; only groups whose first config is E_NilEggExcha are
	/// checked.
	/// </summary>
	public void HeroExChangeRed()
	{
		foreach(KeyValuePair<int, List<ActivityConfig> > kv in replyActivityConfigs)
		{
			List<ActivityConfig> lstCfg = kv.Value;
			if(lstCfg[0].ActivityType==ActivityConfig.E_NilEggExcha)
			{
				bool b = HeroRedShow (lstCfg [0]);
				ActivityButtonRedPoint (lstCfg [0].ID, b);
			}
		}
	}

	/// <summary>
	/// True as soon as one listed task has enough of its item and the player does not own its hero
	/// yet. Example: TaskId "1|2", task 1 needs 10 items, the player has 12 and lacks the hero, so
	/// the loop stops with true. Each entry must parse as an int or int.Parse throws.
	/// </summary>
	private bool HeroRedShow(ActivityConfig cfg)
	{
		ActivityHeroConfig ac = TableManager.ActivityHeroTable.ahDic [cfg.ExcelId];
		string[] str123 = ac.TaskId.Split('|');
		bool showRed = false;

		for (int j = 0; j < str123.Length; j++)
		{
			int taskId = int.Parse (str123 [j]);
			ActivityHeroListConfig hero = TableManager.ActivityHeroListTable.upDic [taskId];
			int itemNum = PropStatic.propItem.MyItemCountForId (hero.ItemId);
			HeroConfig h1 = TableManager.HeroTable.heroDic [hero.HeroId];

			if (itemNum >= hero.Number && !PropStatic.propHero.heroDic.ContainsKey (hero.HeroId)) 
			{
				showRed = true;
				break;
			}
		}
		return showRed;
	}

	private void RequestRechargeRewardRedPoint(List<ActivityConfig> lstCfg)
	{
		// Only charge-quota, charge-day and limit-reward groups are handled. The group's red point
		// is cleared first, then one task-info request is sent per config, and
		// OnActivityRechargeRewardRedPoint may light it again as each reply arrives.
		if(lstCfg[0].ActivityType != ActivityConfig.E_ChargeQuota && 
		   lstCfg[0].ActivityType != ActivityConfig.E_ChargeDay &&
		   lstCfg[0].ActivityType != ActivityConfig.E_LimitReward)
		{
			return;
		}
		ActivityButtonRedPoint (lstCfg[0].ID, false);
		
		for(int i = 0; i<lstCfg.Count; i++)
		{
			ActivityConfig cfg = lstCfg[i];
			
			Debug.Log ("request SendActivityTaskGetInfo id = " + (uint)cfg.ID);
			AG_TcpManager.Singleton.SendActivityTaskGetInfo((uint)cfg.ID);
		}
	}

	/// <summary>
	/// 判断该index下的配置是否在replyActivityConfigs中
	/// </summary>
	private bool InRequestRedPoint(int ID, int index)
	{
		List<ActivityConfig> lstCfg = null;
		replyActivityConfigs.TryGetValue (index, out lstCfg);
		if (lstCfg == null || lstCfg.Count <= 0) 
		{
			return false;
		}
		for (int i = 0; i < lstCfg.Count; i++) 
		{
			if(ID == lstCfg[i].ID)
			{
				return true;
			}
		}
		return false;
	}

	private void OnActivityRechargeRewardRedPoint(ref ActivityTaskGetInfoReply reply)
	{
		// Lights the group's red point from one task-info reply; the id must exist in the activity
		// table for the Index lookup.
		int id = (int)reply.ActivityID;

		int index = TableManager.ActivityTable.dic [id].Index;
		// Replies for activities not in the current group for their Index are skipped, including
		// requests sent by other windows for other activities.
		if (InRequestRedPoint (id, index)) 
		{
			
			// No tasks, or a first task with no finished entries and zero value, leaves the red
			// point as it was.
			if(reply.TaskLength <= 0)
			{
				return;
			}

			ActivityTaskInfo taskInfo = reply.Task(0).Value;
			if(taskInfo.FinishedLength <= 0 && taskInfo.Value==0)
			{
				return;
			}
				
			ActivityConfig config = TableManager.ActivityTable.dic[(int)reply.ActivityID];
			string taskIDs=string.Empty;
			// Charge-quota and charge-day only read their task ids here and are checked after the
			// branch, using only the first task info.
			if(config.ActivityType == ActivityConfig.E_ChargeQuota)
			{
				ActivityRechargeQuotaConfig rqc = TableManager.ActivityRechargeQuotaTable.GetConfig(config.ExcelId);
				taskIDs = rqc.TaskId;
			}
			else if(config.ActivityType == ActivityConfig.E_ChargeDay)
			{
				ActivityRechargeDayConfig rdc = TableManager.ActivityRechargeDayTable.GetConfig(config.ExcelId);
				taskIDs = rdc.TaskId;
			}
            else if (config.ActivityType == ActivityConfig.E_LimitReward)
            {
                // Limit-reward: cleared, then lit at the first task whose reward config passes
                // CheckLimitRedPoint; tasks without a config are skipped.
                ActivityButtonRedPoint(id, false);

                for (int i = 0; i < reply.TaskLength; i++)
                {
                    ActivityTaskInfo taskInfo1 = reply.Task(i).Value;
                    ActivityLimitRewardConfig reward = TableManager.ActivityLimitRewardTable.GetReward(taskInfo1.ID);
                    if(reward == null)
                    {
                        continue;
                    }

                    if(CheckLimitRedPoint(ref taskInfo1, reward))
                    {
                        ActivityButtonRedPoint(id, true);
                        return ;
                    }
                }
                return;
            }
            else
            {
                return;
            }
				
			// Empty parts between '|' are dropped here.
			string[] ids = taskIDs.Split (new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < ids.Length; i++) 
			{
				int taskID = System.Convert.ToInt32(ids[i]);
				ActivityTaskConfig taskConfig = TableManager.ActivityTaskTable.activityDic [taskID];
				// p >= 1 means the value reached the task's threshold. Example: Value 300 and
				// TaskValue1 200 with no finished entries lights the point. With Finished [5] and
				// task 7 it also lights. With Finished [7], the point stays as it is and the loop
				// moves to the next task.
				double p = taskInfo.Value / taskConfig.TaskValue1;
				bool alreadyTaken = false;
				
				if (p >= 1 && taskInfo.FinishedLength <= 0) 
				{	
					
					ActivityButtonRedPoint (id, true);
					break;
				}
				else if (p >= 1 && taskInfo.FinishedLength > 0) 
				{
					for (int k = 0; k < taskInfo.FinishedLength; k++) 
					{	
						ushort p1 = taskInfo.Finished (k);
						if (p1 == (ushort)taskID) {
							alreadyTaken = true;
							break;
						}
					}
					if (!alreadyTaken) {
						ActivityButtonRedPoint (id, true);
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Walks the task ids in order and returns false at the first task whose threshold is not
	/// reached. It returns true at the first reached task not yet finished. Example: tasks 1|2|3,
	/// thresholds 100, 200, 300, Value 250, Finished [1]. Task 1 is taken and task 2 is reached and
	/// open, so true. With Value 50 it returns false at task 1.
	/// </summary>
	public bool CheckLimitRedPoint(ref ActivityTaskInfo info, ActivityLimitRewardConfig reward)
	{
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

}
