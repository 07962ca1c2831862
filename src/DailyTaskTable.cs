/*
 * Turns loaded daily task rows into dailyTaskDic keyed by ID and releases the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyTaskTable
{
    public List<DailyTaskConfig> dailyTaskList = new List<DailyTaskConfig>();
    public Dictionary<int, DailyTaskConfig> dailyTaskDic = new Dictionary<int, DailyTaskConfig>();

    //验证之后生成字典待查询
    public void RefreshData()
    {
        for (int i = 0; i < dailyTaskList.Count; i++)
        {
            // On a repeated ID the first row stays and the repeat is only logged.
            if (dailyTaskDic.ContainsKey(dailyTaskList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + dailyTaskList[i].ID);
                continue;
            }
            dailyTaskDic.Add(dailyTaskList[i].ID, dailyTaskList[i]);
        }
        // Run only once; the list is null afterwards.
        dailyTaskList.Clear();
        dailyTaskList = null;
    }
}
