/*
 * Holds help rows and builds an ID dictionary from the list, after which the list is cleared and
 * set to null.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelpTable {

	public List<HelpConfig> list = new List<HelpConfig>();
	public Dictionary<int, HelpConfig> dic = new Dictionary<int, HelpConfig>();

	public HelpTable() { }

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (dic.ContainsKey(list[i].ID))
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
			else
				dic.Add(list[i].ID, list[i]);
		}

		// A second RefreshData call would throw because list is null.
		list.Clear();
		list = null;

	}

}
