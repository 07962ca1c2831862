/*
 * Keys GirlConferringConfig rows by ID in dic; list is null after RefreshData.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlConferringTable {
	public List<GirlConferringConfig> list = new List<GirlConferringConfig>();
	public Dictionary<int, GirlConferringConfig> dic = new Dictionary<int, GirlConferringConfig> ();

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			// The first row per ID wins; repeats are logged by ID and skipped.
			if (dic.ContainsKey(list[i].ID))
			{
				Debug.LogError("GirlConferringTable has duplicates : " + list[i].ID);
				continue;
			}
			dic.Add(list[i].ID, list[i]);
		}
		
		list.Clear();
		list = null;
	}
}
