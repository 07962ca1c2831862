//系统邮件附件
public class SysMailAttachData
{
    public ushort Type;                 //附件类型
    public uint id;                     //道具ID
    public ulong amount;                //数量
}
