/*
 * Keys girl skill rows by ID in dic, then nulls the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlSkillTable {
	public List<GirlSkillConfig> list = new List<GirlSkillConfig>();
	public Dictionary<int, GirlSkillConfig> dic = new Dictionary<int, GirlSkillConfig> ();

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			// Repeated IDs are logged and skipped, keeping the first row.
			if (dic.ContainsKey(list[i].ID))
			{
				Debug.LogError("GirlSkillTable has duplicates : " + list[i].ID);
				continue;
			}
			dic.Add(list[i].ID, list[i]);
		}
		
		// Call RefreshData only once.
		list.Clear();
		list = null;
	}
}
