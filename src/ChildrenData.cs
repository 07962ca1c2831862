//未成年子嗣数据
public class ChildrenData
{
    public ulong ChildID;               //子嗣ID
    public uint GirlID;                 //母亲红颜ID
    /// <summary>
    /// Null or empty until the child is named.
    /// </summary>
    public string Name;                 //名字
    public ushort Sex;                  //性别 0 男
    public uint Attack;                 //攻
    public uint Intelligence;           //智力
    public uint Policy;                 //政治
    public uint Charm;                  //魅力
    public uint attributes;             //四项属性之和
    public ushort Level;                //等级
    public ushort LevelLimit;           //等级上限
    public ulong Exp;                   //经验
    public ushort TimesLimited;         //培训次数上限
    public ushort TimesAvailable;       //剩余培训次数
    public ulong AvailableTime;         //次数恢复时间
    public ushort Visit;                //1 拜访中
    public ulong LastVisit;             //上次拜访时间

    /// <summary>
    /// True when LastVisit falls on the server's today (local calendar day).
    /// </summary>
    public bool TodayReceive()
    {
        return PropStatic.GetTimeDayStr(LastVisit) == PropStatic.GetTimeDayStr(PropStatic.serverTime);
    }
}
