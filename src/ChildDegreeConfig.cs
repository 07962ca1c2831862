using UnityEngine;

/// <summary>
/// Ranges should not overlap. ChildAttributesWithDegree keeps the last match it enumerates.
/// </summary>
public class ChildDegreeConfig
{
	//ID
	public int ID;
	//档次
	public int DegreeType;
	//属性区间
	public ulong AttrMin;
	/// <summary>
	/// This is an inclusive upper bound: the match is AttrMin &lt;= value &lt;= AttrMax.
	/// </summary>
	public ulong AttrMax;
	//档次节点
	public string DegreePic;
	//钻石开启造型
	public int DiamondsCost;
	//消耗物品ID
	public int ItemId;
	//消耗物品数量
	public int Number;
	//档次奖励物品1
	public int RewardItemId1;
	//物品数量
	public int Num1;
	//档次奖励物品2
	public int RewardItemId2;
	//物品数量
	public int Num2;
	//宝宝节点奖励换装1
	public string Clothes1;
	//宝宝节点奖励换装2
	public string Clothes2;
	//宝宝档次说明
	public int DegreeDes;
}
