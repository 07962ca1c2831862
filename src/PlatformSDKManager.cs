/*
 * Gives the game one lazily created entry point, GInstance, for login, payment, sharing, BI
 * reporting, server lists and channel information. InitSDK must run first: it loads the
 * AppConfig/PlatformSetting text resource, fills a PlatformSettingEntity from its key=value lines
 * by reflection, picks SDKType from that entity, and creates an SDK, net-resource, BI and
 * channel-info implementation for that type. Most other members forward to one of those four
 * fields. Only Login, GameLogin and RequestSDKExitClient check for null, so other forwarding calls
 * made before InitSDK throw NullReferenceException. The init result is queued through
 * MainThreadExecution before it reaches the caller's callback.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class PlatformSDKManager
{
    public enum ENSDKType
    {
        enSelf,                                             /* 邮箱验证 */
        enChannelSDK,                                       /* 渠道sdk */
        enChannelSDKTest                                    /* 渠道sdk 测试环境 */
    };
    
    private static PlatformSDKManager _instance;
    /// <summary>
    /// Holds the enum default enSelf until AssignFromSetting assigns a parsed value, so a missing
    /// resource or an empty SDKType entry leaves the self implementation selected.
    /// </summary>
    private ENSDKType m_sdkType;
    public ENSDKType SDKType {
        get { return m_sdkType; }
        // Every assignment is logged through Log.
        set
        {
            m_sdkType = value;
            Log("SDKType={0}", value);
        }
    }

    /// <summary>
    /// These four fields are null until InitSDK assigns them, and they are replaced together
    /// whenever InitSDK runs for a handled type.
    /// </summary>
    private BaseSDKInterface m_baseSDKInterface = null;
    private BaseNetResInterface m_baseNetResInterface;
    private BaseBIInterface m_biInterface = null;
    private BaseGameChannelInfo m_gameChannelInfoInterface;

    /// <summary>
    /// Stays null if the PlatformSetting resource failed to load; CompareGameVersion dereferences
    /// it.
    /// </summary>
    public PlatformSettingEntity platformSettingEntity;
    
    public PlatformSDKManager()
    {
        m_baseSDKInterface = null;
        m_biInterface = null;
    }

    private string m_payChannel = string.Empty;
    /// <summary>
    /// Creates the instance on first access and returns that same instance afterwards; the public
    /// constructor still allows separate instances, each with its own state.
    /// </summary>
    public static PlatformSDKManager GInstance
    {
        get
        {
            if (null == _instance)
                _instance = new PlatformSDKManager();
            return _instance;
        }
    }

    public string PayChannel
    {
        get
        {
            return m_payChannel;
        }
        set
        {
            m_payChannel = value;
        }
    }

    /// <summary>
    /// The codes are not contiguous: 10013, 10014, 10017 and 10018 are absent, so never compute one
    /// code from another. BI_CreateRole passes enCreateRoleSucc as the string "10028".
    /// </summary>
    public struct ENCYBI
    {
        public const int enStartGame = 10001;		    // 客户端启动
        public const int enRequestGate = 10002;			// 客户端拉取gate
        public const int enGetGate = 10003;			    // 客户端拉取gate成功
        public const int enCheckUpdate = 10004;		    // 客户端检测更新开始
        public const int enGetCheck = 10005;			// 客户端检测更新
        public const int enStartUpdate = 10006;		    // 客户端静态资源更新开始
        public const int enEndUpdate = 10007;			// 客户端静态资源更新结束
        public const int enLoadTable = 10008;			// 客户端开始读表
        public const int enLoadTableEnd = 10009;	    // 客户端读表结束
        public const int enOpenSDK = 10010;				// 点击“是”打开SDK
        public const int enLogInUi = 10011;				// sdk 确认在“调出登录界面”
        public const int enGetToken = 10012;			// 游戏服务器提供的网络login开始
        public const int enTokenSucce = 10015;			// token确认成功(游戏登录成功)
        public const int enStartGameLogin = 10016;		// 客户端开始登录（收到gate login通知开始）
        public const int enEndGameLogin = 10019;		// 客户端登录游戏服成功
        public const int enGameServerCon = 10020;		// gateServer 开始通知gameServer
        public const int enGetPlayerData = 10021;		// gameServer 收到player数据
        public const int enCreateRoleUI = 10022;		// 创建角色界面UI
        public const int enPlayCreateRoleCG = 10023;	// 开始激活CG
        public const int enJumpCreateRoleCG = 10024;	// 跳过CG
        public const int enEndCreateRoleCG = 10025;		// CG结束
        public const int enChooseRoleJob = 10026;		// 角色选择职业
        public const int enClickCreateRole = 10027;		// 点击创建角色
        public const int enCreateRoleSucc = 10028;		// gameServer 创建角色成功
        public const int enJoinNewCountryWar = 10029;	// 进入新手国战阶段
        public const int enNewCountryWarClickQuest = 10030;		// 联系新手国战任务
        public const int enNewCountryWarClickSand = 10031;		// 联系新手沙漠任务
        public const int enNewCountryWarClickBoss = 10032;		// 联系新手世界Boss任务		
        public const int enNewCountryWarLoadingStart = 10033;	// 新手国战进入loading界面
        public const int enNewCountryWarLoadingEnd = 10034;		// 新手国战loading界面结束
        public const int enNewCountryWarEndCGStart = 10035;		// 新手国战赢的CG播放
        public const int enNewCountryWarJumpEndCG = 10036;		// 新手国战点击跳过CG
        public const int enNewCountryWarEndCGEnd = 10037;		// 新手国战赢的CC结束
        public const int enEndNewCountryWarLoadingStart = 10038;	// 新手国战结束进入主城前的loading
        public const int enEndNewCountryWarLoadingEnd = 10039;		// 新手国战结束进入主城前的loading结束
        public const int enEndNewCountryWarIntoCity = 10040;		// 新手国战结束进入主城	
    }

    public static void Log(string fmt, params object[] objs)
    {
        Debug.LogFormat(fmt, objs);
    }

    public static void LogError(string fmt, params object[] objs)
    {
        Debug.LogErrorFormat(fmt, objs);
    }

    /// <summary>
    /// Forwards to the SDK interface, so it throws before InitSDK has created one; InitSDK also
    /// calls SetInitCallback with its own wrapper.
    /// </summary>
    public void SetInitCallback(Action<bool> action)
    {
        m_baseSDKInterface.SetInitCallback(action);
    }

    public bool IsSDKInited { get; set;}

    public void InitSDK(BaseSDKInterface.CallBackOneParam initCallBack, BaseSDKInterface.CallBackOneParam callBack1, BaseSDKInterface.CallBackOneParam callBack2)
    {
        Debug.Log("开始初始化SDK");

        // Loading must come before AssignFromSetting, which reads the entity that this call fills.
        LoadPlatformSetting();
        AssignFromSetting();
        
        // Both channel types share the same implementations here; enSelf uses the Self variants
        // for the SDK and channel info.
        if (ENSDKType.enSelf == SDKType)
        {
            m_baseSDKInterface = new SelfSDKInterface();
            m_baseNetResInterface = new BaseNetResInterface();
            m_biInterface = new BaseBIInterface();
            m_gameChannelInfoInterface = new SelfGameChannelInfo();
        }
        else if (ENSDKType.enChannelSDK == SDKType || ENSDKType.enChannelSDKTest == SDKType)
        {
            m_baseSDKInterface = new ChannelSDK();
            m_baseNetResInterface = new BaseNetResInterface();
            m_biInterface = new ChannelBIImplement();
            m_gameChannelInfoInterface = new BaseGameChannelInfo();
        }

        // Enum.Parse also accepts numeric text, so an SDKType entry such as "7" yields an
        // undefined value. Neither branch then runs; on a first call the interfaces stay null and
        // this block is skipped.
        if (null != m_baseSDKInterface)
        {
            // Starts the SDK. The init result is not taken from this no-op callback but from the
            // SetInitCallback registration below.
            m_baseSDKInterface.InitSDK((param) => {
                // Do nothing
            });

            m_baseSDKInterface.SetInitCallback((param) => {
                Debug.Log("init callback called in client");
                // initCallBack is queued through MainThreadExecution.AddExecution instead of being
                // called inside the SDK's callback.
                MainThreadExecution.GetInstance().AddExecution(() => {
                    initCallBack(param);
                });
            });

            // callBack1 receives logout results and callBack2 receives switch-account results;
            // SwitchAccount later replaces callBack2 with its own wrapper.
            m_baseSDKInterface.SetAccountLogoutCallBack(callBack1);
            m_baseSDKInterface.SetSwitchAccountCallBack(callBack2);
        }
    }

    /// <summary>
    /// Resources.Load takes a path under a Resources folder, without the file extension.
    /// </summary>
    static string PlatformSettingPath = "AppConfig/PlatformSetting";
    public void LoadPlatformSetting()
    {
        TextAsset textAsset = Resources.Load<TextAsset>(PlatformSettingPath);
        if (null != textAsset)
        {
            // On failure platformSettingEntity keeps its previous value (null on the first load),
            // and AssignFromSetting then leaves SDKType unchanged.
            platformSettingEntity = PlatformSettingEntity.ParseFromContent(textAsset.bytes);
        }
        else
        {
            Debug.LogError("load platform setting failed");
        }
    }

    void AssignFromSetting()
    {
        if (null != platformSettingEntity)
        {
            string sdkType = platformSettingEntity.SDKType;
            if (string.IsNullOrEmpty(sdkType) == false)
            {
                // This Enum.Parse overload is case-sensitive and needs the member name, for
                // example "enChannelSDK"; an unknown name throws ArgumentException, and nothing
                // here catches it.
                SDKType = (ENSDKType)Enum.Parse(SDKType.GetType(), sdkType);
                Debug.LogFormat("sdk type is: {0}", SDKType);
            }
        }
    }

    public string GetChannel()
    {
        // No null check, so this requires InitSDK to have run.
        return m_baseSDKInterface.GetChannel();
    }

    public void LoadAppConfig(BaseSDKInterface.CallBackTwoParam callBack)
    {
        // The net-resource calls below forward to m_baseNetResInterface unchecked and need InitSDK
        // first.
        m_baseNetResInterface.LoadAppConfig(callBack);
    }

    public List<string> GetResourceUrlList()
    {
        return m_baseNetResInterface.ResourceURLList;
    }

    public void CheckApkVersion(BaseSDKInterface.CallBackThreeParam callback)
    {
        m_baseNetResInterface.CheckApkVersion(callback);
    }

    public void DownloadNewApk(string apkURL, float apkSize)
    {
        m_baseNetResInterface.DownloadNewApk(apkURL, apkSize);
    }

    public string GetProclamationURL()
    {
        return m_baseNetResInterface.ProclamationURL;
    }

    public string GetTcpServerURL()
    {
        return m_baseNetResInterface.GlobalServerURL;
    }

    public string GetHttpServerURL()
    {
        return m_baseNetResInterface.LoginServerURL;
    }

    public void Login(BaseSDKInterface.CallBackOneParam callBack, Action<string> fail)
    {
        Debug.Log("SDK开始登陆");

        // Returns quietly before InitSDK, so neither callBack nor fail is ever invoked in that
        // case.
        if (null == m_baseSDKInterface)
            return;

        m_baseSDKInterface.Login(callBack, fail);
    }

    /// <summary>
    /// serverID defaults to "", which ChannelSDK.GameLogin cannot parse as an int, so channel
    /// builds must pass a numeric ID. The auth URL comes from the net-resource LoginServerURL.
    /// </summary>
    public virtual void GameLogin(BaseSDKInterface.CallBackOneParam callBack, String serverID="")
    {
        Debug.Log("游戏开始登陆");

        if (null == m_baseSDKInterface)
            return;

        m_baseSDKInterface.GameLogin(callBack, serverID, m_baseNetResInterface.LoginServerURL);
    }

    public void DownServerList(BaseSDKInterface.CallBackOneParam callBack)
    {
        Log("下载服务器列表");

        m_baseNetResInterface.DownServerList(callBack);
    }

    public List<ServerItemSDK> GetServerItemList()
    {
        return m_baseNetResInterface.ServerList;
    }

    public void RequestSDKExitClient(BaseSDKInterface.CallBackOneParam callBack)
    {
        // Before InitSDK the request is dropped without logging and without invoking callBack.
        if (null == m_baseSDKInterface)
            return;

        Log("请求SDK退出客户端");

        m_baseSDKInterface.RequestSDKExitClient(callBack);
    }

    public void KillSDKProcess()
    {
        m_baseSDKInterface.KillSDKProcess();
    }

    public bool IsHaveFuncExten(BaseSDKInterface.ENFuncExtenType type)
    {
        return m_baseSDKInterface.IsHaveFuncExten(type);
    }

    public void ShowFuncExten(BaseSDKInterface.ENFuncExtenType type)
    {
        m_baseSDKInterface.ShowFuncExten(type);
    }

    public void ReplaceOrder()
    {
        m_baseSDKInterface.ReplaceOrder();
    }

    public void RequestProductData(BaseSDKInterface.CallBackOneParam callBack)
    {
        Log("开始获取游戏的产品数据");

        m_baseNetResInterface.RequestProductData(callBack);
    }

    public void Pay(BaseSDKInterface.CallBackFourParam callBack, String money, string productID, string productName, string productCount, string serverID, string userID, string pushInfo, int gameCash, int vipLevel)
    {
        Log("开始支付购买产品");

        Log("Pay productId={0} pushInfo={1} balance={2}, vipLevel={3}", productID, pushInfo, gameCash, vipLevel);
        // No null check, so this needs InitSDK. money stays a string here and is parsed by
        // ChannelSDK.Pay.
        m_baseSDKInterface.Pay(callBack, money, productID, productName, productCount, serverID, userID, pushInfo, gameCash, vipLevel);
    }

    public void EnterGame(int serverID, string serverName, string userID, string roleID, string roleName, int roleLevel, int roleVipLevel, bool isCreate = false)
    {
        // Forwards unchecked; ChannelSDK passes isCreate on to the SDK as well.
        m_baseSDKInterface.EnterGame(serverID, serverName, userID, roleID, roleName, roleLevel, roleVipLevel, isCreate);
    }

    public void BI_EnterServer(int serverId, string serverName)
    {
        m_biInterface.BI_EnterServer(serverId, serverName);
    }

    public void BI_EnterGame(int serverID, string serverName, int roleID, string roleName, int roleLevel)
    {
        m_biInterface.BI_EnterGame(serverID, serverName, roleID, roleName, roleLevel);
    }

    public void BI_CreateRole(int serverID, string servername, int roleID, string roleName)
    {
        // The role is first reported to the BI implementation, then enCreateRoleSucc goes to
        // BI_GameEvent as its decimal string "10028".
        m_biInterface.BI_CreateRole(serverID, servername, roleID, roleName);

        BI_GameEvent(PlatformSDKManager.ENCYBI.enCreateRoleSucc.ToString());
    }

    public void BI_Levelup(int serverID, string servername, int roleID, string roleName, int level)
    {
        m_biInterface.BI_Levelup(serverID, servername, roleID, roleName, level);
    }
    public void BI_GameEvent(string eventId)
    {
    }
    /// <summary>
    /// The channel-info getters below forward to m_gameChannelInfoInterface, whose Self or Base
    /// variant depends on SDKType, and they need InitSDK first.
    /// </summary>
    public string AppKey()
    {
        return m_gameChannelInfoInterface.AppKey();
    }

    public string ChannelId()
    {
        return m_gameChannelInfoInterface.ChannelId();
    }

    public string SdkVersionCode()
    {
        return m_gameChannelInfoInterface.SdkVersionCode();
    }

    public string AppVersionCode()
    {
        return m_gameChannelInfoInterface.AppVersionCode();
    }

    public string OS()
    {
        return m_gameChannelInfoInterface.OS();
    }

    public string DeviceId()
    {
        return m_gameChannelInfoInterface.DeviceId();
    }

    public string CmbiChannelId()
    {
        return m_gameChannelInfoInterface.CmbiChannelId();
    }

    public bool IsSDKLogined()
    {
        // Forwards without a null check, so it requires InitSDK.
        return m_baseSDKInterface.IsSDKLogined();
    }

    public void SwitchAccount(Action<string> proxy)
    {
        // Replaces the switch-account callback given to InitSDK, so from this call onward switch
        // results reach proxy as param.ToString() instead of that earlier callback.
        m_baseSDKInterface.SetSwitchAccountCallBack((param) => {
            proxy(param.ToString());
        });
        
        m_baseSDKInterface.SwitchAccount();
    }

    public bool FBShareSupport {
        get {
            // Asks the SDK on every read; nothing is cached.
            return m_baseSDKInterface.FacebookSupport();
        }
    }

    public virtual void AuthSocialAccount(BaseSDKInterface.CallBackTwoParam callback)
    {
        m_baseSDKInterface.AuthSocialAccount(callback);
    }

    public virtual void Share(ENRalvilorShareType shareType, string shareURL, string sharePictureURL, string shareTitle, string shareContent, BaseSDKInterface.CallBackTwoParam callback)
    {
        m_baseSDKInterface.Share(shareType, shareURL, sharePictureURL, shareTitle, shareContent, callback);
    }

    public virtual void ShareLocalPicture(BaseSDKInterface.CallBackOneParam callBack, ENRalvilorShareType shareType, string picturePath)
    {
        Log("分享图片");
        m_baseSDKInterface.ShareLocalPicture(callBack, shareType, picturePath);
    }

    public virtual void RequestInvitableFriends(BaseSDKInterface.CallBackThreeParam callback)
    {
        m_baseSDKInterface.RequestInvitableFriends(callback);
    }

    public virtual void RequestPlayingFriends(BaseSDKInterface.CallBackThreeParam callback)
    {
        m_baseSDKInterface.RequestPlayingFriends(callback);
    }

    public virtual void InviteFriend(string inviteMessage, string indexList, BaseSDKInterface.CallBackThreeParam callback)
    {
        m_baseSDKInterface.InviteFriend(inviteMessage, indexList, callback);
    }

    public void ForceUpdate()
    {
        m_baseSDKInterface.ForceUpdate();
    }

    public void CreateRoleTracking(string serverID, string roleID, string roleName)
    {
        m_baseSDKInterface.CreateRoleTracking(serverID, roleID, roleName);
    }

    /// <summary>
    /// 比较游戏版本号
    /// </summary>
    /// <param name="serverVersion">Server version.</param>
    public bool CompareGameVersion(string serverVersion)
    {
        Debug.Log("server version is " + serverVersion);
        // Throws if platformSettingEntity is null, which happens when the setting resource did not
        // load.
        Debug.Log("game version is " + platformSettingEntity.GameVersion);

        string gameVersion = platformSettingEntity.GameVersion;
        // Only exact equality counts: "1.0.2" against "1.0.2" is true, and "1.0.10" against
        // "1.0.9" is false, with no ordering of versions. string.Compare uses the current culture
        // and is case-sensitive; two nulls compare equal.
        return string.Compare(serverVersion, gameVersion) == 0;
    }

}

