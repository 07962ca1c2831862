/// <summary>
/// 账号用户系统SDK
/// </summary>
public class SDKUserLibrary
{
    /// <summary>
    /// 初始化SDK
    /// </summary>
    public static void init(string listener)
    {

    }

    /// <summary>
    /// 开启SDK调试模式
    /// </summary>
    public static void setDebugMode(bool debug)
    {

    }

    /// <summary>
    /// 获取渠道信息
    /// </summary>
    public static string get_channel()
    {
        // Fixed value in this implementation, not read from a channel.
        return "unknown";
    }
    /// <summary>
    /// 调起登录界面
    /// </summary>
    public static void login()
    {

    }

    /// <summary>
    /// 判断当前用户是否已登录
    /// </summary>
    public static bool is_logined()
    {
        // Always false here, so IsSDKLogined reports logged out.
        return false;
    }

    /// <summary>
    /// 授权验证登录
    /// </summary>
    /// <param name="serverID"> 游戏服务器ID </param>
    /// <param name="authLoginURL"> 游戏服务器验证LoginURL </param>
    public static void auth_login(int serverID, string authLoginURL)
    {

    }

    /// <summary>
    /// 账号登出
    /// </summary>
    public static void logout()
    {

    }

    /// <summary>
    /// 调用登录界面切换账号
    /// </summary>
    public static void switch_account()
    {

    }

    /// <summary>
    /// 进入游戏
    /// </summary>
    /// <param name="server_id"> 游戏服务器ID </param>
    /// <param name="server_name"> 游戏服务器名字 </param>
    /// <param name="user_id"> 用户ID </param>
    /// <param name="role_id"> 角色ID </param>
    /// <param name="role_name"> 角色名称 </param>
    /// <param name="role_level"> 角色等级 </param>
    /// <param name="role_vip_level"> 角色VIP等级 </param>
    /// <param name="is_create"> 是否创建角色,若true则不可进入游戏,必须调用update_role_info方法 </param>
    public static void enter_game(int server_id, string server_name, string user_id, string role_id, string role_name, int role_level, int role_vip_level, bool is_create)
    {

    }

    /// <summary>
    /// 更新角色信息
    /// </summary>
    /// <param name="role_name"> 角色名称 </param>
    /// <param name="role_level"> 角色等级 </param>
    /// <param name="role_vip_level"> 角色VIP等级 </param>
    public static void update_role_info(string role_name, int role_level, int role_vip_level)
    {

    }

    /// <summary>
    /// 游戏退出
    /// </summary>
    public static void exit_game()
    {

    }

    /// <summary>
    /// 跳转平台
    /// </summary>
    public static void user_platform()
    {

    }

    /// <summary>
    /// 客服中心
    /// </summary>
    public static void customer_service(string ext)
    {

    }

    /// <summary>
    /// 显示浮动框
    /// </summary>
    public static void show_float_view(int location)
    {

    }

    /// <summary>
    /// 隐藏浮动框
    /// </summary>
    public static void hide_float_view()
    {

    }
}
