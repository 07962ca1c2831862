/*
 * Builds an ID-keyed dictionary from the loaded visit rows, then drops the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingVisitTable
{
    public List<BuildingVisitConfig> visitList = new List<BuildingVisitConfig>();
    public Dictionary<int, BuildingVisitConfig> visitDic = new Dictionary<int, BuildingVisitConfig>();

    //验证之后生成字典待查询
    public void RefreshData()
    {
        for (int i = 0; i < visitList.Count; i++)
        {
            // The first row per ID wins; a repeated ID is logged and skipped.
            if (visitDic.ContainsKey(visitList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + visitList[i].ID);
                continue;
            }
            visitDic.Add(visitList[i].ID, visitList[i]);
        }
        // visitList is null afterwards, so RefreshData must run only once.
        visitList.Clear();
        visitList = null;
    }
}
