/*
 * Shows the reward tiers of one limited-reward entry. RefreshUI builds a row per task id in the
 * reward config with its reward items, the player's progress against the task threshold, and
 * either a claim button or a claimed mark. Claiming sends a finish request. The finish reply makes
 * this window request task info for cfgID again, which UI_ActivityMain and UI_ActivityButtons use
 * to rebuild their rows and red points. After building, the list springs to the first claimable
 * row.
 */
using UnityEngine;
using System;
using GameServer_Player_Messages;

public class UI_ActivityDetail : UIWindow 
{
	private static UI_ActivityDetail _instance;

	private UILabel titleLabel;
	private UILabel descLab;
	private UILabel ProgressLab;
	private UIScrollView Scroll;
	private UIGrid Grid;
	private GameObject ItemTmp;

	/// <summary>
	/// Activity id and reward type, kept from RefreshUI for the rank request sent by OnProgressBtn.
	/// </summary>
	private uint mActivityId;
	private int typeId;

	/// <summary>
	/// Activity config id whose task info is requested again after a claim; set by LoadSelf.
	/// </summary>
	public int cfgID = 0;

	public UI_ActivityDetail()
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

	public static UI_ActivityDetail GetInstance()
	{
		return _instance;
	}

	/// <summary>
	/// Only the first call builds the rows; while a window is open, later calls return it unchanged
	/// and ignore their arguments. cfgID is stored after RefreshUI because only the finish-reply
	/// handler reads it.
	/// </summary>
	public static UI_ActivityDetail LoadSelf(ActivityTaskInfo info, ActivityLimitRewardConfig reward, uint aid, int cfgID)
	{
		if( _instance == null )
		{
			_instance = UIManager.Singleton.LoadUI<UI_ActivityDetail>( "Prefabs/UI/Activity/UI_ActivityDetail.prefab" ,false);
			_instance.RefreshUI (info, reward, aid);
			_instance.cfgID = cfgID;
		}
		return _instance;
	}

	public override void OnInit()
	{
		base.OnInit();
		titleLabel = FindChildComponent<UILabel>("titleLabel");
		descLab = FindChildComponent<UILabel> ("descLab");
		ProgressLab = FindChildComponent<UILabel> ("ProgressLab");
		Scroll = FindChildComponent<UIScrollView> ("Scroll");
		Grid = FindChildComponent<UIGrid>("mGrid");
		ItemTmp = FindChild ("ItemTmp");
		ItemTmp.SetActive (false);
	}

