/// <summary>
/// Item ids that stand for hero training resources: Ability is book (quality) exp, Aspiration is
/// skill exp; as rewards they go onto a hero, not into the bag.
/// </summary>
public enum ItemsKey
{
    Ability = 132,
    Aspiration = 133,
}
