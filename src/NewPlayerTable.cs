/*
 * Groups new-player config rows by their IsSame value into upDic, keeping upList intact.
 */
using UnityEngine;
using System.Collections.Generic;
public class NewPlayerTable 
{
    public List<NewPlayerConfig> upList = new List<NewPlayerConfig>();

    public Dictionary<int, List<NewPlayerConfig>> upDic = new Dictionary<int, List<NewPlayerConfig>>();

    public NewPlayerTable()
    {

    }

    public void RefreshData()
    {
        // Keys 1 to 14 always exist, possibly with empty lists, and rows with any other IsSame
        // value land in no group; a row with IsSame 3, for example, goes into upDic[3].
        for (int j = 1; j <= 14; j++)
        {
            List<NewPlayerConfig> array = new List<NewPlayerConfig>();
            for (int i = 0; i < upList.Count; i++)
            {
                if (upList[i].IsSame == j)
                {
                    array.Add(upList[i]);
                }
            }

            // Assigning through the indexer replaces an existing key, so rerunning RefreshData
            // rebuilds the groups instead of throwing.
            this.upDic[j] = array;
        }
    }
}
