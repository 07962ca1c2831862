using UnityEngine;

/// <summary>
/// Keyed by ID in CabinetTable. Rows with a repeated ID after the first are dropped with an error
/// log.
/// </summary>
public class CabinetConfig
{
    //ID
    public int ID;
    public int CabinetLv;
    public int CabinetLvDes;
    public int Probability;
    //货架名称
    public int CabinetName;
    //货架描述
    public int CabinetDes;
    //货架类型
    public int CabinetType;
    //货架类型Des
    public int CabinetTypeDes;
    //场景图片
    public int CabinetMap;
    //称号奖励
    public int Title;
    //奖励配置
    public int RewardId;
}
