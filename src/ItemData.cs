//背包道具
public class ItemData
{
    public int ItemID;                  //道具ID
    public int ItemAmount;              //数量
    /// <summary>
    /// cfg has no initializer and stays null until it is looked up.
    /// </summary>
    public ItemConfig cfg;              //道具表配置
}
