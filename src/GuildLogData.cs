//联盟日志
public class GuildLogData
{
    /// <summary>
    /// All fields start at zero or null until filled from a log entry.
    /// </summary>
    public ulong Time;                  //时间
    public uint PlayerID;               //玩家ID
    public string Nickname;             //名字
    public ushort Operation;            //操作
    public uint OperationValue1;        //操作值1
    public uint OperationValue2;        //操作值2
}
