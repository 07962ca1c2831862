/*
 * Holds player-experience rows. RefreshData indexes them by ID into dic and then releases upList.
 */
using UnityEngine;
using System.Collections.Generic;
public class PlayerExpTable 
{
    public List<PlayerExpConfig> upList = new List<PlayerExpConfig>();
    public Dictionary<int,PlayerExpConfig> dic = new Dictionary<int,PlayerExpConfig>();

    public PlayerExpTable()
    {
        
    }


	public void RefreshData()
	{
        for (int i = 0; i < upList.Count; i++)
		{
            // A duplicate ID keeps the first row and logs the repeat.
            if (this.dic.ContainsKey(this.upList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.upList[i].ID);
                 continue;
		    }
            this.dic.Add(this.upList[i].ID, this.upList[i]);
		}

        this.upList.Clear();
        // Code that reads upList after RefreshData sees null.
        this.upList = null;
	}
}
