using UnityEngine;

//女友属性加成
public class GirlConferringConfig
{
	
	//Id
	public int ID;
	//等级名称
	public int Title;
	//亲密度条件
	public int IntimacyCondition;
	//魅力值条件
	public int CharmCondition;
	//属性加成/技能升级
	public int AttUp;
	//升级数量
	public int Num;
	//升级特效
	public string UpGrade;
	//降级特效
	public string DownGrade;
	
}
