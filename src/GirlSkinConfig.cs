using UnityEngine;

//女友造型
public class GirlSkinConfig
{
	
	//Id
	public int ID;
	//名称
	public int SkinName;
	//角色id
	public int HeroId;
	//造型小图icon
	public object Icon;
	//不同造型对应魅力
	public int Charm;
	//需要钻石
	public int Diamonds;
	
}
