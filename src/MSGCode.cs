/// <summary>Reply RetCode values.</summary>
public enum MSGCode
{
    SUCCESS = 0,
}
