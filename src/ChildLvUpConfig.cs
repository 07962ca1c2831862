using UnityEngine;

/// <summary>
/// LvMin and LvMax are both inclusive. With overlapping ranges, ExpMaxOnLv keeps the last match.
/// </summary>
public class ChildLvUpConfig
{
	//ID
	public int ID;
	//等级区间最小
	public int LvMin;
	//等级区间最大
	public int LvMax;
	//当前等级最大经验
	public int Exp;
}
