using UnityEngine;

/// <summary>
/// Keyed by ID in DailyTaskTable. TaskType is not grouped the way ActivityTaskTable groups it.
/// </summary>
public class DailyTaskConfig
{
    //ID
    public int ID;
    //奖励说明
    public int Explain;
    //任务类型
    public int TaskType;
    //icon
    public int Icon;
    //需求数量
    public int NeedNum;
    //奖励类型
    public int RewardType;
    //奖励数量
    public int Number;
    //功能经验
    public int PlayerExp;
    //跳转功能id
    public int FunctionId;
}
