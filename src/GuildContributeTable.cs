/*
 * Defines a guild contribution row of integer fields, and a table that holds such rows in a list
 * and an ID map.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildContributeConfig
{


	/// <summary>
	/// ID is the intended key for dic; the other fields start at zero through new int().
	/// </summary>
	public int ID;
	//名称
	public int ContributeName = new int();
	//获得帮贡
	public int GuildExp = new int();
	//扣除资金
	public int Asset = new int();
	//扣除贡献，金币
	public int Contribution = new int();
	//扣除钻石
	public int Diamonds = new int();
	//物品ID
	public int ItemId = new int();
	//物品数量
	public int ItemNum = new int();

}
public class GuildContributeTable {

	public List<GuildContributeConfig> upList = new List<GuildContributeConfig>();
	public Dictionary<int, GuildContributeConfig> dic = new Dictionary<int, GuildContributeConfig>();

	public GuildContributeTable() { }

	/// <summary>
	/// Leaves both collections untouched, so dic is not built from upList here.
	/// </summary>
	public void RefreshData()
	{
	}


}
