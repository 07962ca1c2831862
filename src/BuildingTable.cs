/*
 * Builds an ID-keyed dictionary from the loaded building rows, then drops the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingTable
{
    public List<BuildingConfig> buildingList = new List<BuildingConfig>();
    public Dictionary<int, BuildingConfig> buildingDic = new Dictionary<int, BuildingConfig>();

    //验证之后生成字典待查询
    public void RefreshData()
    {
        for (int i = 0; i < buildingList.Count; i++)
        {
            // The first row per ID wins; later duplicates are logged and skipped.
            if (buildingDic.ContainsKey(buildingList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + buildingList[i].ID);
                continue;
            }
            buildingDic.Add(buildingList[i].ID, buildingList[i]);
        }
        // After this the list is null, so call RefreshData only once.
        buildingList.Clear();
        buildingList = null;
    }
}
