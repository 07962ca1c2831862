//内阁事件首辅
public class CabinetChairmanData
{
    /// <summary>
    /// 0 while the event has no chairman.
    /// </summary>
    public uint ServerID;               //服务器ID
    public string ServerName;           //服务器名字
    public string Nickname;             //名字
    public uint PlayerID;               //玩家ID
}
