using UnityEngine;

//女友表
public class GirlConfig
{
	//Id
	public int ID;
	//角色id
	public int HeroId;
	//角色名称
	public int Name;
    //交友职业
    public int BuildId;
    //性格
    public int Character;
    //独白-进入页面显示
    public int Monologue;
    //简介-查看女友得到的描述
    public int Brief;
	//兴趣
	public int Study;
	//默认皮肤
	public string DefaultSkin;
	//默认角色
	public string DefaultRoleSkin;
	//角色描述
	public int DressDes;
    //魅力值
    public int Charm;
    //从属好感度
    public int BelongLoveAtt;
    //技能灯加成随机数区间上限
    public int SkillLightedUpperlimit;
}
