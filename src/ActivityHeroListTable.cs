/*
 * Loads activity hero list rows and indexes them by ID for later lookup.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityHeroListConfig
{
	public int ID;
	public int HeroId;
	public string Picture;
	public int ItemId;
	public int Number;
	public string Name;
}
#endregion

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityHeroListTable
{
	public List<ActivityHeroListConfig> upList = new List<ActivityHeroListConfig>();

	public Dictionary<int, ActivityHeroListConfig> upDic = new Dictionary<int, ActivityHeroListConfig>();
	public ActivityHeroListTable(){}
	
    public void RefreshData()
	{  
        for (int i = 0; i < upList.Count; i++)
		{
			if (upDic.ContainsKey(upList[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + upList[i].ID);
				continue;
			}
            upDic.Add(upList[i].ID, upList[i]);
		}
        // After indexing only upDic holds the rows; upList is null, so RefreshData cannot be
        // called again, and a repeated ID keeps its first row.
        upList.Clear();
        upList = null;
	}
}
