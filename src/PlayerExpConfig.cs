//玩家等级经验表: ID is the player level
public class PlayerExpConfig
{
	public int ID;
	public int Lv;
	public int PlayerLvDes;
	public int Diamonds;
	public int Management;
	public int Political;
	public int PoliticalExp;
	public int StudyExp;
	public int GetHeroId;
	public ulong Exp;
	public string Cloth;
}
