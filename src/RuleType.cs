/// <summary>
/// Help texts opened through UI_Rule.LoadSelf; each value is a HelpTable id.
/// </summary>
public enum RuleType
{
    TaBanMarriageRule = 8,
}
