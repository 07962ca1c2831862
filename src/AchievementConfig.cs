//成就表
public class AchievementConfig
{
	/// <summary>
	/// AchievementData.Finished holds this ID for the last achievement taken.
	/// </summary>
	public int ID;
	public int Type;
	public int IsStart;
	public int NextId;
	public int Number;
}
