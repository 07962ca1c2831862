/*
 * Holds activity rows, indexes them by ID and filters them by ActivityType.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;


[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityTable
{
    public List<ActivityConfig> upList = new List<ActivityConfig>();
    public Dictionary<int, ActivityConfig> dic = new Dictionary<int, ActivityConfig>();
    
    public ActivityTable()
    {
    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            // Repeated IDs are logged and left out of dic but stay in upList.
            if (dic.ContainsKey(upList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + upList[i].ID);
                continue;
            }
            // upList is kept after indexing because GetAcitityByType scans it.
            dic.Add(upList[i].ID, upList[i]);
        }
    }

    /// <summary>
    /// Builds a fresh list of every row whose ActivityType equals type, in table order; the list is
    /// empty when none match.
    /// </summary>
    public List<ActivityConfig> GetAcitityByType(int type)
    {
        List<ActivityConfig> items = new List<ActivityConfig>();
        for (int i = 0; i < upList.Count; i++)
        {
            if (upList[i].ActivityType == type)
            {
                items.Add(upList[i]);
            }
        }
        return items;
    }
}
