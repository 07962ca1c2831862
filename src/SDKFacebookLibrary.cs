/// <summary>
/// Fackbook平台SDK (社交)
/// </summary>
public class SDKFacebookLibrary
{
    /// <summary>
    /// 授权访问社交账户
    /// 
    /// 返回JSON格式：
    ///  {
    ///      'code': int,               //return code: 0 mean success
    ///      'socialID': string,        //Facebook ID
    ///  }
    /// </summary>
    public static void auth_social_account()
    {

    }

    /// <summary>
    /// 分享
    /// shareType:
    ///         ENRalvilorShareType.enFaceBook
    ///         ENRalvilorShareType.enTwitter
    /// shareURL: the application url after share success(optional)
    /// sharePictureURL: the picture url want to share (optional)
    /// shareTitle: the title want to share (optional)
    /// shareContent: the content want to share（must)
    /// </summary>
    public static void share(ENRalvilorShareType shareType, string shareURL, string sharePictureURL, string shareTitle, string shareContent)
    {

    }

    /// <summary>
    /// 分享
    /// shareType:
    ///         ENRalvilorShareType.enFaceBook
    ///         ENRalvilorShareType.enTwitter
    /// picturepath: the local picture path
    /// </summary>
    public static void share_local_picture(ENRalvilorShareType shareType, string picturePath)
    {

    }

    /// <summary>
    /// 请求可邀请好友
    /// 
    /// 返回JSON格式：
    ///  {
    ///      'code'         : int,          // 返回码: 0表示成功，其它表示失败(后面都是一样的定义)
    ///      'count'        : int
    ///  }
    /// </summary>
    public static void request_invitable_friends()
    {

    }

    /// <summary>
    /// 获取邀请好友信息
    /// </summary>
    public static string get_invitable_friend_info(int index)
    {
        // Empty implementation; always returns an empty string for any index.
        return string.Empty;
    }

    /// <summary>
    /// 邀请好友
    /// 
    /// 返回JSON格式：
    ///  {
    ///      'code'         : int,          // 返回码: 0表示成功，其它表示失败(后面都是一样的定义)
    ///      'index_list'   : string,       // 邀请的好友彩虹表下标列表
    ///      'invited_list' : string        // 已被邀请的好友Facebook Id列表
    ///  }
    /// </summary>
    public static void invite_friend(string inviteMessage, string indexList)
    {

    }

    /// <summary>
    /// 请求游戏中好友
    /// 
    /// 返回JSON格式：
    ///  {
    ///      'code'         : int,          // 返回码: 0表示成功，其它表示失败(后面都是一样的定义)
    ///      'count'        : int
    ///  }
    /// </summary>
    public static void request_playing_friends()
    {

    }

    /// <summary>
    /// 获取游戏中好友信息
    /// </summary>
    public static string get_playing_friend_info(int index)
    {
        // Empty implementation; always returns an empty string for any index.
        return string.Empty;
    }

}
