using UnityEngine;
using System.Collections.Generic;
using System;

public class ChildTable {
    public List<ChildConfig> list = new List<ChildConfig> ();
    public Dictionary<int, ChildConfig> childDic = new Dictionary<int, ChildConfig>();

	//验证之后生成字典待查询
	public void RefreshData()
	{
		// The first row with a given ID wins; list becomes null, so this runs once.
		for (int i = 0; i < list.Count; i++)
		{
			if (childDic.ContainsKey(list[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
				continue;
			}
			childDic.Add(list[i].ID, list[i]);
		}
		list.Clear();
		list = null;
	}

	//属性映射到表格
	public static ChildDegreeConfig ChildAttributesWithDegree(ulong attributes)
	{
		// Degree ID 1 must exist or this throws KeyNotFoundException. It is the result when no
		// range holds the value.
		ChildDegreeConfig mChildDegreeConfig = TableManager.ChildDegreeTable.degreeDic[1];
		foreach (int i in TableManager.ChildDegreeTable.degreeDic.Keys){
			ChildDegreeConfig config = TableManager.ChildDegreeTable.degreeDic[i];
			// Both bounds are inclusive. With rows 0-99 and 100-199, a value of 100 maps to the
			// second row.
			if (attributes >= config.AttrMin && attributes <= config.AttrMax){
				mChildDegreeConfig = config;
			}
		}
		return mChildDegreeConfig;
	}

	//unix时间戳转换
	public static string unixTimeStampToDateTime(ulong unixTimeStamp)
	{
		//Thu Jan 01 1970 00:00:00 GMT+0000
		System.DateTime startTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		//Thu May 16 09:24:00 中国标准时间 2019
		System.DateTime targetTime = startTime.AddSeconds(Convert.ToDouble(unixTimeStamp)).ToLocalTime();
		Console.WriteLine(targetTime.ToString("yyyy/MM/dd"));
		
		// The stamp is counted from the UTC epoch and shown in local time, so with UTC+8 a stamp of
		// 0 reads 1970-01-01 08:00. The format follows the current culture.
		return targetTime.ToString();
	}

}
