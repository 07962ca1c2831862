/// <summary>
/// ItemTable item types: bag items and formulas come before titles, then skins.
/// </summary>
public enum EnItemType
{
    Item = 1,
    Formula = 2,
    Title = 3,
    Skin = 4,
}
