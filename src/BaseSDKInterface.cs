/*
 * Defines the common shape of a platform SDK wrapper: callback delegate types, result enums, and
 * virtual methods that mostly just store the caller's callback in a property. Subclasses override
 * these methods to talk to a concrete SDK and later invoke the stored properties with one of the
 * enum values. The properties have private setters, so only the base methods assign them, and an
 * override that skips the base call leaves the earlier callback in place. Methods with empty
 * bodies are defaults for platforms without that feature.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using LitJson;


public abstract class BaseSDKInterface 
{
    /// <summary>
    /// Callbacks take object parameters, so results travel boxed and receivers cast them back to
    /// the expected enum or type.
    /// </summary>
    public delegate void CallBackOneParam(object param1);
    public delegate void CallBackTwoParam(object param1, object param2);
    public delegate void CallBackThreeParam(object param1, object param2, object param3);
    public delegate void CallBackFourParam(object param1, object param2, object param3, object param4);
    public delegate void CallbackNoParam();


    public enum ENInitType
    {
        enInitSuccess = 0,
        enInitFail = 1,
    }

    public enum ENLoginType
    {
        enLoginSuccess = 0,
        enLoginFail = 1,
        enLoginCancel = 2,
    }

    public enum ENGameLoginType
    {
        enGameLoginSuccess = 0,
        enGameLoginFail = 1,
    }

    public enum ENSwitchAccountType
    {
        enSwitchAccountSuccess = 0,
        enSwitchAccountFail = 1,
    }

    public enum ENAccountLogoutType
    {
        enAccountLogoutSuccess = 0,
        enAccountLogoutFail = 1,
    }

    public enum ENPayResultType
    {
        enPayResultSuccess = 0,
        enPayResultFail = 1,
    }

    public enum ENRequestSDKExitClientType
    {
        enRequestSDKExitClientSDKHaveConfirmationWindow = 0, 
        enRequestSDKExitClientSDKNoHaveConfirmationWindow = 1, 
    }

    public enum ENSocialShareLocalPictureType
    {
        enShareLocalPictureSuccess = 0, 
        enShareLocalPictureFil = 1, 
    }

    public enum ENFuncExtenType
    {
        enNone = 0,
        enUseCenter = 1,
        enCustomerServiceCenter = 2,

    }

    /// <summary>
    /// SDK初始化回调
    /// </summary>
    public CallBackOneParam InitResult { get; private set; }

    /// <summary>
    /// SDK登录回调
    /// </summary>
    public CallBackOneParam LoginResult { get; private set; }
    /// <summary>
    /// Unlike the other callbacks, this is a public field; Login sets it together with LoginResult.
    /// </summary>
    public System.Action<string> LoginFail;

    /// <summary>
    /// 游戏连接登录服务器回调
    /// </summary>
    public CallBackOneParam GameLoginResult { get; private set; }

    /// <summary>
    /// 通知SDK退出客户端回调
    /// </summary>
    public CallBackOneParam ExitClientResult { get; private set; }

    /// <summary>
    /// 通知SDK退出账户回调
    /// </summary>
    public CallBackOneParam AccountLogoutResult { get; private set; }

    /// <summary>
    /// 通知SDK切换账户回调
    /// </summary>
    public CallBackOneParam SwitchAccountResult { get; private set; }

    /// <summary>
    /// 社交平台分享本地图片回调
    /// </summary>
    public CallBackOneParam ShareLocalPictureResult { get; private set; }

    /// <summary>
    /// 支付结果
    /// </summary>
    public CallBackFourParam PayResult { get; private set; }

    /// <summary>
    /// 检查当前账号绑定是否等于 Social'指定账号Id
    /// </summary>
    public CallBackTwoParam FacebookAuthSocialAccountResulet { get; private set; }

    /// <summary>
    /// /分享回调
    /// </summary>
    public CallBackTwoParam FacebookShareResulet { get; private set; }

    /// <summary>
    /// 获取Facebook好友列表回调
    /// </summary>
    public CallBackThreeParam FacebookFriendListResult { get; private set; }

    /// <summary>
    /// 获取可邀请列表
    /// </summary>
    public CallBackThreeParam FacebookGetInviteFriendListResult { get; private set; }

    /// <summary>
    /// 邀请好息
    /// </summary>
    public CallBackThreeParam FacebookInviteFriendResult { get; private set; }
    

    #region SDK交互

    protected string GlobalServerURL = string.Empty;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="callBack"></param>
    public virtual void InitSDK(CallBackOneParam callBack)
    {
        // Stores the callback only; the initialization itself is left to an override.
        InitResult = callBack;
    }

    /// <summary>
    /// 渠道标示
    /// </summary>
    public virtual string GetChannel()
    {
        // Default channel name for platforms that do not override it.
        return "self";
    }

    /// <summary>
    /// Each concrete wrapper must report whether a user is signed in to the SDK.
    /// </summary>
    public abstract bool IsSDKLogined();

    /// <summary>
    /// 登陆
    /// </summary>
    public virtual void Login(CallBackOneParam success, Action<string> failed)
    {
        // Both handlers are replaced on every call, so only the latest login request receives
        // results.
        LoginResult = success;
        LoginFail = failed;
    }

    /// <summary>
    /// 连接登录服务器回调
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="serverID"></param>
    /// <param name="authURL"></param>
    public virtual void GameLogin(CallBackOneParam callBack, string serverID, string authURL)
    {
        // serverID and authURL are ignored here; only the callback is kept.
        GameLoginResult = callBack;
    }

    public virtual void SetAccountLogoutCallBack(CallBackOneParam callBack)
    {
        AccountLogoutResult = callBack;
    }

    //退出账户
    public virtual void AccountLogout()
    {
    }

    public virtual void SetSwitchAccountCallBack(CallBackOneParam callBack)
    {
        SwitchAccountResult = callBack;
    }

    //切换账户
    public virtual void SwitchAccount()
    {
    }

    /// <summary>
    /// 请求SDK退出客户端
    /// </summary>
    /// <param name="callBack"></param>
    public virtual void RequestSDKExitClient(CallBackOneParam callBack)
    {
        ExitClientResult = callBack;
    }

    /// <summary>
    /// 终止SDK进程
    /// </summary>
    public virtual void KillSDKProcess()
    {

    }

    /// <summary>
    /// 是否具有功能扩充
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public virtual bool IsHaveFuncExten(ENFuncExtenType type)
    {
        // No extension of any type is available unless an override says so.
        return false;
    }

    /// <summary>
    /// 显示对应的功能扩充
    /// </summary>
    /// <param name="type"></param>
    public virtual void ShowFuncExten(ENFuncExtenType type)
    {

    }

    public virtual void SetInitCallback(Action<bool> action)
    {

    }

    public virtual void ReplaceOrder()
    {

    }

	public virtual void Pay(CallBackFourParam callBack, string money, string productID, string productName, string productCount, string serverID, string userID, string pushInfo, int gameCash, int vipLevel)
    {
        // Only the callback is stored; the order arguments are left for an override to use.
        PayResult = callBack;
    }

    public virtual void EnterGame(int serverID, string serverName, string userID, string roleID, string roleName,int roleLevel,int roleVipLevel, bool isCreate = false)
    {

    }

    #region facebook交互
    /// <summary>
    /// Social features are off unless an override returns true.
    /// </summary>
    public virtual bool FacebookSupport()
    {
        return false;
    }

    /// <summary>
    /// 鉴别当前社交账号绑定指定账号
    /// </summary>
    public virtual void AuthSocialAccount(CallBackTwoParam callback)
    {
        FacebookAuthSocialAccountResulet = callback;
    }

    /// <summary>
    /// 社交平台分享
    /// </summary>
    public virtual void Share(ENRalvilorShareType shareType, string shareURL, string sharePictureURL, string shareTitle, string shareContent, CallBackTwoParam callback)
    {
        FacebookShareResulet = callback;
    }

	/// <summary>
	/// Overload without a callback and empty by default; the overload further down stores
	/// ShareLocalPictureResult.
	/// </summary>
	public virtual void ShareLocalPicture(ENRalvilorShareType shareType, string picturePath)
	{}

    /// <summary>
    /// 请求可邀请好友列表
    /// </summary>
    public virtual void RequestInvitableFriends(CallBackThreeParam callback)
    {
        FacebookGetInviteFriendListResult = callback;
    }

    /// <summary>
    /// 请求正在游戏里的朋友列表
    /// </summary>
    public virtual void RequestPlayingFriends(CallBackThreeParam callback)
    {
        FacebookFriendListResult = callback;
    }

    /// <summary>
    /// 邀请好友
    /// </summary>
    /// <param name="inviteMessage"></param>
    /// <param name="indexList"></param>
    public virtual void InviteFriend(string inviteMessage, string indexList, CallBackThreeParam callback)
    {
        FacebookInviteFriendResult = callback;
    }
    #endregion

    public virtual void ShareLocalPicture(BaseSDKInterface.CallBackOneParam callBack, ENRalvilorShareType shareType, string sharePath)
    {
        ShareLocalPictureResult = callBack;
    }

    #endregion

    #region NewAPI
    /// <summary>
    /// Empty defaults for role tracking and forced update.
    /// </summary>
    public virtual void CreateRoleTracking(string serverID, string roleID, string roleName)
    {
    }
    public virtual void ForceUpdate()
    {

    }

	#endregion

  
  
}
