/// <summary>
/// Item ids given to UIMessage.ShowTwo for message boxes that show no item (0 = plain text).
/// </summary>
public static class UIMessageType
{
    public const int AddSeatType = 0;
}
