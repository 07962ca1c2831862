/*
 * Loads daily recharge activity rows into upDic keyed by ID and answers lookups from it.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityRechargeDayConfig
{

	public int ID;
	public int ActivityID;
	public int TypeID;
	public string TaskId;
}
#endregion
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityRechargeDayTable
{
	public List<ActivityRechargeDayConfig> upList = new List<ActivityRechargeDayConfig>();

	public Dictionary<int, ActivityRechargeDayConfig> upDic = new Dictionary<int, ActivityRechargeDayConfig>();
	public ActivityRechargeDayTable(){}
	
    public void RefreshData()
	{  
        for (int i = 0; i < upList.Count; i++)
		{
			if (upDic.ContainsKey(upList[i].ID))
			{
				Debug.LogError("ActivityRechargeDayTable has duplicates : " + upList[i].ID);
				continue;
			}
            upDic.Add(upList[i].ID, upList[i]);
		}
        upList.Clear();
        // upList is cleared and nulled, so RefreshData must run once, and before any GetConfig
        // call.
        upList = null;
	}
    public ActivityRechargeDayConfig GetConfig(int ID)
    {
        ActivityRechargeDayConfig item = null;
        // TryGetValue leaves item null for an unknown ID, so a missing row comes back as null
        // rather than throwing.
        upDic.TryGetValue(ID, out item);
        return item;
    }
}
