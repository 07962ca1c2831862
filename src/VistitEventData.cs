//寻访事件
public class VistitEventData
{
    /// <summary>
    /// 0 means no event.
    /// </summary>
    public uint EventID;                //事件ID
    public uint GirlID;                 //红颜ID
    public uint Attract;                //魅力
    public uint Intimacy;               //亲密度
    public uint ItemID;                 //获得道具ID
    public ulong ItemAmount;            //获得道具数量
}
