//充值表
public class PayConfig
{
	/// <summary>
	/// Every column is an int except GoodCode, which is text.
	/// </summary>
	public int ID;
	public int Rmb;
	public int ChannelID;
	public int BaseDiamond;
	public string GoodCode;
}
