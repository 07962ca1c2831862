/// <summary>
/// What using an item did (ItemUseReply OtherGot Type).
/// </summary>
public enum ItemUseResultType
{
    HeroAwakening = 1,
    HeroAdvance = 2,
    HeroActive = 3,
    GirlAddMastery = 4,
    GirlAddLevel = 5,
    GirlActive = 6,
    AddHeroMastery = 7,
    AddHeroLevel = 8,
    ActivateHeroSkill = 9,
}
