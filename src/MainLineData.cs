using System;

/// <summary>
/// The player's current main task (PropCollection.mainLineData) and the progress counted on it.
/// </summary>
public class MainLineData
{
    public long MainLineID;
    public UInt64 Value;
}
