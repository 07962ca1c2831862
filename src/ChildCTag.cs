/// <summary>
/// Modes of UI_ChildCNameAlert.RefreshAllianceUI (1 renames the guild, 2 the player).
/// </summary>
public enum ChildCTag
{
    tagNew_rename = 2,
}
