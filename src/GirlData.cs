using System.Collections.Generic;

//红颜数据
public class GirlData
{
    public uint GirlID;                                             //红颜ID
    public ulong SkillExp;                                          //技能经验
    public ulong LastReceive;                                       //上次领取时间
    public List<GirlSkillData> skills = new List<GirlSkillData>();  //技能
    public ulong Exiled;                                            //遣散时间, 0 未遣散
    public ushort Title;                                            //称号
    public uint Intimacy;                                           //亲密度
    public uint Charm;                                              //魅力值
    public ushort Children;                                         //子女数量
    public int SkinID;                                              //当前皮肤ID
    /// <summary>
    /// SkinList holds uint IDs while SkinID is int, so comparing them needs a cast.
    /// </summary>
    public List<uint> SkinList = new List<uint>();                  //拥有的皮肤

    /// <summary>
    /// True when LastReceive falls on the server's today (local calendar day).
    /// </summary>
    public bool TodayReceive()
    {
        // Compares formatted day strings, so two times a few seconds apart across midnight count
        // as different days.
        return PropStatic.GetTimeDayStr(LastReceive) == PropStatic.GetTimeDayStr(PropStatic.serverTime);
    }
}
