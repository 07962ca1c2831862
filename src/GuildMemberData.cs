//联盟成员
public class GuildMemberData
{
    public uint PlayerID;                                   //玩家ID
    public string Nickname;                                 //名字
    public string Avatar;                                   //头像
    /// <summary>
    /// 1 president, 2 vice president, 3 elite, 4 member.
    /// </summary>
    public ushort Title;                                    //职位
    public ushort Level;                                    //等级
    public ulong Force;                                     //势力
    public GuildScoreData scoreData = new GuildScoreData(); //贡献
    public ulong LastLogin;                                 //上次登录时间
    public ulong LastBuild;                                 //上次建设时间

    /// <summary>
    /// How long ago the member last logged in.
    /// </summary>
    public string LastLoginStr()
    {
        return PropStatic.GetTiemDay(LastLogin);
    }
}
