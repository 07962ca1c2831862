using UnityEngine;

/// <summary>
/// Keyed by ID in BuildingVisitTable. Several rows may share one BuildingID and stay separate.
/// </summary>
public class BuildingVisitConfig
{
	//ID
	public int ID;
	//建筑id
	public int BuildingID;
	//1为帅哥，2为女友
	public int NpcType;
	//id
	public int NpcId;
	//NPC名字
	public int NpcName;
	//NPC称号
	public int NpcTitle;
	//图标
	public string NpcIcon;
	//人物描述
	public int NpcDes;
    //出现的映射值
    public int AttractUP;
    //环境描述1
    public int NpcText1;
    //环境描述2
    public int NpcText2;
    //环境描述3
    public int NpcText3;
    //环境描述4
    public int NpcText4;
    //环境描述5
    public int NpcText5;
    //物品配置---对白,奖池
    public int Channel;
    //结婚的对话,订婚
    public int MarryText;
    //掉落物品id 掉落库
    public int DropItemId;
    //物品数量
    public int Number;
    //随机最大值
    public float RandomMax;
    //随机最小值
    public float RandomMin;
    //每次亲密度
    public int Intimacy;
}
