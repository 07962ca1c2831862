/*
 * Plain holder of daily task state: activity points, reward claim flags, and the task list
 * alongside a dictionary keyed by task ID.
 */
using System.Collections.Generic;

//每日任务
public class GetDailyTaskData
{
    public ushort Point;                                                            //活跃度
    public List<ushort> Bonus = new List<ushort>();                                 //活跃度奖励, 0 未领
    public List<AwardInfoData> Task = new List<AwardInfoData>();                    //任务
    public Dictionary<int, AwardInfoData> taskDic = new Dictionary<int, AwardInfoData>();   //任务ID索引
}
