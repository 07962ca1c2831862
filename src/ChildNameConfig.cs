using UnityEngine;

/// <summary>
/// Stored only in ChildNameTable.nameList, so ID is never used as a key.
/// </summary>
public class ChildNameConfig
{
	//ID
	public int ID;
	//宝宝名字中文
	public string ChildChinese;
	//宝宝名字英文
	public string ChildEnglish;
	//宝宝名字中文2
	public string ChildChinese2;
	//宝宝名字英文2
	public string ChildEnglish2;
	//玩家名字->m或者w+角色id
	public string PlayerChinese;
	//玩家名字->m或者w+角色id
	public string PlayerEnglish;
}
