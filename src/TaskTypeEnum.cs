/// <summary>
/// Main task types (MainTaskTable TaskType); Task_Type_N is type N.
/// </summary>
public enum TaskTypeEnum
{
    Task_Type_2 = 2,
    Task_Type_22 = 22,
    Task_Type_23 = 23,
    Task_Type_24 = 24,
    Task_Type_35 = 35,
    Task_Type_36 = 36,
}
