/*
 * Describes one activity task row with fifteen reward ID and amount slots, and turns those slots
 * into a list on demand. The first call to GetRewardList builds one Task_Reward per slot, in slot
 * order, and caches them in the list field. Later calls return that same list instance, so any
 * change a caller makes to it is seen by every later caller. Slots are copied as they are,
 * including ones whose ID or amount is 0, because nothing is filtered here.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityTaskConfig
{
    public int ID;
    public int Note;
    public int TaskTypeName;
    public int TaskType;
    public double TaskValue1;
    public int TaskValue2;
    public int TaskReward1ID;
    public int TaskReward1Num;
    public int TaskReward2ID;
    public int TaskReward2Num;
    public int TaskReward3ID;
    public int TaskReward3Num;
    public int TaskReward4ID;
    public int TaskReward4Num;
    public int TaskReward5ID;
    public int TaskReward5Num;
    public int TaskReward6ID;
    public int TaskReward6Num;
    public int TaskReward7ID;
    public int TaskReward7Num;
    public int TaskReward8ID;
    public int TaskReward8Num;
    public int TaskReward9ID;
    public int TaskReward9Num;
    public int TaskReward10ID;
    public int TaskReward10Num;
    public int TaskReward11ID;
    public int TaskReward11Num;
    public int TaskReward12ID;
    public int TaskReward12Num;
    public int TaskReward13ID;
    public int TaskReward13Num;
    public int TaskReward14ID;
    public int TaskReward14Num;
    public int TaskReward15ID;
    public int TaskReward15Num;
    /// <summary>
    /// Cache for GetRewardList; empty until that method first fills it.
    /// </summary>
    public List<Task_Reward> list = new List<Task_Reward>();

    public ActivityTaskConfig()
    { }

    public List<Task_Reward> GetRewardList()
    {

        // A non-empty list is returned unchanged, whatever put its entries there, so the fifteen
        // slots are read only once.
        if (list.Count > 0)
        {
            return list;
        }

        Task_Reward r1 = new Task_Reward(TaskReward1ID, TaskReward1Num);
        list.Add(r1);
        Task_Reward r2 = new Task_Reward(TaskReward2ID, TaskReward2Num);
        list.Add(r2);
        Task_Reward r3 = new Task_Reward(TaskReward3ID, TaskReward3Num);
        list.Add(r3);
        Task_Reward r4 = new Task_Reward(TaskReward4ID, TaskReward4Num);
        list.Add(r4);
        Task_Reward r5 = new Task_Reward(TaskReward5ID, TaskReward5Num);
        list.Add(r5);
        Task_Reward r6 = new Task_Reward(TaskReward6ID, TaskReward6Num);
        list.Add(r6);
        Task_Reward r7 = new Task_Reward(TaskReward7ID, TaskReward7Num);
        list.Add(r7);
        Task_Reward r8 = new Task_Reward(TaskReward8ID, TaskReward8Num);
        list.Add(r8);
        Task_Reward r9 = new Task_Reward(TaskReward9ID, TaskReward9Num);
        list.Add(r9);
        Task_Reward r10 = new Task_Reward(TaskReward10ID, TaskReward10Num);
        list.Add(r10);
        Task_Reward r11 = new Task_Reward(TaskReward11ID, TaskReward11Num);
        list.Add(r11);
        Task_Reward r12 = new Task_Reward(TaskReward12ID, TaskReward12Num);
        list.Add(r12);
        Task_Reward r13 = new Task_Reward(TaskReward13ID, TaskReward13Num);
        list.Add(r13);
        Task_Reward r14 = new Task_Reward(TaskReward14ID, TaskReward14Num);
        list.Add(r14);
        Task_Reward r15 = new Task_Reward(TaskReward15ID, TaskReward15Num);
        list.Add(r15);

        // When the list started empty, the result has exactly fifteen entries.
        return list;
    }
}

/// <summary>
/// Plain pair of reward ID and amount, built from one slot of ActivityTaskConfig.
/// </summary>
public class Task_Reward
{
    public int TaskRewardID;
    public int TaskRewardNum;

    public Task_Reward(int id, int num)
    {
        TaskRewardID = id;
        TaskRewardNum = num;
    }
}
#endregion
