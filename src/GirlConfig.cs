/*
 * One row of girlfriend data with no logic of its own; GirlTable keys these rows by ID.
 */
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
	//初始魅力/亲密
	public int CharmBase;
	/// <summary>
	/// Starting intimacy, paired with CharmBase above.
	/// </summary>
	public int IntimacyBase;
	//描述
	public int Des1;
	public int Des2;
	public int Talk1;
	//技能及其开启条件
	public int Skill1;
	/// <summary>
	/// Open1 holds the unlock condition for Skill1; each later SkillN and OpenN pair follows the
	/// same pattern.
	/// </summary>
	public int Open1;
	public int Skill2;
	public int Open2;
	public int Skill3;
	public int Open3;
	public int Skill4;
	public int Open4;
	public int Skill5;
	public int Open5;
	public int Skill6;
	public int Open6;
	//道具格显示
	public string Icon1;
	public int ItemSize1;
	public int ItemSize2;
	/// <summary>
	/// ItemX and ItemY are floats for the item slot display.
	/// </summary>
	public float ItemX;
	public float ItemY;
	//立绘spine
	public string WifeSpine1;
	public string WifeSpine2;
	/// <summary>
	/// Offset and scale for WifeSpine1; the wife2 fields below serve WifeSpine2.
	/// </summary>
	public float wife1OffsetX;
	public float wife1OffsetY;
	public float wife1Scale;
	public float wife2OffsetX;
	public float wife2OffsetY;
	public float wife2Scale;
	public string Music1;
}
