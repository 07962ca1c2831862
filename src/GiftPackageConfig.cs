using UnityEngine;

/// <summary>
/// Rows are held in a plain list in GiftPackageTable. A repeated ID is kept as a separate package.
/// </summary>
public class GiftPackageConfig
{
    //ID
    public int ID;
    //礼品类型
    public int Grade;
    //列表图片
    public int Packageicon;
    //充值档次大图
    public int Packageicon2;
    //icon
    public int GiftIcon;
    //大礼包名字
    public int Name;
    //文本描述
    public int Description;
    //资金
    public int Cost;
    //钻石数量
    public int Diamond;
    //商品概率
    public int CommodityPro;
    //首冲概率
    public int Firstrechargepro;
    //背景图
    public int BgIcon;
    //首冲档次
    public int Gears;
    //功能角标
    public int FunctionId;
    //活动编号
    public int ActTabID;
}
