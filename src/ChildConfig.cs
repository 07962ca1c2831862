using UnityEngine;

/// <summary>
/// Keyed by ID in ChildTable. Only the first row per ID is kept.
/// </summary>
public class ChildConfig
{
	//ID
	public int ID;
	//宝宝等级
	public int Lv;
    //性别1位男，2为女
    public int Sex;
	//宝宝img---婴儿
	public string BabyBust;
	//宝宝img---孩子
	public string ChildBust;
	//宝宝img---成人
	public string AdultBust;
	//婴儿--动作1
	public object Music1;
	//孩子--动作2
	public object Music2;
	//成人--动作3
	public object Music3;
}
