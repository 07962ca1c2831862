/*
 * Loads activity hero rows and moves them from ahList into ahDic keyed by ID.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityHeroConfig
{
	public int ID;
	public int ActivityID;
	public string TaskId;
	public string Bg;
	public string AtlasUrl;
}
#endregion

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityHeroTable
{
	public List<ActivityHeroConfig> ahList = new List<ActivityHeroConfig>();

	public Dictionary<int, ActivityHeroConfig> ahDic = new Dictionary<int, ActivityHeroConfig>();
	public ActivityHeroTable(){}
	
    public void RefreshData()
	{  
        for (int i = 0; i < ahList.Count; i++)
		{
			// A repeated ID is logged and skipped, so the earliest row with that ID wins.
			if (ahDic.ContainsKey(ahList[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + ahList[i].ID);
				continue;
			}
            ahDic.Add(ahList[i].ID, ahList[i]);
		}
        ahList.Clear();
        // ahList is null from here on; callers must read ahDic.
        ahList = null;
	}
}
