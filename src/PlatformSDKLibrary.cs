/*
 * Connects the game's BaseSDKInterface calls to the static SDK libraries and turns the SDK's JSON
 * replies back into result calls. ChannelSDK.InitSDK creates a persistent GameObject carrying a
 * ChannelSDKLisenter, stores that component in the static Instance, links it back to this
 * ChannelSDK, and then passes the object's name to SDKUserLibrary.init. Most request methods first
 * hand their callbacks to the base implementation and then fire the matching SDK call without
 * waiting for a reply. Replies arrive as strings at the listener's public methods, which read an
 * integer "code", treat 0 as success and report through the ChannelSDK's result methods.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 渠道平台的SDK实现
/// </summary>
public class ChannelSDK : BaseSDKInterface
{
    /// <summary>
    /// The same string names the listener GameObject and is passed to SDKUserLibrary.init, so the
    /// two stay in step only because both read this one field.
    /// </summary>
    private readonly string ListenerObjectName = "ChannelSDKLisenter";

	public override void InitSDK(CallBackOneParam callBack)
    {
        base.InitSDK(callBack);

        GameObject gameObj = new GameObject(ListenerObjectName);
        // The object goes on the UI layer, and DontDestroyOnLoad keeps it across scene loads so
        // that replies arriving after a scene change still find their listener.
        gameObj.layer = LayerMask.NameToLayer("UI");
        GameObject.DontDestroyOnLoad(gameObj);

        // Instance and the link back to this ChannelSDK are set before SDKUserLibrary.init is
        // called, so the listener methods that dereference m_SDKInterface already have a target,
        // even for the init reply.
        ChannelSDKLisenter.Instance = gameObj.AddComponent<ChannelSDKLisenter>();
        ChannelSDKLisenter.Instance.SetSDKInterface(this);

        SDKUserLibrary.init(ListenerObjectName);
    }

    public override string GetChannel()
    {
        // Returns whatever the SDK reports; the SDKUserLibrary shown here answers "unknown".
        return SDKUserLibrary.get_channel();
    }

    // 账号登录
    public override void Login(CallBackOneParam callBack , Action<string> fail)
    {
        // The base call receives the callbacks; the login outcome only arrives later, through
        // ChannelSDKLisenter.LoginCallback.
        base.Login(callBack,fail);

        SDKUserLibrary.login();
    }

    // 账号是否已经登录
    public override bool IsSDKLogined()
    {
        // Asks the SDK on every call rather than keeping any login state here.
        return SDKUserLibrary.is_logined();
    }

    // 游戏（账号）登录
    public override void GameLogin(CallBackOneParam callBack, string serverID, string authURL)
    {
        base.GameLogin(callBack, serverID, authURL);
        // 游戏服务器根据serverId进行区分
        int sevrID = int.Parse(serverID);

        // The outcome comes back through AuthLoginCallback and is reported as GameLoginResult.
        SDKUserLibrary.auth_login(sevrID, authURL);
    }

    // 退出账号
    public override void AccountLogout()
    {
        // Nothing is passed to the base here; the outcome arrives through LogoutCallback as
        // AccountLogoutResult.
        SDKUserLibrary.logout();
    }

    // 切换账号
    public override void SwitchAccount()
    {
        // The outcome arrives through SwitchAccountCallback as SwitchAccountResult.
        SDKUserLibrary.switch_account();
    }

	// 请求退出, callBack = 1时有SDK确认窗口，callBack = 3时无SDK确认窗口
    public override void RequestSDKExitClient(CallBackOneParam callBack)
    {
        base.RequestSDKExitClient(callBack);

        // ExitGameCallback maps code 0 to the type with an SDK confirmation window and any other
        // code to the type without one.
        SDKUserLibrary.exit_game();
    }

    /// <summary>
    /// These float-view helpers are not overrides, so they are reachable only through a ChannelSDK
    /// reference; location is passed through unchanged.
    /// </summary>
    public void show_float_view(int location)
    {
        SDKUserLibrary.show_float_view(location);
    }

    public void hide_float_view()
    {
        SDKUserLibrary.hide_float_view();
    }
    
    /// <param name="productID"> 产品ID(本地判定) </param>
    /// <param name="pushInfo"> 游戏透传信息 </param>
    /// <param name="gameCash"> 游戏通付币(增加常量池，查找常量) </param>
    /// <param name="vipLevel"> VIP等级 </param>
    public override void Pay(CallBackFourParam callBack, String money, string productID, string productName, string productCount, string serverID, string userID, string pushInfo, int gameCash, int vipLevel)
    {
        // Only productID, productName and the parsed price reach the SDK. Description and
        // pass-through text are sent empty, while count, server, user, pushInfo, gameCash and
        // vipLevel go only to the base call.
        base.Pay(callBack, money, productID, productName, productCount, serverID, userID, pushInfo, gameCash, vipLevel);

        // money must parse as a float. float.Parse follows the current culture, so "6.99" needs a
        // locale that uses '.' as its decimal separator, and non-numeric text throws after the
        // base call has run.
        SDKIAPLibrary.pay(productID, productName, string.Empty, float.Parse(money), string.Empty);
    }

    public override void EnterGame(int serverID, string serverName, string userID, string roleID, string roleName, int roleLevel, int roleVipLevel, bool isCreate = false)
    {
        // Forwarded straight to the SDK, with no base call.
        SDKUserLibrary.enter_game(serverID, serverName, userID, roleID, roleName, roleLevel, roleVipLevel, isCreate);
    }

    public override void ShowFuncExten(ENFuncExtenType type)
    {
        // Only the user-center and customer-service types do anything; any other ENFuncExtenType
        // value is ignored. Customer service is opened with an empty ext string.
        if (ENFuncExtenType.enUseCenter == type) {
            SDKUserLibrary.user_platform();
        }
        else if (ENFuncExtenType.enCustomerServiceCenter == type) {
            SDKUserLibrary.customer_service(string.Empty);
        }
    }

    public override void ShareLocalPicture(CallBackOneParam callBack, ENRalvilorShareType shareType, string sharePath)
    {
        base.ShareLocalPicture(callBack, shareType, sharePath);

        // The result comes back through SocialShareLocalPictureCallback.
        SDKFacebookLibrary.share_local_picture(shareType, sharePath);

    }
    
    //检查SDK是否支持Facebook功能(Facebook/Twittter分享，获取Facebook好友等)
    public override bool FacebookSupport()
    {
        // Support means the SDK names some social system; a null or empty name yields false.
        return !String.IsNullOrEmpty(SDKSocicalLibrary.get_social_system());
    }

    public override void AuthSocialAccount(CallBackTwoParam callback)
    {
        base.AuthSocialAccount(callback);

        // The social ID comes back through AuthSocialAccountCallback and is filled in only when
        // code is 0.
        SDKFacebookLibrary.auth_social_account();
    }

    public override void Share(ENRalvilorShareType shareType, string shareURL, string sharePictureURL, string shareTitle, string shareContent, CallBackTwoParam callback)
    {
        base.Share(shareType, shareURL, sharePictureURL, shareTitle, shareContent, callback);

        // The result comes back through SocialShareCallback with the share type and code.
        SDKFacebookLibrary.share(shareType, shareURL, sharePictureURL, shareTitle, shareContent);
    }

    public override void RequestInvitableFriends(CallBackThreeParam callback)
    {
        base.RequestInvitableFriends(callback);

        // The reply arrives at RequestSocialInvitableFriendsCallback.
        SDKFacebookLibrary.request_invitable_friends();
    }

    public override void RequestPlayingFriends(CallBackThreeParam callback)
    {
        base.RequestPlayingFriends(callback);

        SDKFacebookLibrary.request_playing_friends();
    }

    public override void InviteFriend(string inviteMessage, string indexList, CallBackThreeParam callback)
    {
        base.InviteFriend(inviteMessage, indexList, callback);

        // indexList goes to the SDK unchanged; SocialInviteFriendCallback later reports the index
        // list and the invited IDs along with the code.
        SDKFacebookLibrary.invite_friend(inviteMessage, indexList);
    }
}

/// <summary>
/// Receives SDK replies as JSON strings and turns each one into a result call on the linked
/// ChannelSDK. SetSDKInterface must run first, because every callback that reports a result
/// dereferences m_SDKInterface.
/// </summary>
public class ChannelSDKLisenter : MonoBehaviour
{
    /// <summary>
    /// Assigned by ChannelSDK.InitSDK; a later InitSDK call replaces it with a new component.
    /// </summary>
    public static ChannelSDKLisenter Instance = null;
    
    private ChannelSDK m_SDKInterface = null;

    public void SetSDKInterface(ChannelSDK SDKInterface)
    {
        m_SDKInterface = SDKInterface;
    }

    // 初始化回调
    public void InitCallback(string result)
    {
        Debug.LogFormat("InitCallback result: {0}", result);

        try
        {
            // ToObject throws on text that is not JSON, and the int cast throws when "code" is not
            // an integer; both cases land in the catch and count as failure. Example: {"code":0}
            // gives enInitSuccess, and {"code":3} gives enInitFail.
            JsonData jsonObj = JsonMapper.ToObject(result); 

            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.InitResult(BaseSDKInterface.ENInitType.enInitSuccess);
            }
            else
            {
                m_SDKInterface.InitResult(BaseSDKInterface.ENInitType.enInitFail);
            }
        }
        catch(Exception ex)
        {
            // Only the stack trace is logged, not the exception message.
            Debug.LogErrorFormat("InitCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.InitResult(BaseSDKInterface.ENInitType.enInitFail);
        }
    }

    // 登录回调
    public void LoginCallback(string result)
    {
        Debug.LogFormat("LoginCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            // Uses the same code handling as InitCallback: 0 reports login success, and any other
            // code or a parse error reports login failure.
            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.LoginResult(BaseSDKInterface.ENLoginType.enLoginSuccess);
            }
            else
            {
                m_SDKInterface.LoginResult(BaseSDKInterface.ENLoginType.enLoginFail);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("LoginCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.LoginResult(BaseSDKInterface.ENLoginType.enLoginFail);
        }

    }

    // 授权登录回调
    public void AuthLoginCallback(string result)
    {
        Debug.LogFormat("AuthLoginCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            // Code 0 reports game-login success; any other code or a parse error reports
            // game-login failure.
            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.GameLoginResult(BaseSDKInterface.ENGameLoginType.enGameLoginSuccess);
            }
            else
            {
                m_SDKInterface.GameLoginResult(BaseSDKInterface.ENGameLoginType.enGameLoginFail);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("AuthLoginCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.GameLoginResult(BaseSDKInterface.ENGameLoginType.enGameLoginFail);
        }

    }
    // 账号注销回调
    public void LogoutCallback(string result)
    {
        Debug.LogFormat("LogoutCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            // Code 0 reports logout success; anything else, including a parse error, reports
            // logout failure.
            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.AccountLogoutResult(BaseSDKInterface.ENAccountLogoutType.enAccountLogoutSuccess);
            }
            else
            {
                m_SDKInterface.AccountLogoutResult(BaseSDKInterface.ENAccountLogoutType.enAccountLogoutFail);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("LogoutCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.AccountLogoutResult(BaseSDKInterface.ENAccountLogoutType.enAccountLogoutFail);
        }
    }

    // 切换账号回调
    public void SwitchAccountCallback(string result)
    {
        Debug.LogFormat("SwitchAccountCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            // Code 0 reports switch success; anything else, including a parse error, reports
            // switch failure.
            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.SwitchAccountResult(BaseSDKInterface.ENSwitchAccountType.enSwitchAccountSuccess);
            }
            else
            {
                m_SDKInterface.SwitchAccountResult(BaseSDKInterface.ENSwitchAccountType.enSwitchAccountFail);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("SwitchAccountCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.SwitchAccountResult(BaseSDKInterface.ENSwitchAccountType.enSwitchAccountFail);
        }
    }

    // 充值回调
    public void PayCallback(string result)
    {
        Debug.LogFormat("PayCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                // Only success or failure is passed on. PayResult gets empty strings and 0f for
                // its other values, whatever the JSON holds.
                m_SDKInterface.PayResult(BaseSDKInterface.ENPayResultType.enPayResultSuccess, string.Empty, string.Empty, 0f);
            }
            else
            {
                m_SDKInterface.PayResult(BaseSDKInterface.ENPayResultType.enPayResultFail, string.Empty, string.Empty, 0f);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("PayCallback Parse Result Json Exception: {0}", ex.StackTrace);
            m_SDKInterface.PayResult(BaseSDKInterface.ENPayResultType.enPayResultFail, string.Empty, string.Empty, 0f);
        }

    }

    // 游戏退出回调
    public void ExitGameCallback(string result)
    {
        Debug.LogFormat("ExitGameCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                // Code 0 selects the type with an SDK confirmation window; any other code selects
                // the type without one.
                m_SDKInterface.ExitClientResult(BaseSDKInterface.ENRequestSDKExitClientType.enRequestSDKExitClientSDKHaveConfirmationWindow);
            }
            else
            {
                m_SDKInterface.ExitClientResult(BaseSDKInterface.ENRequestSDKExitClientType.enRequestSDKExitClientSDKNoHaveConfirmationWindow);
            }
        }
        catch (Exception ex)
        {
            // A parse error is only logged, so ExitClientResult is not called for that reply.
            Debug.LogErrorFormat("ExitGameCallback Parse Result Json Exception: {0}", ex.StackTrace);
        }
    }


    public void AuthSocialAccountCallback(string result)
    {
        Debug.LogFormat("AuthSocialAccountCallback result: {0}", result);

        // Unlike the callbacks above, this one has no try/catch, so parse errors propagate to
        // whoever invoked it.
        JsonData jsonObj = JsonMapper.ToObject(result);

        int code = (int)jsonObj["code"];
        // socialID stays empty unless code is 0. The code is passed on in every case so the
        // receiver can tell success from failure.
        string socialID = string.Empty;
        if (code == 0)
        {
            socialID = jsonObj["socialID"].ToString();
        }

        m_SDKInterface.FacebookAuthSocialAccountResulet(socialID, code);
    }
    public void SocialShareCallback(string result)
    {
        Debug.LogFormat("SocialShareCallback result: {0}", result);

        JsonData jsonObj = JsonMapper.ToObject(result);

        int code = (int)jsonObj["code"];
        // shareType is read only on success; a failure reports 0 together with its code.
        int shareType = 0;
        if (code == 0)
        {
            shareType = (int)jsonObj["shareType"];
        }

        m_SDKInterface.FacebookShareResulet(shareType, code);
    }

    public void SocialShareLocalPictureCallback(string result)
    {
        Debug.LogFormat("SocialShareLocalPictureCallback result: {0}", result);

        try
        {
            JsonData jsonObj = JsonMapper.ToObject(result);

            int code = (int)jsonObj["code"];
            if (code == 0)
            {
                m_SDKInterface.ShareLocalPictureResult(BaseSDKInterface.ENSocialShareLocalPictureType.enShareLocalPictureSuccess);
            }
            else
            {
                m_SDKInterface.ShareLocalPictureResult(BaseSDKInterface.ENSocialShareLocalPictureType.enShareLocalPictureFil);
            }
        }
        catch (Exception ex)
        {
            // A parse error is only logged, and no result is reported.
            Debug.LogErrorFormat("SocialShareLocalPictureCallback Parse Result Json Exception: {0}", ex.StackTrace);
        }

    }

    public void RequestSocialInvitableFriendsCallback(string result)
    {
        Debug.LogFormat("RequestSocialInvitableFriendsCallback result: {0}", result);

        JsonData jsonObj = JsonMapper.ToObject(result);

        int code = (int)jsonObj["code"];
        int total_count = 0;
        if (code == 0)
        {
            total_count = (int)jsonObj["count"];
        }
    }

    public void SocialInviteFriendCallback(string result)
    {
        Debug.LogFormat("SocialInviteFriendCallback result: {0}", result);

        JsonData jsonObj = JsonMapper.ToObject(result);

        int code = (int)jsonObj["code"];
        // Both lists stay null unless code is 0 and are passed with the code in every case;
        // ToString gives each JSON value in its string form.
        string indexlist = null;
        string invitedlist = null;
        if (code == 0)
        {
            indexlist = jsonObj["index_list"].ToString();
            invitedlist = jsonObj["invited_list"].ToString();
        }

        m_SDKInterface.FacebookInviteFriendResult(indexlist, invitedlist, code);
    }

    public void RequestSocialPlayingFriendsCallback(string result)
    {
        Debug.LogFormat("RequestSocialPlayingFriendsCallback result: {0}", result);

        JsonData jsonObj = JsonMapper.ToObject(result);

        int code = (int)jsonObj["code"];
        int total_count = 0;
        if (code == 0)
        {
            total_count = (int)jsonObj["count"];
        }
    }
}
