//商城表
public class ShopConfig
{
	/// <summary>
	/// Every column is an int; ItemID holds an item's id.
	/// </summary>
	public int ID;
	public int ItemID;
	public int Bundle;
	public int Vip;
}
