/// <summary>
/// How an actor picks its attacks: EN_NONE when auto attack is off, ENAutomatic when the AI fires
/// the next ready skill by itself (ActorSkillControl.StartAutoAttack).
/// </summary>
public enum EnAutoAttackType
{
    EN_NONE = 0,
    ENAutomatic = 1,
}
