/// <summary>
/// Skill config id and level, kept in ActorSkillControl's union skill list.
/// </summary>
public class UnionSkillData
{
    public int m_skillCfgId;
    public int m_skillLevel;
}
