/*
 * Describes halo rows with name and description keys, an icon, level links, four attribute values
 * and unlock and upgrade conditions, and stores them in a list that RefreshData turns into
 * haloDic. After that call only haloDic holds the data, and GetHaloOnId reads from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class HaloConfig
{
	public int ID;
	//名字
	public int Name = new int();
	/// <summary>
	/// The only string field; the other fields are ints that default to zero.
	/// </summary>
	public string HaloIcon;
	//描述
	public int Describe = new int();

	//解锁描述
	public int UnlockDes = new int();
	//升级描述
	public int LvUpDes = new int();

	//等级
	public int Lv = new int();
	//下一级
	public int NextLv = new int();
	//属性类型
	public int AttrValue1 = new int();
	//属性类型
	public int AttrValue2 = new int();
	//属性类型
	public int AttrValue3 = new int();
	//属性类型
	public int AttrValue4 = new int();

	//解锁条件
	public int UnlockCondition = new int();
	//解锁条件数值
	public int Value1 = new int();

	//解锁条件数值2
	public int Value2 = new int();

	//升级条件
	public int LvUpCondition = new int();
	//升级条件数值
	public int Value3 = new int();

	//升级条件数值2
	public int Value4 = new int();


}

public class HaloTable
{
	public List<HaloConfig> list = new List<HaloConfig>();
	public Dictionary<int, HaloConfig> haloDic = new Dictionary<int, HaloConfig>();


	public HaloTable() { }

	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			if(haloDic.ContainsKey(list[i].ID))
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
			else
				haloDic.Add(list[i].ID, list[i]);
		}
		// The list is dropped after indexing, so RefreshData runs only once.
		list.Clear();
		list = null;
	}

	//根据Id获取光环
	public HaloConfig GetHaloOnId(int Id)
	{
		// An unknown Id yields a new default HaloConfig with ID 0 and a null HaloIcon instead of
		// null, so callers cannot spot a miss with a null check.
		HaloConfig config = new HaloConfig();

		if (haloDic.ContainsKey(Id))
			config = haloDic[Id];
		return config;
	}

}
