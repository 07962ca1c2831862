//结义数据
public class RelationData
{
    public uint PlayerID;                       //与谁结义
    public string Nickname;                     //玩家昵称
    public ushort WeddedTime;                   //结义时间
    public uint RelationValue;                  //亲密度
    public ulong VisitChildID;                  //谁来子嗣
    public ushort VisitStatus;                  //访问状态
    public ulong ValidTime;                     //结义的开始时间
    public uint Attack;                         //攻
    public uint Intelligence;                   //智力
    public uint Policy;                         //政治
    public uint Charm;                          //魅力
    public int DeleteTag;               //是否删除标记
    /// <summary>
    /// Leaves all fields at their defaults: numbers zero and Nickname null until assigned.
    /// </summary>
    public RelationData()
    {

    }

    public string GetShiLi()
    {
        // The four uint stats are added as uint before conversion, so e.g. 10, 20, 30 and 40 give
        // "100"; a sum above uint's maximum wraps around in the default unchecked context.
        return (Attack + Intelligence + Policy + Charm).ToString();
    }
}
//子嗣访问数据
public class ChildVisitData
{
    public uint PlayerID;                       //来访玩家ID
    public string Nickname;                     //玩家昵称
    public ulong ChildID;                       //子嗣ID
    public string ChildName;                    //子嗣名字
    public ulong Attrib;                        //属性
    public ulong VaildTime;                     //剩余时间
    public ushort LevelLimit;                   //等级限制
    public ushort Level;                        //等级
    public ushort Sex;                          //性别
    /// <summary>
    /// Leaves all fields at their defaults, with Nickname and ChildName null until assigned.
    /// </summary>
    public ChildVisitData()
    {

    }
}
//信件数据
public class RelationMailData
{
    public ulong RelationMailID;                //结义信件ID
    public uint PlayerID;                       //玩家ID
    public string Content;                      //信件内容
    public ulong MailTime;                      //时间
    public ushort Processed;                    //是否已处理
    /// <summary>
    /// Leaves Content null and every numeric field zero until assigned.
    /// </summary>
    public RelationMailData()
    {

    }
}
