//门客爵位表
public class RankConfig
{
	public int ID;
	public int Rank;
	public int HeroMaxLv;
	public int QuaMaxLv;
	/// <summary>
	/// Three ItemId and Number column pairs, laid out as in MainTaskConfig.
	/// </summary>
	public int ItemId1;
	public int Number1;
	public int ItemId2;
	public int Number2;
	public int ItemId3;
	public int Number3;
}
