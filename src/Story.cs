/// <summary>
/// Task events StateGame waits for on entering the game. Each value is the reply code of a
/// request PropStatic.InitGameMessage sends.
/// </summary>
public static class Story
{
    public enum Event
    {
        eventUnitQuestFinish = NetworkConfig.GetMainLineReply,
        eventTaskFinished = NetworkConfig.GetAchievementReply,
        eventTaskStarted = NetworkConfig.GetDailyTaskReply,
    }
}
