//称号
public class TitleItemData
{
    public uint ItemID;                 //称号道具ID
    public uint Amount;                 //数量
    public ushort Actived;              //是否激活
    public ulong ValidTime;             //有效时间
    public ItemConfig cfg;              //道具表配置
}
