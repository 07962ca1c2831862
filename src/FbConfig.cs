using UnityEngine;

//副本配置
public class FbConfig
{
	//ID
	public int ID;
	//副本类型
	public int Type;
	//下一步指引id
	public int NextId;
	//名字
	public int Name;
	//背景图
	public string Background;
	// 场景显示图(半身/全身)
	public string Icon;
	//对白
	public int Talk;
	//体力消耗
	public int Power;
	//场景id
	public int Fraction;
	//每次对战获得的积分
	public int Score;
	//对应掉落库
	public int DropId;
	//数量1
	public int ValueMin;
	//数量2
	public int ValueMax;
}
