//联盟数据
public class GuildData
{
    public uint GuildID;                //联盟ID
    public string GuildName;            //联盟名字
    public uint PresidentID;            //盟主ID
    public string PresidentNickname;    //盟主名字
    public string Notice;               //公告
    public string Slogan;               //宣言
    public ushort Level;                //等级
    public ulong Exp;                   //经验
    public ulong Wealth;                //财富
    public ulong Force;                 //势力
    public ushort Members;              //成员数量
    public ushort AllowFreeJoin;        //允许自由加入
    /// <summary>
    /// cfg has no initializer, so it stays null until set; check it before use.
    /// </summary>
    public GuildExpConfig cfg;          //等级表配置
}
