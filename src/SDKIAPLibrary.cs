/// <summary>
/// IAP内购接口
/// </summary>
public class SDKIAPLibrary
{
    /// <summary>
    /// 支付购买产品
    /// </summary>
    /// <param name="product_id"> 产品ID </param>
    /// <param name="product_name"> 产品名称 </param>
    /// <param name="product_desc"> 产品描述 </param>
    /// <param name="price"> 价格 </param>
    /// <param name="ext"> 支付透传参数 </param>
    public static void pay(string product_id, string product_name, string product_desc, float price, string ext)
    {

    }

}
