/*
 * Holds guild boss config rows loaded into upList and indexes them by ID in dic.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildBossTable
{
    
    public List<GuildBossConfig> upList = new List<GuildBossConfig>();
    public Dictionary<int, GuildBossConfig> dic = new Dictionary<int, GuildBossConfig>();

    public GuildBossTable() { }

    /// <summary>
    /// Builds dic from upList, keeping the first row for a repeated ID and only logging later ones;
    /// upList is kept afterwards.
    /// </summary>
    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (dic.ContainsKey(upList[i].ID))
                Debug.LogError("Langkey has duplicates : " + upList[i].ID);
            else
                dic.Add(upList[i].ID, upList[i]);
        }
    }
}
