//红颜技能
public class GirlSkillData
{
    /// <summary>
    /// Element type of GirlData.skills. All fields start at zero.
    /// </summary>
    public uint SkillID;                //技能ID
    public ushort SkillLevel;           //技能等级
    public uint SkillValue;             //技能值
}
