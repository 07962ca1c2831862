//衙门出战伙伴状态
public class ArenaHeroStatusData
{
    /// <summary>
    /// HP and HPLeft are kept apart; all four values are 0 until set.
    /// </summary>
    public ulong HP;                    //血量
    public ulong HPLeft;                //剩余血量
    public ushort AttackAddtion;        //攻击加成
    public ushort SkillAddtion;         //技能加成
}
