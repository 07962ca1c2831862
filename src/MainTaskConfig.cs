//主线任务表
public class MainTaskConfig
{
	public int ID;
	public int TaskName;
	public int TaskDes;
	public int TaskType;
	public int Value1;
	public int Value2;
	/// <summary>
	/// ItemId1 to ItemId3 each sit beside the NumberN of the same index.
	/// </summary>
	public int ItemId1;
	public int Number1;
	public int ItemId2;
	public int Number2;
	public int ItemId3;
	public int Number3;
}
