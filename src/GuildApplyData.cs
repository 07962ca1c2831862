//联盟申请
public class GuildApplyData
{
    public uint PlayerID;               //玩家ID
    /// <summary>
    /// Nickname and Avatar stay null until assigned, so callers must handle null.
    /// </summary>
    public string Nickname;             //名字
    public string Avatar;               //头像
    public ushort Level;                //等级
    public ulong Force;                 //势力
}
