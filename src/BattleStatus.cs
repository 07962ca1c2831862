/// <summary>A hero's state in a boss hero picker (HeroData.BattleStatus): may fight, may be revived with an item, or neither.</summary>
public enum BattleStatus
{
    fight = 1,
    freshen = 2,
    unFresh = 3,
}
