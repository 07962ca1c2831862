/*
 * Keys skin rows by ID in dic; the list is null afterward, so RefreshData runs once.
 */
using UnityEngine;
using System.Collections.Generic;

public class GirlSkinTable {
	public List<GirlSkinConfig> list = new List<GirlSkinConfig>();
	public Dictionary<int, GirlSkinConfig> dic = new Dictionary<int, GirlSkinConfig> ();

    public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			// The first row per ID wins; repeats are logged and skipped.
			if (dic.ContainsKey(list[i].ID))
			{
				Debug.LogError("GirlSkinTable has duplicates : " + list[i].ID);
				continue;
			}
			dic.Add(list[i].ID, list[i]);
		}
		
		list.Clear();
		list = null;
	}
}
