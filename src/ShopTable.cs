/*
 * Holds shop config rows. RefreshData indexes them by ID into upDic and then releases upList.
 */
using UnityEngine;
using System.Collections.Generic;
public class ShopTable 
{
    public List<ShopConfig> upList = new List<ShopConfig>();
    public Dictionary<int, ShopConfig> upDic = new Dictionary<int,ShopConfig>();
    public ShopTable()
    {
        
    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            // A repeated ID keeps the first row and logs the rest.
            if (this.upDic.ContainsKey(this.upList[i].ID))
            {
                Debug.LogError("Shop has duplicates : " + this.upList[i].ID);
                continue;
            }
            this.upDic.Add(this.upList[i].ID, this.upList[i]);
        }

        this.upList.Clear();
        // upList is null after indexing, so RefreshData must run only once.
        this.upList = null;
    }
} 
