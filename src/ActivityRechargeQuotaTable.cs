/*
 * Loads recharge quota activity rows and serves them by ID through upDic.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityRechargeQuotaConfig
{

	public int ID;
	public int ActivityID;
	public int TypeID;
	public string TaskId;
}
#endregion

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityRechargeQuotaTable
{
	public List<ActivityRechargeQuotaConfig> upList = new List<ActivityRechargeQuotaConfig>();

	public Dictionary<int, ActivityRechargeQuotaConfig> upDic = new Dictionary<int, ActivityRechargeQuotaConfig>();
	public ActivityRechargeQuotaTable(){}
	
    public void RefreshData()
	{  
        for (int i = 0; i < upList.Count; i++)
		{
			// Duplicate IDs are logged and skipped, keeping the first row loaded.
			if (upDic.ContainsKey(upList[i].ID))
			{
				Debug.LogError("ActivityRechargeQuotaTable has duplicates : " + upList[i].ID);
				continue;
			}
            upDic.Add(upList[i].ID, upList[i]);
		}
        upList.Clear();
        // With upList gone, upDic is the only copy of the rows, and a second RefreshData call
        // would fail on upList.Count.
        upList = null;
	}

    /// <summary>
    /// Returns null when no row has this ID.
    /// </summary>
    public ActivityRechargeQuotaConfig GetConfig(int ID)
    {
        ActivityRechargeQuotaConfig item = null;
        upDic.TryGetValue(ID, out item);
        return item;
    }
}
