/// <summary>
/// What an ActorAICmd asks its actor to do. enIdle is 0, so a default command is idle.
/// </summary>
public enum EnAICmd
{
    enIdle = 0,
    enMove,
    enSkill,
    enSyncMoveByVelo,
    enServerCallDead,
}
