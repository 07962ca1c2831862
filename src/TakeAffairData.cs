/*
 * Pairs an affair type and value with the server message types OperationColdingInfo and ItemInfo.
 */
using GameServer_Player_Messages;

//政务
public class TakeAffairData
{
    public ushort AffairType;                       //政务类型
    public ulong AffairValue;                       //政务数值
    public OperationColdingInfo OperationInfo;      //次数与恢复时间
    public ItemInfo Item;                           //恢复政务消耗的道具
}