	public void RefreshUI(ActivityTaskInfo info, ActivityLimitRewardConfig reward, uint activityId)
	{
		mActivityId = activityId;
		typeId = reward.TypeID;
		titleLabel.text = TableManager.LangTable.ColorLang (reward.ActivityDes, LangTable.TitleLiang);
		descLab.text = TableManager.LangTable.ColorLang (0580, LangTable.TextBai);
		ProgressLab.text = TableManager.LangTable.ColorLang (0581, LangTable.BtnHei);
		NGUITools.DestroyChildren (Grid.gameObject.transform);

		string[] str123 = reward.TaskId.Split ('|');
		// Common prefix of every progress text, built once from the player's current value.
		string str4 = "(" + PropStatic.ConvertToShortStr (info.Value) + "/";
		int nextCanGetID = -1;
		GameObject nextCanGetGo = null;
		Vector3 position = Scroll.transform.localPosition;
		for (int i = 0; i < str123.Length; i++) 
		{			
			int id = System.Convert.ToInt32(str123 [i]);
			ActivityTaskConfig tCfg = TableManager.ActivityTaskTable.activityDic [id];
			GameObject go = Instantiate (ItemTmp);
			go.SetActive (true);
			go.transform.SetParent (Grid.gameObject.transform);
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;

			UILabel nameLab = FindChildComponent<UILabel> ("Name", go);
			UIGrid lstItem = FindChildComponent<UIGrid> ("Grid", go);
			UILabel nameTiao = FindChildComponent<UILabel> ("TiaoJian", go);
			UILabel descTiao = FindChildComponent<UILabel> ("TiaoJianDesc", go);
			UILabel lab = FindChildComponent<UILabel> ("GetLab", go);
			GameObject GetBtn = FindChild ("GetBtn", go);
			GameObject GetResult = FindChild ("GetResult", go);

			UI_Item.LoadClick (tCfg.TaskReward1ID, tCfg.TaskReward1Num, lstItem.gameObject,true);
			UI_Item.LoadClick (tCfg.TaskReward2ID, tCfg.TaskReward2Num, lstItem.gameObject, true);
			UI_Item.LoadClick (tCfg.TaskReward3ID, tCfg.TaskReward3Num, lstItem.gameObject, true);
			UI_Item.LoadClick (tCfg.TaskReward4ID, tCfg.TaskReward4Num, lstItem.gameObject, true);


			lstItem.Reposition ();

			nameLab.text = TableManager.LangTable.ColorLang (tCfg.TaskTypeName, LangTable.TextBai);
			nameTiao.text = TableManager.LangTable.ColorLang (0582, LangTable.TextBai);
			string str = str4 + PropStatic.ConvertToShortStr (tCfg.TaskValue1) + ")";
			bool canGet = false;
			bool showRed = false;
			// Reaching the threshold makes the progress blue and the button claimable; otherwise
			// it is red. canGet and showRed always end up equal.
			if (info.Value >= tCfg.TaskValue1) 
			{	
				str = LangTable.Blue + str + LangTable.E;
				canGet = true;
				showRed = true;
			} 
			else 
			{
				str = LangTable.Red + str + LangTable.E;
				canGet = false;
			}

			descTiao.text = LangTable.TextBai + TableManager.LangTable.GetLang(tCfg.Note) + str + LangTable.E;
			lab.text = TableManager.LangTable.ColorLang (0445, LangTable.BtnHei);
			bool canGetAward = true;
			// A task id among the finished entries shows the claimed mark instead of the button.
			for (int j = 0; j < info.FinishedLength; j++) 
			{	
				ushort p = info.Finished (j);
				if (p == id) 
				{
					canGetAward = false;
					break;
				}
			}
			if (canGetAward) 
			{
				GetBtn.SetActive (true);
				GetBtn.GetComponent<UIButton> ().isEnabled = showRed;
				// A task not yet claimed whose threshold is not reached keeps a disabled button
				// with the other sprite and label.
				if (!showRed) 
				{
					GetBtn.GetComponent<UISprite> ().spriteName = "anniu_2";
					UILabel l = FindChildComponent<UILabel> ("GetLab", GetBtn);
					l.text = TableManager.LangTable.ColorLang (0937, LangTable.BtnHei);
				} 
				else 
				{
					GetBtn.GetComponent<UISprite> ().spriteName = "anniu_1";
				}

				// Remembers the row of the first claimable task for the scroll below.
				if (nextCanGetID == -1 && showRed) 
				{
					nextCanGetID = i;
					nextCanGetGo = go;
				}
				GetResult.SetActive (false);

				// The handler hides the button and shows the claimed mark right after sending,
				// without waiting for the reply.
				AddMouseClickEvent (GetBtn, delegate(object o, EventArgs e) 
				{
					if(canGet)
					{
						AG_TcpManager.Singleton.SendActivityTaskFinish(activityId, (ushort)reward.TypeID, (ushort)tCfg.ID);
						GetBtn.SetActive (false);
						GetResult.SetActive (true);
					}
				});
			} 
			else 
			{
				GetBtn.SetActive (false);
				GetResult.SetActive (true);
			}
		}

		Grid.Reposition ();
		Scroll.ResetPosition ();
		Scroll.RestrictWithinBounds (true);
		if (nextCanGetID != -1) 
		{	
			// Moves the scroll view 250 units per row before the first claimable one: row index 2
			// with position.y 10 gives 510.
			float dy = position.y + 250 * nextCanGetID;
			SpringPanel.Begin (Scroll.gameObject, new Vector3(position.x, dy, position.z), 8f);
		}
	}

	public override void AttachEvent()
	{
		base.AttachEvent();
        AddPropChangedNotify((int)PropertyNotifyManager.RecevierType.UI, OnPropertyChanged);
		AddChildMouseClickEvent ("closeBtn",OnCloseBtn);
		AddChildMouseClickEvent ("ProgressBtn", OnProgressBtn);
	}

	private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
	{
		// Only ActivityTaskFinishReply is handled, and its content is not read.
		if(eventType != NetworkConfig.ActivityTaskFinishReply)
		{
			return;
		}
		AG_TcpManager.Singleton.SendActivityTaskGetInfo((uint)cfgID);
	}

	public void OnProgressBtn(object sender, EventArgs e)
	{
		AG_TcpManager.Singleton.SendActivityTaskGetRank (mActivityId, (ushort)typeId);
	}

	public void OnCloseBtn(object sender, EventArgs e)
	{
		// Cleanup destroys the window and clears _instance, so the next LoadSelf rebuilds the rows
		// from its arguments.
		Cleanup ();
	}

}
