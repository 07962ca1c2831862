/*
 * Keeps activity task rows, indexes them by ID and groups them by TaskType. RefreshData nulls list
 * after indexing, so CreatGrouping, which reads list, must run before it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActivityTaskTable {
    public List<ActivityTaskConfig> list = new List<ActivityTaskConfig> ();
    public Dictionary<int, ActivityTaskConfig> activityDic = new Dictionary<int, ActivityTaskConfig>();

	public Dictionary<int, List<ActivityTaskConfig>> actGroupDic = new Dictionary<int, List<ActivityTaskConfig>> ();

	//验证之后生成字典待查询
	public void RefreshData()
	{
		for (int i = 0; i < list.Count; i++)
		{
			if (activityDic.ContainsKey(list[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + list[i].ID);
				continue;
			}
			activityDic.Add(list[i].ID, list[i]);
		}
		list.Clear();
		list = null;
	}

	/// <summary>
	/// Returns Note of the first row found in activityDic with this TaskType, or 0 when no row has
	/// it.
	/// </summary>
	public int GetTaskNameID(int type)
	{
		foreach (KeyValuePair<int,ActivityTaskConfig> item in activityDic) {
			if (item.Value.TaskType == type){
				return item.Value.Note;
			}
		}
		return 0;
	}

	//构造分组列表
	public void CreatGrouping()
	{
		actGroupDic.Clear ();
		List<ActivityTaskConfig> listTs = new List<ActivityTaskConfig>();
		// The first pass keeps the first row of each run of equal TaskType; the second gathers
		// every row of that type wherever it sits. E.g. types 1,1,2,1 give groups 1:[rows 0,1,3]
		// and 2:[row 2].
		for (int i = 0;i < list.Count; i++) {
			ActivityTaskConfig task1 = list[i];
			if (i == 0){
				listTs.Add(task1);
			}else if(i > 0){
				ActivityTaskConfig task2 = list[i-1];
				if (task1.TaskType != task2.TaskType){
					listTs.Add(task1);
				}
			}
		}

		for (int j = 0;j < listTs.Count; j++) {
			ActivityTaskConfig task1 = listTs[j];
			List<ActivityTaskConfig> list1 = new List<ActivityTaskConfig>();
			for (int i = 0;i < list.Count; i++) {
				ActivityTaskConfig task2 = list[i];
				if (task1.TaskType == task2.TaskType){
					list1.Add(task2);
				}
			}
			actGroupDic[task1.TaskType] = list1;
		}
	}

}
