/*
 * Indexes title configs by ID. RefreshData copies upList into dic, keeping the first row of any
 * duplicate ID and logging the rest, then drops upList.
 */
using UnityEngine;
using System.Collections.Generic;

public class TitleTable
{
    public List<TitleConfig> upList = new List<TitleConfig>();
    public Dictionary<int, TitleConfig> dic = new Dictionary<int, TitleConfig>();

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (dic.ContainsKey(upList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + upList[i].ID);
                continue;
            }

            dic.Add(upList[i].ID, upList[i]);
        }

        upList.Clear();
        // After this line upList is null, so a second RefreshData call throws.
        upList = null;
    }
}
