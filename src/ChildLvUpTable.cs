/*
 * Indexes level-range rows by ID and looks up the experience cap for a level.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChildLvUpTable {
    public List<ChildLvUpConfig> list = new List<ChildLvUpConfig> ();
    public Dictionary<int, ChildLvUpConfig> lvUpDic = new Dictionary<int, ChildLvUpConfig>();

	//验证之后生成字典待查询
	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (lvUpDic.ContainsKey(list[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
				continue;
			}
			lvUpDic.Add(list[i].ID, list[i]);
		}
		list.Clear();
		list = null;
	}

	//等级显示所需要的经验
	public int ExpMaxOnLv(int lv)
	{
		// The default of 20 is returned when no range covers lv.
		int mExp = 20;
		foreach (int item in lvUpDic.Keys) {
			ChildLvUpConfig config = lvUpDic[item];

			// For example, ranges 1–10 with Exp 100 and 11–20 with Exp 200 give 200 for lv 15;
			// with overlapping ranges the last match enumerated wins.
			if (lv >= config.LvMin && lv <= config.LvMax){
				mExp = config.Exp;
			}
		}
		return mExp;
	}
}
