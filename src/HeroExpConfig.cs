//门客等级经验表: ID is the hero level
public class HeroExpConfig
{
	public int ID;
	public ulong Exp;
}
