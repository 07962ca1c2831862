/*
 * Drives the login flow as a singleton state. OnEnter shows a progress UI, ensures a persistent
 * image-cache object, subscribes to server responses and either initializes the platform SDK or
 * reuses it after an account switch. Each success then triggers the next step through callbacks:
 * app config, asset manifest, base tables loaded at most once, a one-time policy notice, SDK
 * login, a fresh TCP connect and login, a version check, the player list and one status query per
 * server. OnPropertyChanged receives the server replies that advance this chain, and OnExit
 * unsubscribes and tears the login UI down. The progress bar moves by random steps and shows 100%
 * only on an explicit completion call.
 */
using System.Collections.Generic;
using LoginServer_Player_Messages;
using Protocol;
using UnityEngine;
using System;
using FlatBuffers;

public class StateLogin : State
{
    private static StateLogin _instance;


    UIUpdataGame m_updateUI;

    /// <summary>
    /// Created on first access and parented under the UI node at /MainGame/UI Root/LayerMain, which
    /// must exist. OnExit destroys it and clears the field, so the next access builds a new one.
    /// </summary>
    UIUpdataGame UpdateUI
    {
        get
        {
            if (m_updateUI == null)
            {
                m_updateUI = UIUpdataGame.LoadSelf();
                GameObject loginMain = GameObject.Find("/MainGame/UI Root/LayerMain");
                m_updateUI.SetParent(loginMain.transform);
                m_updateUI.LocalScale = Vector3.one;
                m_updateUI.LocalPosition = Vector3.zero;
            }
            return m_updateUI;
        }
    }


    /// <summary>
    /// Counts server-status replies; reset to 0 before the queries go out and compared with
    /// all_Players.Count to detect when every reply has arrived.
    /// </summary>
    private int QueryNum = 0;
    
    /// <summary>
    /// One entry per player (server id, player id, level); status and server name are filled in
    /// later from status replies.
    /// </summary>
    public List<PlayState> all_Players = new List<PlayState>();

    public PlayState curLoginPlayer;

    public static int SkipGuide = 0; //不直接显示引导

    private bool IsLoginSuccess = false;

