/// <summary>
/// Skill entry whose CDTime is an absolute end time in real milliseconds, checked by IsInCD.
/// </summary>
public class SkillObj
{
    public int m_skillCfgId;
    public int m_skillLevel;
    public int CDTime;

    public bool IsInCD()
    {
        return CDTime > TimeWrap.realMilliSecondtimeSinceStartup;
    }

    public bool CanDoSkill()
    {
        return true;
    }
}
