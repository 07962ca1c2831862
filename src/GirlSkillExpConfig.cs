using UnityEngine;

//技能经验表
public class GirlSkillExpConfig
{
	
	//Id
	public int ID;
	//技能编号
	public int SkillType;
	//技能等级
	public int SkillLv;
	//消耗经验
	public int Consume;
	
}
