//联盟副本boss表
public class GuildBossConfig
{
	public int ID;
	public int GuildBossName;
	public int NeedMoney;
	public int NeedWealth;
	public int OpenLv;
	public int Contribution;
	public int GuildExp;
	/// <summary>
	/// Hp is the only 64-bit field; the other numeric columns are int.
	/// </summary>
	public long Hp;
	public string Icon;
}
