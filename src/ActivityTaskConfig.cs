using UnityEngine;

/// <summary>
/// TaskType is the grouping key in ActivityTaskTable, and Note is what GetTaskNameID returns.
/// </summary>
public class ActivityTaskConfig
{
	//ID
	public int ID;
	//任务说明
	public int Explain;
	//任务类型
	public int TaskType;
	//任务需求数量
	public int NeedNum;
	//奖励类型
	public int RewardType;
	//奖励数量
	public int Number;
	//玩家经验
	public int PlayerExp;
	//任务名称文本
	public int Note;
}
