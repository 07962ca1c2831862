//联盟贡献积分
public class GuildScoreData
{
    public uint ScoreID;                //积分ID
    /// <summary>
    /// Score and HisScore are kept as separate totals for the same ScoreID.
    /// </summary>
    public ulong Score;                 //当前贡献
    public ulong HisScore;              //历史贡献
}
