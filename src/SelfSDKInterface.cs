/*
 * Connects the game's login, account switch, payment, exit and update requests to the
 * NutsSDKHelper wrapper behind the BaseSDKInterface contract, and declares serializable request
 * and response shapes for account login, registration, password retrieval and auth codes. Calls
 * into the helper pass NutsSDKCallbackImpl objects whose delegates turn SDK outcomes into either
 * the caller's callbacks or the base class's result methods. InitSDK is where the helper receives
 * its app ID, key and language from the platform settings. Game login is a separate step: a
 * coroutine on the MainGame singleton posts to the auth URL and maps the JSON status to a game
 * login result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using LitJson;
using UnityEngine;

[Serializable]
public class SelfUserLoginReq
{
	public int account_type;
    public string account;            /// 用户账号. string类型.          
    public string password;           /// 账户密码. string类型.          
    public string device_id;          /// 用户设备ID.
}

[Serializable]
public class SelfUserLoginResp
{
    public int code;          /// 返回码.             
    public int account_type;  /// 账号类型.             
    public string user_id;    /// 用户ID.   string类型.
}

[Serializable]
public class SelfUserRegisterReq
{
	public int account_type;
    public string mobile_phone;    /// 手机账户. string类型.        
    public string password;        /// 账户密码. string类型.        
    public string auth_code;       /// 验证码.   string类型.        
}

[Serializable]
public class SelfUserRegisterResp
{
    public int code;      /// 返回码.        
    public string user_id;/// 用户ID.   string类型.
}

[Serializable]
public class SelfUserRetrievePasswordReq
{
    public string mobile_phone;  /// 手机账户. string类型.     
    public string password;      /// 账户密码. string类型.     
    public string auth_code;     /// 验证码.   string类型.
}

[Serializable]
public class SelfUserRetrievePasswordResp
{
    public int code;  /// 返回码.
}

[Serializable]
public class SelfUserRequestAuthCodeReq
{
    public int auth_code_type;
    public string mobile_phone;   /// 手机账户. string类型.       
}

[Serializable]
public class SelfUserRequestAuthCodeResp
{
    public int code;            /// 返回码.
    public string auth_code;    /// 验证码.   string类型.
}

public class SelfSDKInterface : BaseSDKInterface
{
    /// <summary>
    /// Created once by the factory in the constructor and used by every SDK call below; nothing
    /// here replaces it.
    /// </summary>
    private NutsSDKHelper nutsSDKHelper;
    /// <summary>
    /// Set on the first successful login callback and never cleared, so every later successful
    /// callback counts as an account switch.
    /// </summary>
    private bool isHaveLogin = false;
    /// <summary>
    /// Last value given to OnSDKLoginCallback; IsSDKLogined returns it, and it stays false until
    /// that callback runs.
    /// </summary>
    private bool m_isLogin;

    public SelfSDKInterface()
    {
        nutsSDKHelper = NutsSDKHelplerFactory.CreateNutsSDKHelper();
    }

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        // Hosts the routine on the MainGame singleton; GameLogin uses this to run SendRequest.
        return MainGame.Singleton.StartCoroutine(routine);
    }

    private void InitNutsSDK()
    {
        PlatformSettingEntity entiry = PlatformSDKManager.GInstance.platformSettingEntity;

        nutsSDKHelper.Init(entiry.AppID, entiry.AppKey, entiry.Language);
    }

    public override void InitSDK(CallBackOneParam callBack)
    {
        base.InitSDK(callBack);
        InitNutsSDK();
        // Success is reported as soon as the helper's Init call returns, without waiting for an
        // SDK confirmation; SetInitCallback is the separate hook for the SDK's own init outcome.
        InitResult(ENInitType.enInitSuccess);
    }

    public override string GetChannel()
    {
        return SDKUserLibrary.get_channel();
    }

	/// <summary>
	/// The SDK's success string goes straight to callBack, failure messages go to fail unchanged,
	/// and a cancel reaches fail as the text "login canceled"; LoginResult is raised only from
	/// OnSDKLoginCallback, not here.
	/// </summary>
	public override void Login(CallBackOneParam callBack, Action<string> fail)
	{

            Debug.Log("begin sdk login");
            nutsSDKHelper.Login(new NutsSDKCallbackImpl()
            {
                _OnSuccess = delegate (string x)
                {
                    callBack(x);
                    return;
                },
                _OnFail = fail,
                _OnCancel = delegate
                {
                    fail("login canceled");
                    return;
                },
            });
            Debug.Log("end sdk login");
      
	}

    /// <summary>
    /// Example: true then true again gives enLoginSuccess first and enSwitchAccountSuccess second;
    /// false at any point gives enLoginFail and leaves isHaveLogin as it was.
    /// </summary>
    public void OnSDKLoginCallback(bool isLogin)
    {
        m_isLogin = isLogin;
        if (m_isLogin)
        {
            if (isHaveLogin == false)
            {
                isHaveLogin = true;
                LoginResult(ENLoginType.enLoginSuccess);
            }
            else
            {
                SwitchAccountResult(ENSwitchAccountType.enSwitchAccountSuccess);
            }
        }
        else
        {
            LoginResult(ENLoginType.enLoginFail);
        }
    }

    public override void GameLogin(CallBackOneParam callBack, string serverID, string authURL)
    {
        base.GameLogin(callBack, serverID, authURL);
        // The outcome reaches GameLoginResult later from SendRequest, after this method has
        // already returned.
        StartCoroutine(SendRequest(authURL, serverID));
    }

    public override void SetInitCallback(Action<bool> action)
    {
        nutsSDKHelper.SetInitCallback(new InitCallbackImpl()
        {
            _OnInited = action
        });
    }

    public override void SwitchAccount()
    {
        base.SwitchAccount();
        // Only success is handled, passing the SDK's string to SwitchAccountResult; no fail or
        // cancel delegate is set.
        nutsSDKHelper.SwitchAccount(new NutsSDKCallbackImpl()
        {
            _OnSuccess = delegate (string x)
            {
                SwitchAccountResult(x);
                return;
            },
        });
    }

    public IEnumerator SendRequest(string authURL, string serverID)
    {
        string data = string.Empty;
        // Sends an empty UTF-8 body; the coroutine resumes once the request finishes.
        WWW w = new WWW(authURL, Encoding.UTF8.GetBytes(data));
        yield return w;
        // A transport error ends the game login as failed before any parsing.
        if (!string.IsNullOrEmpty(w.error))
        {
            Debug.LogErrorFormat("SelfSDKInterface SendRequest URL: {0}, error: {1}, post:{2}", authURL, w.error, data);
            GameLoginResult(ENGameLoginType.enGameLoginFail);
            yield break;
        }
        // Every backslash is removed before parsing, so a response like {\"status\":1} becomes
        // {"status":1}.
        string text = Encoding.UTF8.GetString(w.bytes, 0, w.bytes.Length).Replace("\\", string.Empty);
        Debug.LogFormat("SelfSDKInterface SendRequest URL: {0}, response: {1}", authURL, text);

        try
        {
            JsonData json = JsonMapper.ToObject(text);

            // A missing status key or a non-integer value throws here and lands in the catch,
            // which reports failure.
            int ret = (int)json["status"];

            // Only status 1 counts as success; 0 or any other number is a failure.
            if (ret == 1)
            {
                GameLoginResult(ENGameLoginType.enGameLoginSuccess);
            }
            else
            {
                GameLoginResult(ENGameLoginType.enGameLoginFail);
            }
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("SelfSDKInterface SendRequest Parse Result Json Exception: {0}", e.Message);
            GameLoginResult(ENGameLoginType.enGameLoginFail);
        }
    }

    public override bool IsSDKLogined()
    {
        return m_isLogin;
    }

    public override void RequestSDKExitClient(CallBackOneParam callBack)
    {
        base.RequestSDKExitClient(callBack);
        // Reports immediately that the SDK has no exit confirmation window.
        ExitClientResult(ENRequestSDKExitClientType.enRequestSDKExitClientSDKNoHaveConfirmationWindow);
    }

    public override void Pay(CallBackFourParam callBack, string money, string productID, string productName,
        string productCount, string serverID, string userID, string pushInfo,
        int gameCash, int vipLevel)
    {

        // The OS code from UnityUtil is sent to the SDK as text.
        string OS = UnityUtil.GetOSCode().ToString();
        base.Pay(callBack, money, productID, productName, productCount, serverID, userID, pushInfo,
        gameCash, vipLevel);
        // Of the caller's arguments only serverID and productID reach the helper; the payment
        // method is fixed to "PAY_GOOGLE".
        nutsSDKHelper.StartNutsPay(serverID, productID, "PAY_GOOGLE", OS, new NutsSDKCallbackImpl()
        {
                _OnSuccess = delegate (string x)
                    {
                        // PayResult is queued on MainThreadExecution instead of being called
                        // inside the SDK delegate, and it carries no purchase details.
                        MainThreadExecution.GetInstance().AddExecution(delegate()
                        {
                            PayResult(null, null, null, null);
                            Debug.Log("purchase successful");
                        }
                        );
                        return;
                    },
                _OnCancel = delegate
                {
                    Debug.Log("payment canceled");
                    return;
                },

                _OnFail = delegate (string msg)
                    {
                        Debug.Log("payment failed");
                        Debug.LogError(msg);
                        return;
                    }
        });
    }

    void JumpToGooglePlay(AndroidJavaObject activity, string packageName)
    {
        // Calls the static GoGoogle method of that Java activity class with the activity and
        // package name.
        AndroidJavaClass jc22 = new AndroidJavaClass("com.garrinia.nuts.MainActivity");
        jc22.CallStatic("GoGoogle", activity, packageName);
    }

    public override void ForceUpdate()
    {
        AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // On success the current activity and the package name from the platform settings go to
        // JumpToGooglePlay; otherwise only an error is logged.
        if (jc1 != null)
        {
            AndroidJavaObject currentActivity = jc1.GetStatic<AndroidJavaObject>("currentActivity");
            string packageName = PlatformSDKManager.GInstance.platformSettingEntity.PackageName;

            JumpToGooglePlay(currentActivity, packageName);
        }
        else
        {
            Debug.LogError("Get unity player failed");
        }
    }

    public override void CreateRoleTracking(string serverID, string roleID, string roleName)
    {
        // Forwards the three values to the helper unchanged.
        nutsSDKHelper.CreateRoleTracking(serverID, roleID, roleName);
    }
}
