/// <summary>
/// Skin attribute alert: holds the kinds of hero skill (SkillConfig.Enumeration).
/// </summary>
public class UI_GetSkinAttrAlert
{
    public enum SkillType
    {
        Crit = 1,    // 暴击率
        Hurt = 2,    // 暴击伤害
    }
}