    public static StateLogin Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StateLogin();
            }
            return _instance;
        }
    }


    /// <summary>
    /// Keeps base tables from loading again when the state is re-entered; on later passes
    /// OnAssetManifestLoaded calls OnBaseTableLoaded directly.
    /// </summary>
    private bool loadTable = false;

    /// <summary>
    /// At 1 or more the bar fills to 100%. Otherwise a random step between 0.05 and progress is
    /// added, and any result of 1 or more is lowered to 0.95, so only a completion call shows 100%.
    /// Example: 0.90 plus 0.07 gives 0.97, and 0.95 plus 0.07 becomes 0.95.
    /// </summary>
    public void UpdateProgress(float progress=0.07f)
    {
        if (progress >= 1)
        {
            UpdateUI.m_upDataGame_Slider.value = 1;
            UpdateUI.m_upDataGame_Label.text = 100 + "%";
        }
        else
        {
            float thisPro = UpdateUI.m_upDataGame_Slider.value + UnityEngine.Random.Range(0.05f, progress);
            if (thisPro >= 1)
                thisPro = 0.95f;
            UpdateUI.m_upDataGame_Slider.value = thisPro;
            // The label truncates: 0.957 shows "95%".
            UpdateUI.m_upDataGame_Label.text = (int)(thisPro * 100) + "%";
        }
    }

    public override void OnEnter()
    {
        base.OnEnter();

        UpdateUI.ShowWindow();
        // Found by name and marked DontDestroyOnLoad, so re-entering login does not create a
        // second cache object.
        GameObject go = GameObject.Find("NetImageCache_Archery");
        if (go == null)
        {
            GameObject gameObj = new GameObject("NetImageCache_Archery");
            GameObject.DontDestroyOnLoad(gameObj);
            gameObj.AddComponent<NetImageCache>();
        }

        // Paired with RemoveReceiver in OnExit; this is what routes server replies into
        // OnPropertyChanged.
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyName.SERVER_RESPONSE, OnPropertyChanged);
        // Both environment settings changed here are reversed in OnExit.
        NatureEnvironment.LightPowerEnchange = false;

        CameraLayerCullSettings.EnableCullDistance(false);

        //当切换账号时，不需要再次初始化
        if (!PlatformSDKManager.GInstance.IsSDKInited)
        {
            // The init result arrives through SetInitCallback and goes to InitSDKCallBack; the
            // logout and switch-account callbacks only log.
            PlatformSDKManager.GInstance.InitSDK((object onj) => { }, AccountLogoutCallBack, SwitchAccountCallBack);
            PlatformSDKManager.GInstance.SetInitCallback((param) => { InitSDKCallBack(param); });

        }
        else
        {
            Debug.Log("start switch login");
            // The SDK is already initialized, as on an account switch, so the flow continues as if
            // init had just succeeded.
            InitSDKCallBack(true);
        }
    }


    /// <summary>
    /// Dispatches on eventType, and eventObj must be the matching reply type or the cast throws.
    /// </summary>
    private void OnPropertyChanged(int objectID, int eventType, IPropertyObject obj, System.Object eventObj)
    {
        switch (eventType)
        {
            case (int)PropertyName.NOTIFY_GET_SERVER_STATUS:
                // Incremented before matching, so a reply whose server id matches no entry still
                // counts toward the total.
                QueryNum++;
                var serverStatus = (LoginServer_Player_Messages.GetServerStatusReply)eventObj;
                for (int i = 0; i < all_Players.Count; i++)
                {
                    if (serverStatus.Server.Value.ServerID == all_Players[i].sid)
                    {
                        all_Players[i].state = serverStatus.Server.Value.ServerStatus;
                        all_Players[i].sname = serverStatus.Server.Value.ServerName;
                        break;
                    }
                }
                // Once the reply count equals the list size, the progress UI is destroyed and the
                // server list is refreshed. With no players, no status query is sent and this
                // never runs; the recommended-server reply covers that case.
                if (QueryNum == all_Players.Count)
                {
                    UpdateUI.Destroy(true,true);
                    UILogin.LoadSelf().RefreshServer();
                }
                break;
            // Requested only when no player was found; replaces the list with a single entry for
            // the recommended server, leaves pid and plevel unset and selects it.
            case (int)PropertyName.NOTIFY_GET_RECOMEND_SERVER:
                LoginServer_Player_Messages.GetRecomendServerReply recomend = (LoginServer_Player_Messages.GetRecomendServerReply)eventObj;
                all_Players.Clear();
                PlayState ps = new PlayState();
                ps.sid = recomend.Server.Value.ServerID;
                ps.sname = recomend.Server.Value.ServerName;
                ps.state = recomend.Server.Value.ServerStatus;
                all_Players.Add(ps);
                curLoginPlayer = ps;
                UpdateUI.Destroy(true,true);
                UILogin.LoadSelf().RefreshServer();
                break;

            // Server login succeeded: the bar is filled and the game version is requested next.
            case (int)PropertyName.NOTIFY_LOGIN_SUCCESS:
            {
                UpdateProgress(1);
                GetVersionCodeFromServer();
                break;
            }


            case (int)PropertyName.NOTIFY_GET_PLAYERS:
                LoginServer_Player_Messages.GetPlayersReply _GetPlayerReplay = (LoginServer_Player_Messages.GetPlayersReply)eventObj;
                all_Players.Clear();
                curLoginPlayer = null;
                // When the last used server is found, its first player is chosen and the rest
                // are still added. When it is not found, the last player in the list is chosen.
                int _ServerID = PlayerPrefs.GetInt("LastServerId", -1);
                Debug.Log("RetCode: " + _GetPlayerReplay.RetCode + " LastServerId: " + _ServerID + " PlayersLength: " + _GetPlayerReplay.PlayersLength);
                for (int i = 0; i < _GetPlayerReplay.PlayersLength; i++)
                {
                    LoginServer_Player_Messages.PlayerInfo _PlayerInfo = _GetPlayerReplay.Players(i).Value;
                    PlayState _curPlay = new PlayState();
                    _curPlay.sid = _PlayerInfo.ServerID;
                    _curPlay.pid = _PlayerInfo.PlayerID;
                    _curPlay.plevel = _PlayerInfo.Level;
                    all_Players.Add(_curPlay);
                    if (curLoginPlayer == null && _ServerID == _curPlay.sid)
                    {
                        curLoginPlayer = _curPlay;
                    }
                }
                if (curLoginPlayer == null && all_Players.Count > 0)
                    curLoginPlayer = all_Players[all_Players.Count - 1];
                /////////////////////////当是第一次登录时////////////////////
                if (curLoginPlayer == null)
                {
                    AG_TcpManager.Singleton.SendGetRecomendServer();
                }
                /////////////////////////当是第一次登录时////////////////////
                QueryNum = 0;
                // QueryNum is reset just above so the count starts fresh for this round. One query
                // goes out per entry, so entries that share a server id each send a query; each
                // reply updates only the first entry with that id, but every reply is counted.
                for (int i = 0; i < all_Players.Count; i++)
                {
                    AG_TcpManager.Singleton.SendGetServerStatus(all_Players[i].sid);
                }
                break;
            case (int)PropertyName.NOTIFY_GET_VERSION:
                LoginServer_Player_Messages.GetGameVersionReply _GetVersion = (LoginServer_Player_Messages.GetGameVersionReply)eventObj;
                OnVerisonGotFromServer(_GetVersion.Version);
                break;

        }
    }


    private void LoadAppConfig(object param)
    {
        //切换到 主线程 去获取AppConfig
        MainThreadExecution.GetInstance().AddExecution(() =>
        {
            // The reply is passed to RequestAppConfigCallBack.
            PlatformSDKManager.GInstance.LoadAppConfig(RequestAppConfigCallBack);
        });
    }

    /// <summary>
    /// Marks the SDK as initialized and stores the token for the network layer, so a later
    /// StartLogin skips SDK login and reuses it. Any existing TCP connection is dropped before a
    /// new one is started that sends login.
    /// </summary>
    private void LoginSDKLoginCallback(object param)
    {

        PlatformSDKManager.GInstance.IsSDKInited = true;
        string sdktoken = param.ToString();
        ClientNet.SdkToken = sdktoken;
        Debug.Log("ticket received");
        AG_TcpManager.Singleton.DisClient();
        AG_TcpManager.Singleton.StartClientAndSendLogin(false);
    }

    private void LoginFailCallback(string msg)
    {
        //切换到 主线程 提示用户
        MainThreadExecution.GetInstance().AddExecution(() =>
        {
            string alertMsg = "SDK Login Failed...";

            string comfirmStr = TableManager.LangTable.GetLang(LangKey.UI_Confirm);
            string cancelStr = TableManager.LangTable.GetLang(LangKey.UI_Cancel);

            UIMessage.ShowTwo(0, alertMsg, comfirmStr, cancelStr, (btnText) =>
            {
                // Confirm retries SDK login with the same callbacks, so another failure shows this
                // prompt again; cancel quits the application.
                PlatformSDKManager.GInstance.Login(LoginSDKLoginCallback, LoginFailCallback);
                return true;
            }, (btnText) =>
            {
                Application.Quit();
                return true;
            });
        });
    }

    public void InitSDKCallBack(object param)
    {
        // param must be a boxed bool. On failure IsSDKInited is cleared and the flow stops with
        // only a log entry.
        bool success = (bool)param;
        //初始化SDK成功
        if (success)
        {
            Debug.Log("SDK初始化成功");
            LoadAppConfig(param);
        }
        else
        {
            PlatformSDKManager.GInstance.IsSDKInited = false;
            Debug.LogError("SDK初始化失败");
        }
    }

    //获取AppConfig数据
    public void RequestAppConfigCallBack(object param, object message)
    {
        //判断参数
        BaseNetResInterface.ENRequestAppConfig type = (BaseNetResInterface.ENRequestAppConfig)param;
        // On success the bar moves one random step and the asset manifest load starts; on failure
        // the flow stops with a log entry.
        if (type == BaseNetResInterface.ENRequestAppConfig.enSuccess)
        {
            UpdateProgress(0.07f);
            Debug.Log("AppConfig Loading Success...");
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadMainBundleManifest(OnAssetManifestLoaded));
        }
        else
        {
            Debug.LogError("AppConfig/AppConfig 文件不存在！");
        }

    }

    void OnAssetManifestLoaded(string errorMsg)
    {
        // A null or empty errorMsg means success. HUD and Lua data are initialized on every call,
        // but base tables are loaded only the first time.
        if (string.IsNullOrEmpty(errorMsg))
        {
            HUDTextManager.Instance.PreLoadResource();
            LuaManager.Instance.InitLuaData();
            if (!loadTable)
            {
                TableManager.LoadBase(MainGame.Singleton.MainScript, OnBaseTableLoaded);
                loadTable = true;
            }
            else
            {
                OnBaseTableLoaded(string.Empty);
            }
            Debug.Log("AssetManifest Loading Success...");
        }
        else
        {
            Debug.LogError("OnAssetManifestLoaded:" + errorMsg);
        }
    }

    private void CheckRuleAgree()
    {
        // Shows the notice only while the PlayerPrefs flag is 0. Accepting stores 1 so later
        // launches skip it, then starts login; declining quits.
        int isNotice = PlayerPrefs.GetInt("NutsPolicy", 0);
        if (isNotice == 0)
        {
            UIMessageNotice.LoadSelf().ShowWindow();
            UIMessageNotice.GetInstance().InitCallback(() => {
                PlayerPrefs.SetInt("NutsPolicy", 1);
                UIMessageNotice.Cleanup();
                StartLogin();
            }, () => {
                Application.Quit();
            });
        }
        else
        {
            StartLogin();
        }
    }

    private void OnBaseTableLoaded(string errorMsg)
    {
        if (string.IsNullOrEmpty(errorMsg))
        {
            Debug.Log("TableData Loading Success...");
            // Fills the bar before the notice or login step, so it shows 100% while the player
            // answers the notice or SDK login runs.
            UpdateProgress(1f);
            CheckRuleAgree();
        }
        else
        {
            Debug.LogError("Error OnBaseTableLoaded:" + errorMsg);
        }
    }

    void GetVersionCodeFromServer()
    {
        Debug.Log("start get version info from server");
        // Builds a GetGameVersion message with 0 as its argument; Finish must come before
        // SizedByteArray, which returns only the bytes used. The reply is handled in the
        // NOTIFY_GET_VERSION case.
        FlatBufferBuilder builder = new FlatBufferBuilder(1);
        var message = GetGameVersion.CreateGetGameVersion(builder, 0);
        builder.Finish(message.Value);
        byte[] buffer = builder.SizedByteArray();
        AG_TcpManager.Singleton.clientManager.AsyncSendMessage(buffer, (int)ProtocolServer.GetGameVersion);
    }

    void OnVerisonGotFromServer(String version)
    {
        Debug.Log("version info got from server");
        // A matching version requests the player list for this OS code; otherwise a one-button
        // dialog triggers a forced update and quits.
        if (PlatformSDKManager.GInstance.CompareGameVersion(version))
        {
            Debug.Log("version compare success");
            AG_TcpManager.Singleton.SendGetPlayers((ushort)UnityUtil.GetOSCode());
        }
        else
        {
            string title = TableManager.LangTable.GetLang(970);
            string button = TableManager.LangTable.GetLang(969);
            UIMessage.ShowOne(title, button, (String _) =>
            {
                PlatformSDKManager.GInstance.ForceUpdate();
                Application.Quit();
                return true;
            });
        }
    }

    void StartLogin()
    {
        // Uses SDK login when not yet initialized; otherwise the stored token is reused, which
        // repeats the TCP login without prompting.
        if (!PlatformSDKManager.GInstance.IsSDKInited)
        {
            PlatformSDKManager.GInstance.Login(LoginSDKLoginCallback, LoginFailCallback);
        }
        else
        {
            LoginSDKLoginCallback(ClientNet.SdkToken);
        }
    }



    public override void OnFixedUpdate()
    {
        // ClientNet is updated here on each fixed step, unlike in StateGameEditor.
        base.OnFixedUpdate();
        EffectManager.Instance.Update();
        ClientNet.Singleton.Update();
        ActorManager.Instance.FixedUpdate();
        MainGame.Singleton.CameraControl.Update();
    }


    public override void OnExit()
    {
        // Reverses OnEnter: removes the receiver, restores the light and cull settings, cleans up
        // the login windows and destroys the progress UI. Clearing m_updateUI makes UpdateUI build
        // a new one next time; the singleton and all_Players are kept.
        PropertyNotifyManager.Singleton.RemoveReceiver((int)PropertyName.SERVER_RESPONSE, OnPropertyChanged);
        NatureEnvironment.LightPowerEnchange = true;
        CameraLayerCullSettings.EnableCullDistance(true);
        UIMessage.Cleanup();
        UILogin.Cleanup();
        UILoginSelect.Cleanup();
        UILoginCreate.Cleanup();
        if (m_updateUI != null)
        {
            m_updateUI.Destroy(true,true);
            m_updateUI = null;
        }
        base.OnExit();
    }


    /// <summary>
    /// 账号注销回调
    /// 
    /// 当用户注销账号成功时会收到该回调
    /// 如遇到游戏服务器返回登录失败，同样需要游戏通知SDK直接注销账号
    /// 重新弹出登录界面重新登录
    /// </summary>
    /// <param name="param">
    /// type: int类型,返回该次回调的状态码
    /// 
    /// AccountLogoutStateFailed		= -1,  // 账号注销失败
    /// AccountLogoutStateSuccess		= 0,   // 账户注销成功
    /// </param>
    public static void AccountLogoutCallBack(object param)
    {
        // Both outcomes are only logged; this callback does not restart login.
        BaseSDKInterface.ENAccountLogoutType type = (BaseSDKInterface.ENAccountLogoutType)param;
        if (type == BaseSDKInterface.ENAccountLogoutType.enAccountLogoutSuccess)
        {
            PlatformSDKManager.Log("账号注销成功");
        }
        else
        {
            PlatformSDKManager.Log("账号注销失败");
        }
    }

    /// <summary>
    /// 切换账号回调
    /// </summary>
    /// <param name="param">
    /// type: int类型,返回该次回调的状态码
    /// 
    ///  SwitchAccountStateFailed		= -1,	// 切换账号失败
    ///  SwitchAccountStateSuccess		= 0,	// 切换账号成功
    /// </param>
    public static void SwitchAccountCallBack(object param)
    {
        // Both outcomes are only logged here.
        BaseSDKInterface.ENSwitchAccountType type = (BaseSDKInterface.ENSwitchAccountType)param;
        if (type == BaseSDKInterface.ENSwitchAccountType.enSwitchAccountSuccess)
        {

            PlatformSDKManager.Log("切换账号成功");
        }
        else
        {
            PlatformSDKManager.Log("切换账号失败");
        }
    }

    public static string gameID = string.Empty;

    public static Transform LoginCamera
    {
        get
        {
            // Searched by name on every access; returns null when SceneCameras is absent and
            // otherwise whatever the child lookup finds.
            GameObject cameras = GameObject.Find("SceneCameras");
            if (cameras != null)
            {
                var xuanjiao = UnityUtil.FindChild(cameras.transform, "Cameraxuanjue");
                return xuanjiao;
            }
            return null;
        }
    }

    //摄像头切换
    void CallCameraChange()
    {
        // Activates the login camera, restarts its CameraCopyToMain with fadeTime -1, and plays
        // the Cameradenglu clip only when the Animation component has that clip.
        Transform xuanjiao = LoginCamera;
        if (xuanjiao != null)
        {
            xuanjiao.gameObject.SetActive(true);

            CameraCopyToMain ccp = xuanjiao.GetComponent<CameraCopyToMain>();
            if (ccp != null)
            {
                ccp.enabled = true;
                ccp.fadeTime = -1;
                ccp.StartPlay();

            }
            Animation ani = xuanjiao.GetComponent<Animation>();
            if (ani != null && ani.GetClip("Cameradenglu"))
            {
                ani.Play("Cameradenglu");

            }
        }
    }
}
