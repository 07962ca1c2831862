using System;

/// <summary>
/// The player's progress in one achievement chain (PropCollection.AchievementDic, keyed by
/// Type): Finished is the id of the last achievement taken, Value the progress counted.
/// </summary>
public class AchievementData
{
    public ushort Type;
    public ushort Finished;
    public UInt64 Value;
}
