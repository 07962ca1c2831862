//道具表
public class ItemConfig
{
	public int ID;
	/// <summary>
	/// Name holds an int, not text; Icon at the end is the only string.
	/// </summary>
	public int Name;
	public int Type;
	public int Quality;
	public int IsUse;
	public int Explain1;
	public int Explain2;
	public int FormulaId;
	public int ClassValue1;
	public int Number;
	public string Icon;
}
