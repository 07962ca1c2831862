using UnityEngine;

//敌人配置
public class EnemyAndTextConfig
{
	//ID
	public int ID;
	//1-敌人  2-指引
	public int Type;
	//敌人姓名
	public int EnemyName;
	//敌人等级
	public int EnemyLv;
	//敌人头像
	public string EnemyIcon;
	//怪物模型的大头像
	public string EnemyBody;
	//敌人文本ID
	public int EnemyText;
	//敌人模型
	public string EnemyModel;
	//文本区域的类型 1-NPC  2-主角
	public int DesType1;
	//NPC头像
	public string NpcIcon1;
	//闲聊文本
	public int Dialogue1;
	//文本区域的类型 1-NPC  2-主角
	public int DesType2;
	//NPC头像
	public string NpcIcon2;
	//闲聊文本
	public int Dialogue2;
	//文本区域的类型 1-NPC  2-主角
	public int DesType3;
	//NPC头像
	public string NpcIcon3;
	//闲聊文本
	public int Dialogue3;
	//文本区域的类型 1-NPC  2-主角
	public int DesType4;
	//NPC头像
	public string NpcIcon4;
	//闲聊文本
	public int Dialogue4;
	//文本区域的类型 1-NPC  2-主角
	public int DesType5;
	//NPC头像
	public string NpcIcon5;
	//闲聊文本
	public int Dialogue5;
	//文本区域的类型 1-NPC  2-主角
	public int DesType6;
	//NPC头像
	public string NpcIcon6;
	//闲聊文本
	public int Dialogue6;
}
