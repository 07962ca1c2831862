/// <summary>
/// Shop types as the server numbers them (GetShop / PurchaseItem ShopType): 1 the main shop
/// (weekly stock), 2 the feast (party) shop, 4 the alliance shop, 5 the dungeon score shop.
/// Several names stand for the same shop.
/// </summary>
public enum EnShopType
{
    Weekly = 1,
    YanHui = 2,
    Party = 2,
    GongHui = 4,
    Alliance = 4,
    FuBen = 5,
}
