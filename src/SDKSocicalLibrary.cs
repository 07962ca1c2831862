/// <summary>
/// 社交平台SDK
/// </summary>
public class SDKSocicalLibrary
{
    /// <summary>
    /// 获取社交平台SDK类型
    /// 
    /// 返回:
    ///  Facebook
    ///  空       // 没有分享平台
    /// </summary>
    public static string get_social_system()
    {
        // Always empty here, so FacebookSupport is false with this implementation.
        return string.Empty;
    }
}
