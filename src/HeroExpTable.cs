/*
 * Maps levels to hero experience needs: RefreshData indexes expList by ID and drops the list, and
 * the getters read expDic with the level as key.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroExpTable
{
	public List<HeroExpConfig> expList = new List<HeroExpConfig>();
	public Dictionary<int, HeroExpConfig> expDic = new Dictionary<int, HeroExpConfig>();

	public HeroExpTable() { }

	public void RefreshData()
	{
		for (int i = 0; i < expList.Count; i++)
		{
			if (expDic.ContainsKey(expList[i].ID))
				Debug.LogError("Langkey has duplicates : " + expList[i].ID);
			else
				expDic.Add(expList[i].ID, expList[i]);
		}
		expList.Clear ();
		expList = null;
	}


	/// <summary>
	/// 获取某等级所需经验
	/// </summary>
	public ulong GetExpOnLv(int lv)
	{
		// A level with no row counts as 0.
		ulong exp = 0;
		if (expDic.ContainsKey(lv))
			exp = expDic[lv].Exp;
		return exp;
	}


	/// <summary>
	/// 获取所需十个等级应扣除经验值)
	/// </summary>
	public ulong GetExpOnLv10(int lv)
	{
		ulong exp = 0;
		// Sums the ten levels lv through lv+9; for lv 5 it adds rows 5 to 14, and missing levels
		// add 0.
		for (int i = 0; i < 10; i++)
		{
			exp += GetExpOnLv(lv + i);
		}
		return exp;
	}

}
