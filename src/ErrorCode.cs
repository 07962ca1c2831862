/// <summary>
/// RetCode values of the game server's replies.
/// </summary>
public enum ErrorCode
{
    Success = 0,
    ShopSoldOut = 801,
    ServerEvent_HaveTimer = 802,
    VipPurchaseLimit = 803,
    NotEnouthGold = 804,
    ItemNotEnough = 805,
}
