using System.Collections.Generic;

//联盟副本
public class GuildBossData
{
    public uint BossID;                                 //BossID
    public ulong HP;                                    //血量
    public ulong HPLeft;                                //剩余血量
    /// <summary>
    /// 1 once opened.
    /// </summary>
    public ushort Status;                               //状态
    public ulong AvailableTime;                         //结束时间
    /// <summary>
    /// Both lists start empty rather than null.
    /// </summary>
    public List<uint> AvailableHeros = new List<uint>(); //可出战伙伴
    public List<uint> UnAvableHeros = new List<uint>();  //不可恢复的伙伴
}
