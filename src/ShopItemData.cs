//商店商品
public class ShopItemData
{
    public int ShopID;                  //商店表ID
    public int ItemID;                  //道具ID
    /// <summary>
    /// -1 is unlimited.
    /// </summary>
    public int ItemAmount;              //剩余数量
    public int Price;                   //价格
    public short Currency;              //货币类型
}
