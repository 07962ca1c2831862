//红颜遣散位置
public class ExiledGirlData
{
    public int ExileID;                 //位置ID
    /// <summary>
    /// 0 marks an empty slot.
    /// </summary>
    public int GirlID;                  //红颜ID
    public ulong ExileTime;             //遣散时间
}