/// <summary>
/// Package name=XX
/// AppID=XX
/// AppKey=XX
/// CMBi SDK=XX
/// FLYER_DEV_KEY=XX
/// Bugly Key=XX
/// Client ID(Google 登录)=XX
/// P12 Password =XX
/// Game Version=XX
/// Language=XX
/// </summary>
public class PlatformSettingEntity
{
    //SDK类型
    public string SDKType = null;
    
    //包名
    public string PackageName = null;
    
    //应用ID
    public string AppID = null;
    
    //应用key
    public string AppKey = null;
    
    //AppFlyer
    public string FLYER_DEV_KEY = null;
    
    //bugly key
    public string BuglyKey = null;
    
    //Client ID（google登录）
    public string ClientID = null;
    
    //P12 Password
    public string P12Password = null;
    
    //游戏版本
    public string GameVersion = null;
    
    //本地语言
    public string Language = null;
    
    /// <summary>
    /// Private, so ParseFromContent is the only way to obtain an instance.
    /// </summary>
    private PlatformSettingEntity() { }

    /// <summary>
    /// Reads the content line by line. Each line not starting with "//" is split on '=', and the
    /// first part names a public field that receives the second part; for example,
    /// "GameVersion=1.2.3" sets GameVersion to "1.2.3". Fields never set stay null, and a repeated
    /// key keeps its last value.
    /// </summary>
    public static PlatformSettingEntity ParseFromContent(byte[] content)
    {
        PlatformSettingEntity enty = new PlatformSettingEntity();
        Type type = enty.GetType();

        using (var ms = new System.IO.MemoryStream(content))
        {
            using (var sr = new System.IO.StreamReader(ms))
            {
                string contentLine = null;
                while ((contentLine = sr.ReadLine()) != null)
                {
                    if (contentLine.StartsWith("//") == false)
                    {
                        // Text after a second '=' is dropped, so "AppKey=ab=cd" stores "ab".
                        // Nothing is trimmed, so "AppID = x" looks up the name "AppID " and fails.
                        string[] arr = contentLine.Split(new char[] { '=' });
                        // Lines without '=', blank lines included, are skipped.
                        if (arr.Length < 2)
                            continue;
                        string fieldName = arr[0];
                        string fieldValue = arr[1];

                        // GetField matches the exact, case-sensitive name of a public field;
                        // unknown keys are logged and otherwise ignored.
                        System.Reflection.FieldInfo field = type.GetField(fieldName);
                        if (null != field)
                        {
                            // Every field is a string, so the raw text is stored without
                            // conversion.
                            field.SetValue(enty, fieldValue);
                        }
                        else
                        {
                            Debug.LogFormat("get field {0} failed", fieldName);
                        }
                    }
                }
            }
        }

        return enty;
    }
}
