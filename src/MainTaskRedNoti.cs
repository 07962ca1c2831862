/*
 * Tracks a red-dot count for the current main-line task. A progress event whose type matches the
 * task's TaskType either adds to or overwrites the stored progress. The progress is then compared
 * with the task's Value2 threshold, and NotifyChanged passes the result to listeners. The current
 * task ID comes from PropStatic, and the task row comes from TableManager.MainTaskTable, so that
 * table's RefreshData must have filled taskDic first.
 */
using UnityEngine;
using System;

public class MainTaskRedNoti : IPropertyObject
{

    public static ushort TrainChildNum = 0;
    public ushort RedCount;

    public MainTaskRedNoti()
    {
        // Every instance gets the same fixed object ID at construction.
        this.m_objectID = 23;
    }



    public void MainTaskChangedValue(Int32 LineKey, bool isAdd, UInt64 Value)
    {

        long MainLineID = PropStatic.propCollection.mainLineData.MainLineID;


        // The indexer throws KeyNotFoundException if the current main-line ID has no row in
        // taskDic.
        var task = TableManager.MainTaskTable.taskDic[(int)MainLineID];

        if (task.TaskType == LineKey)
        {
            if (isAdd)
            {
                PropStatic.propCollection.mainLineData.Value += Value;
            }
            else
            {
                PropStatic.propCollection.mainLineData.Value = Value;
            }
            // For example, with Value2 = 10, a progress of 10 gives RedCount 1 and a progress of 9
            // gives 0.
            if (PropStatic.propCollection.mainLineData.Value >= (UInt64)task.Value2)
            {
                RedCount = 1;
            }
            else
            {
                RedCount = 0;
            }
            // This runs after the threshold check, so the red count uses the event value while the
            // stored progress ends up as the player level.
            if (LineKey == (int)TaskTypeEnum.Task_Type_2)
            {
                PropStatic.propCollection.mainLineData.Value = PropStatic.userInfo.Level;
            }
            this.NotifyChanged(LineKey, this.RedCount);
        }

    }

    public void TaskIdWithValue1(Int32 LineKey)
    {

        // Here LineKey is used as a task ID, not as a task type, and a missing ID throws
        // KeyNotFoundException.
        var task = TableManager.MainTaskTable.taskDic[LineKey];

        switch (task.TaskType)
        {
            case (int)TaskTypeEnum.Task_Type_22:
                break;
            case (int)TaskTypeEnum.Task_Type_23:
                break;
            case (int)TaskTypeEnum.Task_Type_24:
                break;
            case (int)TaskTypeEnum.Task_Type_35:
                break;
            case (int)TaskTypeEnum.Task_Type_36:
                break;
            default:
                break;
        }
    }
}
