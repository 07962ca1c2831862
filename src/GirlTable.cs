/*
 * Keys GirlConfig rows by ID in dic and drops the list, so RefreshData runs once.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlTable {
	public List<GirlConfig> list = new List<GirlConfig>();
	public Dictionary<int, GirlConfig> dic = new Dictionary<int, GirlConfig> ();

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			// Duplicates are logged by ID; the first row stays.
			if (dic.ContainsKey(list[i].ID))
			{
				Debug.LogError("GirlTable has duplicates : " + list[i].ID);
				continue;
			}
			dic.Add(list[i].ID, list[i]);
		}
		
		list.Clear();
		list = null;
	}
}
