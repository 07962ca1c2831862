//成年子嗣数据
public class ChildAdultData
{
    public ulong ChildId;                           //子嗣ID
    /// <summary>
    /// Allocated up front like Spouse, so neither is null on a fresh instance.
    /// </summary>
    public ChildData Child = new ChildData();       //子嗣
    /// <summary>
    /// Keeps default values while unmarried.
    /// </summary>
    public ChildData Spouse = new ChildData();      //配偶
    public ushort Status;                           //婚姻状态
    public uint FatherInLawID;                      //亲家ID
    public string FatherInLawName;                  //亲家名字
    public ulong ProposalTime;                      //提亲时间
    public ulong WeddedTime;                        //成婚时间
}
