/// <summary>
/// Tutorial step types: the IsSame groups 1 to 14 of NewPlayerTable. MaxType is one past the last.
/// </summary>
public enum NewPlayerStepType
{
    MaxType = 15,
}
