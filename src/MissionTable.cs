/*
 * Holds mission config rows. RefreshData indexes them by ID into missionDic and then releases the
 * source list.
 */
using UnityEngine;
using System.Collections.Generic;
public class MissionTable 
{
    public List<MissionConfig> missionList = new List<MissionConfig>();
    public Dictionary<int,MissionConfig> missionDic = new Dictionary<int,MissionConfig>();

    public MissionTable()
    {
        
    }

    public void RefreshData()
    {
        for (int i = 0; i < missionList.Count; i++)
		{
            // When IDs repeat, the first row wins and the others are only logged.
            if (this.missionDic.ContainsKey(this.missionList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.missionList[i].ID);
                 continue;
		    }
            this.missionDic.Add(this.missionList[i].ID, this.missionList[i]);
		}

        this.missionList.Clear();
        // A repeated RefreshData call would fail on the now-null missionList.
        this.missionList = null;
    }
} 
