/// <summary>
/// 信鸽推送SDK
/// </summary>
public class SDKPushLibrary
{
    /// <summary>
    /// 启用调试模式
    /// 0:关闭(iOS/Android) 1:开启(iOS)
    /// </summary>
    public static void XGEnableDebug(int iDebug)
    {

    }

    /// <summary>
    /// 未启用账号系统信鸽推送
    /// </summary> 
    public static void XGRegisterPush()
    {

    }

    /// <summary>
    /// 启用账号系统信鸽推送
    /// </summary>
    public static void XGRegisterPush(string accountID)
    {

    }

}
