//可提亲的子嗣
public class ChildPropsalData
{
    public ulong ChildId;                           //子嗣ID
    /// <summary>
    /// Child is created with the object, so it is not null until replaced, and its fields keep
    /// their defaults until filled.
    /// </summary>
    public ChildData Child = new ChildData();       //子嗣
    public uint FatherID;                           //对方玩家ID
    public string FatherName;                       //对方玩家名字
    public ulong ValidTime;                         //有效时间
}
