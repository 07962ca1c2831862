/*
 * Holds limited-reward activity rows and answers lookups by scanning upList directly; RefreshData
 * does nothing, so the list stays loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityLimitRewardConfig
{
	public int ID;
	public int ActivityID;
	public int TypeID;
	public int ActivityDes;
	public string TaskId;
}
#endregion

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityLimitRewardTable
{
	public List<ActivityLimitRewardConfig> upList = new List<ActivityLimitRewardConfig>();

	public Dictionary<int, ActivityLimitRewardConfig> dic = new Dictionary<int, ActivityLimitRewardConfig>();
	public ActivityLimitRewardTable(){}
	
    /// <summary>
    /// Matches on ID and returns the first such row, or null.
    /// </summary>
    public ActivityLimitRewardConfig GetReward(int aid)
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (upList[i].ID == aid)
            {
                return upList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Matches on ActivityID and returns a new list on each call, in table order; the list is
    /// empty, not null, when nothing matches.
    /// </summary>
    public List<ActivityLimitRewardConfig> GetRewardList(int excelId)
    {
        List<ActivityLimitRewardConfig> list = new List<ActivityLimitRewardConfig>();
        for (int i = 0; i < upList.Count; i++)
        {
            if (upList[i].ActivityID == excelId)
            {
                list.Add(upList[i]);
            }
        }
        return list;
    }

    public void RefreshData()
    {
    }
}
