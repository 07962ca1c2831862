using UnityEngine;

//女友技能表
public class GirlSkillConfig
{
	
	//Id
	public int ID;
	//技能名称
	public int SkillName;
	//技能编号
	public int SkillType;
	//技能描述
	public int SkillDes;
	//技能最大等级
	public int LvMax;
	//增加属性/减少属性
	public int ValueType;
	//属性1
	public int AttrType1;
	//属性2
	public int AttrType2;
	//属性3
	public int AttrType3;
    //属性4
    public int AttrType4;
	//成长曲线
	public int Growup;
	
}
