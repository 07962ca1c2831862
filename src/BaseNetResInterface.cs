/*
 * Drives the startup network steps: loading the bundled app config, asking the global server
 * whether a new APK is needed, downloading and installing that APK, and fetching the server list.
 * The public entry methods store a result callback in a field and start a coroutine on the main
 * game object, because this class is not a MonoBehaviour; the coroutines report back through those
 * stored callbacks. The version check fills the shared URL fields and the server list URL. So
 * LoadAppConfig has to run before it, to supply GlobalServerURL, and the version check has to run
 * before DownServerList.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Net;

public class BaseNetResInterface
{
    /// <summary>
    /// Status codes passed as the first argument of the three-argument APK callback.
    /// </summary>
    public enum ENCheckApkVersion
    {
        enSuccess = 0,
        enCheckFailed = 1,
        enNeedDownload = 2,
        enDownloading = 3,
        enDownloadFailed = 4,
    }

    public enum ENRequestAppConfig
    {
        enSuccess = 0, 
        enFail = 1,
    }

    public enum ENDownServerListType
    {
        enDownServerListSuccess = 0,
        enDownServerListFail = 1,
    }

    public enum ENRequestProductDataType
    {
        enRequestProductDataSuccess = 0,
        enRequestProductDataFail = 1,
    }

    /// <summary>
    /// 检查Apk版本回调
    /// </summary>
    private BaseSDKInterface.CallBackThreeParam CheckApkVersionResult;

    /// <summary>
    /// 下载服务器列表回调
    /// </summary>
    private BaseSDKInterface.CallBackOneParam DownloadServerListResult;

    /// <summary>
    /// Resource bundle URLs: LoadAppConfig appends ABUrl, and a non-empty res_list from the version
    /// check replaces the whole list with a single entry.
    /// </summary>
    public List<string> ResourceURLList = new List<string>();
    public List<ServerItemSDK> ServerList = new List<ServerItemSDK>();
    public string ProclamationURL = string.Empty;
    public string ActivityServerURL = string.Empty;
    public string AccountServerURL = string.Empty;

    /// <summary>
    /// Empty until a version check response carries a non-empty server_list; DownloadServerList
    /// requests whatever it holds.
    /// </summary>
    private string ServerListURL = string.Empty;

    public string LoginServerURL = string.Empty;

    public string GlobalServerURL = string.Empty;

    #region Apk下载

    /// <summary>
    /// Shared between the WebClient event handlers and the DownloadApk coroutine, which polls them;
    /// DownloadApk resets all three before each download.
    /// </summary>
    private int m_webClientProgressPercentage;
    private bool m_isWebClientDownloadCompelete;
    private string m_webClientDownloadError = string.Empty;

    public void DownloadFile(string url, string localPath)
    {
        // Progress and completion arrive through events, so this method returns at once and the
        // caller has to watch the fields.
        WebClient client = new WebClient();
        client.DownloadProgressChanged += (sender, e) =>
            {
                m_webClientProgressPercentage = e.ProgressPercentage;
            };
        client.DownloadFileCompleted += (sender, e) =>
            {
                // Completion is flagged on error as well as on success; only the error text tells
                // the two outcomes apart.
                m_isWebClientDownloadCompelete = true;
                if (e.Error != null)
                {
                    m_webClientDownloadError = e.Error.Message;
                }
                else
                {
                    m_webClientDownloadError = string.Empty;
                }
            };
        client.DownloadFileAsync(new Uri(url), localPath);
    }

    #endregion

    #region 服务器列表和公告

    /// <summary>
    /// Relies on DownServerList having stored the result callback first; the list is parsed before
    /// the success callback, so it is ready when the caller reads it.
    /// </summary>
    public IEnumerator DownloadServerList()
    {
        WWW w = new WWW(ServerListURL);
        yield return w;
        if (w.isDone && string.IsNullOrEmpty(w.error))
        {
            ReadServerConfig(w);
            w.Dispose();
            w = null;
            DownloadServerListResult(ENDownServerListType.enDownServerListSuccess);
        }
        else
        {
            w.Dispose();
            w = null;
            DownloadServerListResult(ENDownServerListType.enDownServerListFail);
        }
    }

    /// <summary>
    /// Parses an INI-style config and rebuilds ServerList from the keys /Servers/1, /Servers/2 and
    /// so on, stopping at the first missing number.
    /// </summary>
    public void ReadServerConfig(WWW w)
    {
        Dictionary<string, string> section = new Dictionary<string, string>();
        TinyConfig.ReadConfigs(w.bytes, section, true);
        string key = string.Empty;
        ServerList.Clear();

        // The bound of 102400 only caps the loop; normally it ends at the first gap in numbering.
        for (int i = 1; i < 1024 * 100; i++)
        {
            key = "/Servers/" + i;
            if (!section.ContainsKey(key))
            {
                break;
            }
            string str = section[key];
            string[] data = str.Split('|');
            // Entries with fewer than five fields are skipped, but numbering continues, so a later
            // valid entry keeps its own index.
            if (data.Length < 5)
            {
                continue;
            }
            // Example: "Alpha|101|35|host|8000" gives name Alpha, id 101, load 35, address host
            // and port 8000; a numeric field that fails to parse stays 0, and fields after the
            // fifth are ignored.
            ServerItemSDK info = new ServerItemSDK();
            info.Index = i;
            // State 2 and online true are set for every parsed server rather than read from the
            // config.
            info.ServerState = 2;
            info.ServerName = data[0];
            int.TryParse(data[1], out info.ServerID);
            int.TryParse(data[2], out info.ServerLoadPercent);
            info.FEIP = data[3];
            int.TryParse(data[4], out info.FEPort);
            info.IsOnline = true;
            ServerList.Add(info);
        }
    }
    #endregion

    #region 获取本地资源版本

    /// <summary>
    /// Reads the version file from streaming assets and then reports enSuccess with empty text and
    /// 0 whether or not the read failed; a failure only goes to the log.
    /// </summary>
    public IEnumerator GetLocalVersion()
    {
        string fileURL = ResourceManager.Instance.StreamingAssetsUrl + ResourceManager.Instance.GameVersionFileName;
        WWW w = new WWW(fileURL);
        yield return w;
        VersionInfo localVersion = new VersionInfo();
        if (!string.IsNullOrEmpty(w.error))
        {
            Debug.LogErrorFormat("BaseNetResInterface GetLocalVersion URL: {0}, Error: {1}", fileURL, w.error);
        }
        else
        {
            localVersion.Load(w.bytes);
        }
        CheckApkVersionResult(ENCheckApkVersion.enSuccess, string.Empty, 0f);
    }

    #endregion

    #region 检查游戏版本

    /// <summary>
    /// Posts the version, the SDK type as an integer, the platform and the channel to the global
    /// server; the script path is appended straight to GlobalServerURL, so that URL must already
    /// end with a separator.
    /// </summary>
    public IEnumerator CheckGameVersion(VersionInfo info)
    {
        string platform = string.Empty;
        platform = "Android";

        // Example body: version=1.2.0&sdk_type=3&platform=Android&popularizing_channel=self.
        string postData = string.Format("version={0}&sdk_type={1}&platform={2}&popularizing_channel={3}",
                                      info.GameVersion,
                                      (int)PlatformSDKManager.GInstance.SDKType,
                                      platform,
                                      PlatformSDKManager.GInstance.GetChannel());         //渠道ID

        string url = string.Format("{0}{1}", GlobalServerURL, "game/check_version.php");
        WWW w = new WWW(url, Encoding.UTF8.GetBytes(postData));
        yield return w;
        if (!string.IsNullOrEmpty(w.error))
        {
            Debug.LogErrorFormat("BaseNetResInterface CheckGameVersion URL: {0}, Error: {1}", url, w.error);
            CheckApkVersionResult(ENCheckApkVersion.enCheckFailed, string.Empty, 0f);
        }
        else
        {
            // Backslashes are stripped from the whole response before JSON parsing.
            string response = Encoding.UTF8.GetString(w.bytes, 0, w.bytes.Length).Replace("\\", string.Empty);
            Debug.LogFormat("BaseNetResInterface CheckGameVersioin Response: {0}", response);
            string apkURL = null;
            try
            {
                LitJson.JsonData jd = LitJson.JsonMapper.ToObject(response);
                // A status of 0 means the APK is current; any other value requires apk_url and
                // apk_size, with the size sent as a string and parsed to a float.
                if ((int)jd["status"] == 0)
                {
                    CheckApkVersionResult(ENCheckApkVersion.enSuccess, string.Empty, 0f);
                }
                else
                {
                    apkURL = (string)jd["apk_url"];
                    float apkSize = float.Parse((string)jd["apk_size"]);
                    CheckApkVersionResult(ENCheckApkVersion.enNeedDownload, apkURL, apkSize);
                }
                if (jd.Keys.Contains("enable_recharge"))
                {
                    int enableRecharge = (int)jd["enable_recharge"];
                }
                // The callback above runs before these keys are read, so code inside it still sees
                // the URL fields from before this response.
                if (jd.Keys.Contains("server_list"))
                {
                    string serverList = (string)jd["server_list"];
                    if (!string.IsNullOrEmpty(serverList))
                    {
                        Debug.LogFormat("BaseNetResInterface CheckGameVersioin Server List URL: {0}", serverList);
                        ServerListURL = serverList;
                    }
                }
                if (jd.Keys.Contains("res_list"))
                {
                    string resList = (string)jd["res_list"];
                    if (!string.IsNullOrEmpty(resList))
                    {
                        Debug.LogFormat("BaseNetResInterface CheckGameVersioin ResList: Response: {0}", resList);
                        ResourceURLList.Clear();
                        ResourceURLList.Add(resList);
                    }
                }
               
                // These URL keys overwrite their fields even with an empty value, unlike
                // server_list and res_list.
                if (jd.Keys.Contains("proclamation_url"))
                {
                    ProclamationURL = (string)jd["proclamation_url"];
                }
                if (jd.Keys.Contains("login_server_url"))
                {
                    LoginServerURL = (string)jd["login_server_url"];
                }
                if (jd.Keys.Contains("activity_server_url"))
                {
                    ActivityServerURL = (string)jd["activity_server_url"];
                }
                if (jd.Keys.Contains("account_server_url"))
                {
                    AccountServerURL = (string)jd["account_server_url"];
                }
            }
            catch (Exception exception)
            {
                // A missing key, a wrong type or a bad number lands here; if the status callback
                // has already run, the caller then receives a second callback with enCheckFailed.
                Debug.LogErrorFormat("BaseNetResInterface CheckGameVersioin Parse Response Exception: {0}, {1}", exception.Message, exception.StackTrace);
                CheckApkVersionResult(ENCheckApkVersion.enCheckFailed, string.Empty, 0f);
            }
        }
    }

    #endregion

    

    #region 加载AppConfig

    /// <summary>
    /// 先加载本地的APPConfig, 如果有ABUrl，则刷新本地的ABUrl
    /// </summary>
    public virtual void LoadAppConfig(BaseSDKInterface.CallBackTwoParam callback)
    {
        // Loaded from a Resources folder; if it is missing, the callback gets enFail and no field
        // changes.
        TextAsset appScript = Resources.Load("AppConfig/AppConfig") as TextAsset;
        if (null == appScript)
        {
            Debug.LogErrorFormat("BaseNetResInterface LoadAppConfig File Missed!");
            callback(ENRequestAppConfig.enFail, string.Empty);
            return;
        }

        Dictionary<string, string> section = new Dictionary<string, string>();
        TinyConfig.ReadConfigs(appScript.bytes, section, true);
        // Keys are looked up with a leading slash, for example /ABUrl.
        if (section.ContainsKey("/ABUrl"))
        {
            string abUrl = section["/ABUrl"];
            ResourceManager.Instance.SetWebUrl(abUrl);
            ResourceURLList.Add(abUrl);
            DebugLog.Log("ABUrl={0}", abUrl);
        }
        if (section.ContainsKey("/LoginServerUrl"))
        {
            LoginServerURL = section["/LoginServerUrl"];
            Debug.LogFormat("LoginServerUrl Url={0}", LoginServerURL);
        }
        if (section.ContainsKey("/GlobalServerUrl"))
        {
            GlobalServerURL = section["/GlobalServerUrl"];
            // The global server URL is also copied into the TCP address setting.
            NetworkConfig.tcpIpAddress = GlobalServerURL;
            Debug.LogFormat("tcpIpAddress ={0}", GlobalServerURL);
        }
        if (section.ContainsKey("/GlobalPort"))
        {
            // int.Parse throws on a non-numeric port, and then the callback below is never
            // reached.
            NetworkConfig.ipPort = int.Parse(section["/GlobalPort"]);
            Debug.LogFormat("ipPort ={0}", NetworkConfig.ipPort);
        }

        // Success is reported even when none of the keys are present.
        callback(ENRequestAppConfig.enSuccess, string.Empty);
    }

    #endregion

    #region 请求商品信息

    public virtual void RequestProductData(BaseSDKInterface.CallBackOneParam callBack)
    {
        // Reports success at once; nothing is requested here.
        callBack(ENRequestProductDataType.enRequestProductDataSuccess);
    }
    #endregion
    #region MonoBehaviours

    public virtual Coroutine StartCoroutine(IEnumerator routine)
    {
        // Coroutines run on the main game singleton, so they stop if that object is destroyed or
        // deactivated.
        return MainGame.Singleton.StartCoroutine(routine);
    }

    /// <summary>
    /// 检查Apk版本
    /// </summary>
    public virtual void CheckApkVersion(BaseSDKInterface.CallBackThreeParam callback)
    {
        // The stored callback also receives the later version check, progress and download failure
        // results; each call replaces the previous callback.
        CheckApkVersionResult = callback;
        StartCoroutine(GetLocalVersion());
    }

    /// <summary>
    /// 下载新Apk
    /// </summary>
    public virtual void DownloadNewApk(string apkURL, float apkSize)
    {
        // Progress and failure are reported through the callback stored by CheckApkVersion.
        StartCoroutine(DownloadApk(apkURL, apkSize));
    }

    /// <summary>
    /// 下载服务器列表
    /// </summary>
    /// <param name="callBack"></param>
    public virtual void DownServerList(BaseSDKInterface.CallBackOneParam callBack)
    {
        DownloadServerListResult = callBack;
        StartCoroutine(DownloadServerList());
    }

    #endregion
    public IEnumerator DownloadApk(string url, float size)
    {
        string localPath = Application.persistentDataPath + "/SelfUpdateFile/auto_update.apk";
        // Creates the target folder before the download starts.
        Directory.CreateDirectory(Path.GetDirectoryName(localPath));
        m_isWebClientDownloadCompelete = false;
        m_webClientDownloadError = string.Empty;
        m_webClientProgressPercentage = 0;
        DownloadFile(url, localPath);
        while (!m_isWebClientDownloadCompelete)
        {
            // Example: a size of 20 at 45 percent gives 9.00 of 20.00 MB in the notice and 0.45 as
            // the third argument.
            float downloadedBytes = size * m_webClientProgressPercentage / 100f;
            string notice = string.Format("正在下载({0:F}/{1:F}MB)...", downloadedBytes, size);
            CheckApkVersionResult(ENCheckApkVersion.enDownloading, notice, m_webClientProgressPercentage / 100f);
            // Polls every 0.1 seconds until the completion handler sets the flag.
            yield return new WaitForSeconds(0.1f);
        }
        // A download that ends below 100 percent counts as failed even without an error message.
        if (!string.IsNullOrEmpty(m_webClientDownloadError) || m_webClientProgressPercentage < 100)
        {
            Debug.LogFormat("BaseNetResInterface DownloadApk Completed Error: {0}", m_webClientDownloadError);
            CheckApkVersionResult(ENCheckApkVersion.enDownloadFailed, string.Empty, 0f);
        }
        else
        {
            // Only a complete download with no error is handed to the installer.
            SDKToolLibrary.install_apk(localPath);
        }
    }
}
