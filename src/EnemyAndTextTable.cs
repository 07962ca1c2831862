/*
 * Keys enemy and dialogue rows by ID in dic, then discards upList.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyAndTextTable
{
    public List<EnemyAndTextConfig> upList = new List<EnemyAndTextConfig>();
    public Dictionary<int, EnemyAndTextConfig> dic = new Dictionary<int, EnemyAndTextConfig>();

    //验证之后生成字典待查询
    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            // The first row per ID wins; later duplicates are logged and skipped.
            if (dic.ContainsKey(upList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + upList[i].ID);
                continue;
            }
            dic.Add(upList[i].ID, upList[i]);
        }
        // upList is null afterwards, so RefreshData runs once.
        upList.Clear();
        upList = null;
    }
}
