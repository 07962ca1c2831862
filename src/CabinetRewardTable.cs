/*
 * Indexes the loaded reward rows by ID; rewardList is left filled after RefreshData.
 */
using System.Collections.Generic;
using UnityEngine;

public class CabinetRewardTable
{
    public List<CabinetRewardConfig> rewardList = new List<CabinetRewardConfig>();
    public Dictionary<int, CabinetRewardConfig> rewardDic = new Dictionary<int, CabinetRewardConfig>();

    /// <summary>
    /// A second call logs every row as a duplicate, since all IDs are already keyed.
    /// </summary>
    public void RefreshData()
    {
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (rewardDic.ContainsKey(rewardList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + rewardList[i].ID);
                continue;
            }
            rewardDic.Add(rewardList[i].ID, rewardList[i]);
        }
    }
}
