//门客技能表
public class SkillConfig
{
	public int ID;
	public int Name;
	public int Lv;
	public int Value;
	/// <summary>
	/// Enumeration holds a UI_GetSkinAttrAlert.SkillType value, for example 1 for crit.
	/// </summary>
	public int Enumeration;
	public int NextId;
	public ulong Consume;
	public string Icon;
}
