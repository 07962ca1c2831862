/*
 * Holds stage config rows. RefreshData indexes them by ID into dic and then releases upList.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageTable
{
    public List<StageConfig> upList = new List<StageConfig>();

    public Dictionary<int, StageConfig> dic = new Dictionary<int, StageConfig>();

    public StageTable()
    {

    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            // A duplicate ID keeps the first row and logs the later ones.
            if (this.dic.ContainsKey(this.upList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + this.upList[i].ID);
                continue;
            }
            this.dic.Add(this.upList[i].ID, this.upList[i]);
        }

        this.upList.Clear();
        // upList is null from here on, so repeating RefreshData throws NullReferenceException.
        this.upList = null;
    }
}
