/// <summary>
/// Resources are items with these low ids; PropItem keeps the ones up to VipExp in userInfo.
/// </summary>
public enum EnResourceType
{
    Money = 1,
    Food = 2,
    Soldier = 3,
    Diamond = 4,
    Honor = 5,
    Exp = 6,
    VipExp = 7,
    Equipstone = 8,
    WarHorn = 9,
    SATE = 10,
    ArenaMoney = 11,
    Vit = 12,
}
