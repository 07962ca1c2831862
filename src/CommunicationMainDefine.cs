/// <summary>
/// Enums numbered upward from zero by default, plus one no-argument delegate.
/// </summary>
public enum AnimatorAddPrefabType
{
    enAllType = 0,
    enBaseType,
    enHitType,
}

public delegate void ClickMarriageBtnDelegate();

public enum ArrestEnum
{
    ArrestEnumPlay = 0,
    ArrestEnumWin,
    ArrestEnumLose0,
    ArrestEnumLose1,
}
