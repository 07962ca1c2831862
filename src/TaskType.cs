/// <summary>
/// Task condition types (main task, daily task and achievement types share one numbering).
/// </summary>
public enum TaskType
{
    FightAchieve = 3,
    WeekCard = 30,
    AllianceExchange = 31,
}
