/*
 * Keys skill experience rows by ID and finds the cost for a skill type and level.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlSkillExpTable {
	public List<GirlSkillExpConfig> list = new List<GirlSkillExpConfig>();
	public Dictionary<int, GirlSkillExpConfig> dic = new Dictionary<int, GirlSkillExpConfig> ();

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (dic.ContainsKey(list[i].ID))
			{
				Debug.LogError("GirlSkillExpTable has duplicates : " + list[i].ID);
				continue;
			}
			dic.Add(list[i].ID, list[i]);
		}
		
		list.Clear();
		list = null;
	}

	//某个等级,技能级别的经验
	public int GetExp(int type, int level)
	{
		// Scans every row; the first one matching both type and level returns its Consume.
		foreach (KeyValuePair<int,GirlSkillExpConfig> item in dic) {
			if (item.Value.SkillType == type && item.Value.SkillLv == level) {
				return item.Value.Consume;
			}
		}

		// A result of 0 means no row matched, or RefreshData has not filled dic yet.
		return 0;
	}
}
