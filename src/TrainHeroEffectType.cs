/// <summary>
/// Kinds of TitleConfig.Effect that change hero training; Nature raises the attributes a hero
/// gains from study.
/// </summary>
public enum TrainHeroEffectType
{
    Nature = 1,
}
