//关卡表
public class StageConfig
{
	public int ID;
	/// <summary>
	/// Name, Desc and Text are ints, so they hold ids rather than the text itself.
	/// </summary>
	public int Name;
	public int Desc;
	public int Text;
	public int Power;
	/// <summary>
	/// There are eight enemy text id columns, numbered 1 to 8.
	/// </summary>
	public int EnemyAtextId1;
	public int EnemyAtextId2;
	public int EnemyAtextId3;
	public int EnemyAtextId4;
	public int EnemyAtextId5;
	public int EnemyAtextId6;
	public int EnemyAtextId7;
	public int EnemyAtextId8;
	public double BossHp;
	public string Background;
	public string FightMap;
	public string BossIcon;
}
