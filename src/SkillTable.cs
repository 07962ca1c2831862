/*
 * Holds skill config rows. RefreshData indexes them by ID into skillDic and releases skillList,
 * and GetSkillOnId reads from that dictionary.
 */
using UnityEngine;
using System.Collections.Generic;
public class SkillTable 
{
    public List<SkillConfig> skillList = new List<SkillConfig>();
	public Dictionary<int,SkillConfig> skillDic = new Dictionary<int,SkillConfig>();
    public SkillTable()
    {
        
    }

	public void RefreshData()
	{
        for (int i = 0; i < skillList.Count; i++)
		{
            // The first row wins for a repeated ID, and the others are logged.
            if (this.skillDic.ContainsKey(this.skillList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.skillList[i].ID);
                 continue;
		    }
            this.skillDic.Add(this.skillList[i].ID, this.skillList[i]);
		}

        this.skillList.Clear();
        this.skillList = null;
	}

	/// <summary>
	/// Returns the indexed skill or, when the ID is absent or RefreshData has not run yet, a fresh
	/// default SkillConfig, never null.
	/// </summary>
	public SkillConfig GetSkillOnId(int Id)
	{
		SkillConfig des = new SkillConfig();
		if (skillDic.ContainsKey(Id))
		{
			des = skillDic[Id];
		}
		return des;
	}
}
