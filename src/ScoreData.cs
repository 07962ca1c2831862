//积分
public class ScoreData
{
    public int ScoreID;                 //积分ID
    public ulong Score;                 //当前积分
    public ulong HisScore;              //历史积分
}
