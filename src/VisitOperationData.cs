/*
 * Gathers a player's visit state in one object: luck, visit uses with their recovery time, and
 * what raising luck costs in each currency.
 */
using GameServer_Player_Messages;

//寻访数据
public class VisitOperationData
{
    public ushort Luck;                             //运势
    public OperationColdingInfo OperationInfo;      //寻访次数与恢复时间
    public ulong UpSilver;                          //银两提升运势花费
    public ulong UpFood;                            //粮草提升运势花费
    public ulong UpDiamond;                         //元宝提升运势花费
}
