/// <summary>
/// Daily task types, numbered as TaskChangeConfig (DailyVisit, DailyChild) and UI_TaskView's go buttons number them.
/// </summary>
public enum DailyTaskCond
{
    OneselfVisit = 16,
    TrainOwnSon = 26,
}
