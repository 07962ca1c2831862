/*
 * Cabinet state: a status, the events, an available time and the heroes that can be sent.
 */
using System.Collections.Generic;

//内阁信息
public class CabinetInfoData
{
    public ushort Status;                                                                       //状态
    public List<CabinetEventData> CabinetEvents = new List<CabinetEventData>();                 //事件
    /// <summary>
    /// This collection is separate from CabinetEvents and is indexed by EventID, so adding to one
    /// does not add to the other.
    /// </summary>
    public Dictionary<ushort, CabinetEventData> CabinetEventDic = new Dictionary<ushort, CabinetEventData>();  //事件ID索引
    public ulong AvailableTime;                                                                 //时间
    public List<uint> AvailableHeros = new List<uint>();                                        //可派遣伙伴
}
