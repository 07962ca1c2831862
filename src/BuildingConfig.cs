using UnityEngine;

/// <summary>
/// Keyed by ID in BuildingTable. BuildingID is a separate field and is not indexed.
/// </summary>
public class BuildingConfig
{
	//ID
	public int ID;
	//建筑id
	public int BuildingID;
	//建筑名字
	public int BuildingName;
	//建筑icon初始
	public object BuildIcon;
	//建筑名字icon初始
	public object BuildNameIcon;
	//建筑背景图
	public string BackIcon;
	//未解锁描述
	public int MissDes;
	//是否随机出现 --型 参数2000功能id
	public int IsRandom;
	public int BuildingPro;
	
}
