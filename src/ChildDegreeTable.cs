/*
 * Indexes degree rows by ID into degreeDic, then nulls the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChildDegreeTable {
    public List<ChildDegreeConfig> list = new List<ChildDegreeConfig> ();
    public Dictionary<int, ChildDegreeConfig> degreeDic = new Dictionary<int, ChildDegreeConfig>();

	//验证之后生成字典待查询
	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			// Duplicate IDs are logged and skipped, keeping the first row.
			if (degreeDic.ContainsKey(list[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
				continue;
			}
			degreeDic.Add(list[i].ID, list[i]);
		}
		// Call once; list is null afterwards.
		list.Clear();
		list = null;
	}
}
