/// <summary>
/// Daily task types (the shared task condition numbering).
/// </summary>
public enum DailyTaskCond
{
    OneselfVisit = 10,
    TrainOwnSon = 16,
}
