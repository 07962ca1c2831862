//每日任务进度
public class AwardInfoData
{
    public ushort ID;                   //任务ID
    public uint Value;                  //进度
    /// <summary>
    /// 0 in progress, 2 done and not taken, 1 taken.
    /// </summary>
    public ushort Status;               //状态
}
