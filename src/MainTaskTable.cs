/*
 * Holds main-task config rows. They are loaded into taskList, then RefreshData indexes them by ID
 * into taskDic and discards the list.
 */
using UnityEngine;
using System.Collections.Generic;
public class MainTaskTable 
{
    public List<MainTaskConfig> taskList = new List<MainTaskConfig>();
    public Dictionary<int,MainTaskConfig> taskDic = new Dictionary<int,MainTaskConfig>();

    /// <summary>
    /// This static notifier is created once, when the class is first used, and is shared by every
    /// caller.
    /// </summary>
    public static MainTaskRedNoti mainTaskRedNoti = new MainTaskRedNoti();

    public MainTaskTable()
    {
        
    }

    public void RefreshData()
    {
        for (int i = 0; i < taskList.Count; i++)
		{
            // When IDs repeat, the first row is kept and each later duplicate is logged and
            // skipped.
            if (this.taskDic.ContainsKey(this.taskList[i].ID))
		    {
			     Debug.LogError("Langkey has duplicates : " + this.taskList[i].ID);
                 continue;
		    }
            this.taskDic.Add(this.taskList[i].ID, this.taskList[i]);
		}

        this.taskList.Clear();
        // taskList is null afterwards, so a second RefreshData call would throw
        // NullReferenceException.
        this.taskList = null;
    }
}
