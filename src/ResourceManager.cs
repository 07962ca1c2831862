/*
 * Keeps game asset bundles in step with a server, then loads assets and scenes from them.
 * SetWebUrl builds every URL and path, so it must run first. CheckUpdate then compares version
 * files from the server, the app's streaming assets and the persistent update folder. When the
 * resource package differs, it downloads each bundle whose hash changed, using download coroutines
 * that share one pending list, and writes the bundle, asset and dependency lists and the version
 * file. LoadMainBundleManifest reads the dependency and asset lists. The sync and async loaders
 * then map an asset path to its bundle, load its dependencies into a shared bundle cache, and fall
 * back to Resources; per-bundle lock counts and free times decide when cached bundles are
 * unloaded.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Reached through the eagerly created Instance. The class is not a MonoBehaviour, so download
/// coroutines are started on CoroutineObject, which must be assigned before CheckUpdate reaches its
/// download phase.
/// </summary>
public class ResourceManager
{
    /// <summary>
    /// Host that runs the parallel Cor_DownloadBundle coroutines; CheckUpdate calls StartCoroutine
    /// on it directly.
    /// </summary>
    public MonoBehaviour CoroutineObject;
    /// <summary>
    /// Server base with the "Android/" folder already appended by SetWebUrl; bundle names and list
    /// file names are appended to it by plain concatenation.
    /// </summary>
    public string WebUrl;
    public string BundleListWebUrl;
    public string AssetListWebUrl;
    public string DependenciesWebUrl;
    public string LocalUrl;
    public string LocalPath;
    public string BundleListLocalUrl;
    public string BundleListLocalPath;
    public string AssetListLocalUrl;
    public string AssetListLocalPath;
    public string DependenciesLocalUrl;
    public string DependenciesLocalPath;
    /// <summary>
    /// Folder packed with the app, in URL and plain-path form; used when a bundle or list has no
    /// copy in the persistent folder.
    /// </summary>
    public string StreamingAssetsUrl;
    public string StreamingAssetsPath;
    /// <summary>
    /// Read only through TestAsync, which also requires play mode.
    /// </summary>
    private bool _testAsync;
    /// <summary>
    /// Fallback dependency source, used by GetAllDependencies only when m_dependencies is null.
    /// </summary>
    public AssetBundleManifest m_mainManifest;
    /// <summary>
    /// Dependency table read from dependencies.txt by LoadMainBundleManifest; it takes priority
    /// over m_mainManifest.
    /// </summary>
    public ResourceBundleDependencies m_dependencies;
    /// <summary>
    /// Downloads in flight. All download coroutines add to it before yielding and remove their own
    /// entry when done, so its count reaches zero only between downloads.
    /// </summary>
    private List<WWWInfo> m_curDownloadList;
    /// <summary>
    /// Bundles whose download failed or whose write the user chose to retry; on a retry round it is
    /// swapped with m_needDownloadList.
    /// </summary>
    private List<DownloadInfo> m_failedDownloadList;
    /// <summary>
    /// Bytes of fully written bundles, summed from the sizes in the server bundle list; in-flight
    /// bytes are kept apart in m_bytesDownloading.
    /// </summary>
    private int m_bytesDownloaded;
    private int m_bytesDownloading;
    /// <summary>
    /// Bundle name to hash and size, read from bundlelist.txt; the local list is also updated and
    /// rewritten after each successful download.
    /// </summary>
    private Dictionary<string, BundleInfo> m_localBundleList;
    private Dictionary<string, BundleInfo> m_webBundleList;
    /// <summary>
    /// Asset path to bundle name from the server asset list; it is written to the persistent folder
    /// only after all bundles are downloaded.
    /// </summary>
    private Dictionary<string, string> m_webAssetList;
    private Dictionary<string, string> m_webDependenciesList;
    private float m_nextCacheTickTime;
    public string GameVersionFileName = "GameVersion.txt";
    /// <summary>
    /// Version of the resources on this device; CheckUpdate replaces it with the streaming version
    /// when that is newer, and with the server version when an update completes.
    /// </summary>
    public VersionInfo m_localVersion = new VersionInfo();
    /// <summary>
    /// Memo per bundle name: 1 when the file existed under LocalPath on the first lookup, 0
    /// otherwise. The first answer is kept for every later lookup of that name.
    /// </summary>
    private Dictionary<string, byte> PersistentPathDict = new Dictionary<string, byte>();
    public bool IsLoadFromAppFirst = true;
    /// <summary>
    /// Lower-case asset path such as "assets/extend/ui/main.prefab" to bundle name, filled by
    /// LoadMainBundleManifest; IsInited turns true once it holds any entry.
    /// </summary>
    public Dictionary<string, string> AllGameAssetMap = new Dictionary<string, string>();
    /// <summary>
    /// Loaded bundles by name. A null value marks a bundle whose async load is in progress; other
    /// loaders then poll until the value is filled or the key is removed.
    /// </summary>
    private Dictionary<string, AssetBundle> CachedBundles = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Per-bundle lock count, free time and forever flag, read by CheckIfFreeCacheBundle to decide
    /// which cached bundles to unload.
    /// </summary>
    private Dictionary<string, CacheBundleData> m_cacheDataList = new Dictionary<string, CacheBundleData>();
    public ENUpdateCheckType CurrentState = ENUpdateCheckType.enIdle;
    public string ErrorMessage = string.Empty;
    private string ___test_bundle_name = "data/scenedata/scenemode/mode/smallobj/xqj_wry_deng_02.ab";
    /// <summary>
    /// Loaded objects kept by file name with a reference count and an auto-release time.
    /// </summary>
    private Dictionary<string, CacheResourceData> m_cacheResourceList = new Dictionary<string, CacheResourceData>();
    /// <summary>
    /// Scratch key list shared by CheckIfFreeCacheBundle and GCCachedResourceTick, because a
    /// dictionary cannot be changed while it is being enumerated.
    /// </summary>
    private List<string> m_tempList = new List<string>();
    /// <summary>
    /// Seconds a bundle stays cached after LoadResourceAsync unlocks it, unless cacheBundle is
    /// false.
    /// </summary>
    private float m_defaultCacheBundleTime = 120f;
    /// <summary>
    /// Yield instructions made once and reused, so polling loops don't allocate each time;
    /// w_veryShort waits about one frame.
    /// </summary>
    private WaitForEndOfFrame w_endofFrame = new WaitForEndOfFrame();
    private WaitForSeconds w_100ms = new WaitForSeconds(0.1f);
    private WaitForSecondsRealtime w_veryShort = new WaitForSecondsRealtime(1e-05f);

    private static ResourceManager _instance = new ResourceManager();
    public static string AssetPrePath = "Assets/Extend/";

    public static ResourceManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Returns a WWW URL that prefers the updated copy. For "ui/main.ab", if LocalPath +
    /// "ui/main.ab" exists on first lookup, the result is LocalUrl + "ui/main.ab"; otherwise it is
    /// StreamingAssetsUrl + "ui/main.ab".
    /// </summary>
    public string BundleName2LocalUrl(string bundleName)
    {
        if (!PersistentPathDict.ContainsKey(bundleName))
        {
            string localFile = LocalPath + bundleName;
            if (File.Exists(localFile))
            {
                PersistentPathDict[bundleName] = 1;
            }
            else
            {
                PersistentPathDict[bundleName] = 0;
            }
        }
        // The entry always exists after the block above, so the starting value of 1 is overwritten
        // by TryGetValue.
        byte inLocal = 1;
        if (PersistentPathDict.TryGetValue(bundleName, out inLocal) && inLocal == 1)
        {
            return LocalUrl + bundleName;
        }
        return StreamingAssetsUrl + bundleName;
    }

    /// <summary>
    /// Same choice as BundleName2LocalUrl, and the same memo, but it returns a file path for
    /// AssetBundle.LoadFromFile instead of a URL.
    /// </summary>
    public string BundleName2LocalReadPath(string bundleName)
    {
        if (!PersistentPathDict.ContainsKey(bundleName))
        {
            string localFile = LocalPath + bundleName;
            if (File.Exists(localFile))
            {
                PersistentPathDict[bundleName] = 1;
            }
            else
            {
                PersistentPathDict[bundleName] = 0;
            }
        }
        byte inLocal = 1;
        if (PersistentPathDict.TryGetValue(bundleName, out inLocal) && inLocal == 1)
        {
            return LocalPath + bundleName;
        }
        return StreamingAssetsPath + bundleName;
    }

    /// <summary>
    /// Always the persistent path, whether or not the file exists; downloads write here, and
    /// IsUnderLocalPath checks it.
    /// </summary>
    public string BundleName2LocalPath(string bundleName)
    {
        return LocalPath + bundleName;
    }

    public string BundleName2WebUrl(string bundleName)
    {
        return WebUrl + bundleName;
    }

    public bool TestAsync
    {
        get
        {
            return _testAsync && Application.isPlaying;
        }
    }

    public List<DownloadInfo> m_needDownloadList { get; private set; }

    public int BytesNeedDownload { get; private set; }

    /// <summary>
    /// Completed bytes plus the estimate for bundles in flight; the in-flight part is only as fresh
    /// as the last CalcDowanloadingBytes call.
    /// </summary>
    public int BytesTotalDownload
    {
        get
        {
            return m_bytesDownloaded + m_bytesDownloading;
        }
    }

    /// <summary>
    /// Recomputes the in-flight estimate on every read.
    /// </summary>
    private int BytesDownloading
    {
        get
        {
            CalcDowanloadingBytes();
            return m_bytesDownloading;
        }
    }

    public bool IsInited
    {
        get
        {
            return AllGameAssetMap != null && AllGameAssetMap.Count > 0;
        }
    }

    /// <summary>
    /// Creates the folder and any missing parents; a failed creation is only logged.
    /// </summary>
    public void CheckDir(string localDir)
    {
        if (!Directory.Exists(localDir))
        {
            DirectoryInfo dirext = Directory.CreateDirectory(localDir);
            if (!dirext.Exists)
            {
                Debug.Log("CreateDirectory fail, dir = " + localDir);
            }
        }
    }

    /// <summary>
    /// Must run before CheckUpdate or any load, since every URL and path is built here. url must
    /// end with a separator: for "base/" the bundle list comes from "base/Android/bundlelist.txt".
    /// </summary>
    public void SetWebUrl(string url)
    {
        WebUrl = url + "Android/";
        LocalPath = Application.persistentDataPath + "/SelfUpdateFile/";
        LocalUrl = "file://" + Application.persistentDataPath + "/SelfUpdateFile/";
        // Only Android's streamingAssetsPath is a URL already (jar:file://); elsewhere it is a plain path.
        StreamingAssetsUrl = (Application.platform == RuntimePlatform.Android ? "" : "file://") + Application.streamingAssetsPath + "/";
        StreamingAssetsPath = Application.streamingAssetsPath + "/";
        BundleListWebUrl = WebUrl + "bundlelist.txt";
        AssetListWebUrl = WebUrl + "assetlist.txt";
        DependenciesWebUrl = WebUrl + "dependencies.txt";
        BundleListLocalUrl = LocalUrl + "bundlelist.txt";
        BundleListLocalPath = LocalPath + "bundlelist.txt";
        AssetListLocalUrl = LocalUrl + "assetlist.txt";
        AssetListLocalPath = LocalPath + "assetlist.txt";
        DependenciesLocalUrl = LocalUrl + "dependencies.txt";
        DependenciesLocalPath = LocalPath + "dependencies.txt";
        // Makes sure the persistent update folder exists before anything is downloaded into it.
        CheckDir(LocalPath);
    }

    /// <summary>
    /// Coroutine that drives the update and reports each state to callback. For an ask state it
    /// passes an UpdateCallbackProcess and polls it every 0.1 s until the UI confirms. m_whatNextDo
    /// == 1 continues; any other value ends the coroutine with CurrentState left at the ask state.
    /// </summary>
    public System.Collections.IEnumerator CheckUpdate(UpdateCheckCallback callback)
    {
        // Once an update has completed, a later call reports completed at once without contacting
        // the server.
        if (CurrentState == ENUpdateCheckType.enUpdateCompeleted)
        {
            callback(ENUpdateCheckType.enUpdateCompeleted, null);
            yield break;
        }
        // Set before the first download, so a reader of CurrentState can tell that a check is
        // running.
        CurrentState = ENUpdateCheckType.enUpdating;

        // A missing server version file stops the whole check; the streaming and local version
        // files below are optional.
        string gameVersionUrl = WebUrl + GameVersionFileName;
        UnityEngine.Debug.Log(string.Format("下载：{0}", gameVersionUrl));

        WWW w = null;
        w = new WWW(gameVersionUrl);
        yield return w;
        if (!string.IsNullOrEmpty(w.error))
        {
            ErrorMessage = "Download GameVersion File Error:" + w.error + ",url=" + gameVersionUrl;
            CurrentState = ENUpdateCheckType.enDownloadGameVersionFileError;
            Debug.LogError(ErrorMessage);
            callback(ENUpdateCheckType.enDownloadGameVersionFileError, null);
            yield break;
        }

        //检查服务器包的版本信息
        VersionInfo serverVer = new VersionInfo();
        serverVer.Load(w.bytes);

        //从包体中查看 版本信息
        gameVersionUrl = StreamingAssetsUrl + GameVersionFileName;
        UnityEngine.Debug.Log(string.Format("下载streaming：{0}", gameVersionUrl));
        w = null;
        w = new WWW(gameVersionUrl);
        yield return w;
        VersionInfo streamVer = new VersionInfo();
        if (string.IsNullOrEmpty(w.error))
        {
            streamVer.Load(w.bytes);
        }

        // The version written by the last completed update in the persistent folder.
        gameVersionUrl = LocalUrl + GameVersionFileName;
        UnityEngine.Debug.Log(string.Format("下载local：{0}", gameVersionUrl));
        w = null;
        w = new WWW(gameVersionUrl);
        yield return w;
        m_localVersion = new VersionInfo();
        if (string.IsNullOrEmpty(w.error))
        {
            m_localVersion.Load(w.bytes);
        }


        //如果包内版本信息比原来较新 则使用包内的 bundlelist
        if (streamVer > m_localVersion && !Application.isEditor)
        {
            if (string.Compare(m_localVersion.GameVersion, "0.0.0.0") != 0)
            {
                //那么就把本地的文件全部清除掉
                DeleteDir(LocalPath, true);
            }
            m_localVersion = streamVer;


            UnityEngine.Debug.LogWarning("使用 streaming 的 bundlelist");
            AssetListLocalUrl = StreamingAssetsUrl + "assetlist.txt";
            BundleListLocalUrl = StreamingAssetsUrl + "bundlelist.txt";
            DependenciesLocalUrl = StreamingAssetsUrl + "dependencies.txt";
        }

        //如果游戏主程序有更新，提示去更新app
        if (m_localVersion.GameVersion != "0.0.0.0" && VersionInfo.Compare(serverVer.GameVersion, m_localVersion.GameVersion) > 0)
        {
            UpdateCallbackProcess askApp = new UpdateCallbackProcess();
            CurrentState = ENUpdateCheckType.enAskNeedDownloadAPP;
            callback(ENUpdateCheckType.enAskNeedDownloadAPP, askApp);
            while (true)
            {
                yield return new WaitForSeconds(0.1f);
                if (askApp.m_isUIComfirmed)
                {
                    if (askApp.m_whatNextDo == 1)
                    {
                        break;
                    }
                    else
                    {
                        yield break;
                    }
                }
            }
        }
        else if (VersionInfo.Compare(serverVer.PackageVersion, m_localVersion.PackageVersion) <= 0)
        {
            //主程序没有更新，并且游戏资源列表(bundle)没有变化
            w = new WWW(BundleListLocalUrl);
            yield return w;
            m_localBundleList = new Dictionary<string, BundleInfo>();
            // The local bundle list is optional, so a failed read leaves m_localBundleList empty.
            if (w.isDone && w.bytes != null)
            {
                Debug.Log(string.Format("no update, load local bundle list, file:{0}", BundleListLocalUrl));
                ReadBundleList(w.bytes, m_localBundleList);
            }
            w.Dispose();

            CurrentState = ENUpdateCheckType.enNoUpdate;
            callback(ENUpdateCheckType.enNoUpdate, null);
            yield break;
        }

        // Releases the WWW still held from the local version read, or from the streaming one on
        // the app-update path.
        w.Dispose();

        UnityEngine.Debug.Log(string.Format("下载:{0}", BundleListWebUrl));
        w = null;
        w = new WWW(BundleListWebUrl);
        yield return w;
        // Without the server bundle list nothing can be compared, so the check stops with
        // enDownloadBundleListError.
        if (!string.IsNullOrEmpty(w.error))
        {
            ErrorMessage = "Download BundleList Error:" + w.error + ",url=" + BundleListWebUrl;
            CurrentState = ENUpdateCheckType.enDownloadBundleListError;
            Debug.LogError(ErrorMessage);
            callback(ENUpdateCheckType.enDownloadBundleListError, null);
            yield break;
        }

        //读取服务器上的bundle列表
        m_webBundleList = new Dictionary<string, BundleInfo>();
        ReadBundleList(w.bytes, m_webBundleList);
        w.Dispose();

        //读取本地的bundle列表
        w = new WWW(BundleListLocalUrl);
        yield return w;
        m_localBundleList = new Dictionary<string, BundleInfo>();
        if (w.isDone && w.bytes != null)
        {
            ReadBundleList(w.bytes, m_localBundleList);
        }
        w.Dispose();

        //读取服务器上的资源列表
        w = new WWW(AssetListWebUrl);
        yield return w;
        if (!string.IsNullOrEmpty(w.error))
        {
            ErrorMessage = "Download AssetList Error:" + w.error + ",url=" + AssetListWebUrl;
            Debug.LogError(string.Format("Download AssetList Error:{0} url={1}", w.error, AssetListWebUrl));
            CurrentState = ENUpdateCheckType.enDownloadAssetListError;
            callback(ENUpdateCheckType.enDownloadAssetListError, null);
            yield break;
        }

        // Held until the download phase ends, then written as the local asset list.
        m_webAssetList = new Dictionary<string, string>();
        ReadAssetList(w.bytes, m_webAssetList);

        //确定要下载list
        m_needDownloadList = new List<DownloadInfo>();
        BytesNeedDownload = 0;
        m_bytesDownloaded = 0;
        foreach (var kv in m_webBundleList)
        {
            //如果本地的bundle列表中存在着一个同样的资源，则比较hash
            //相同则不下载
            if (m_localBundleList.ContainsKey(kv.Key))
            {
                BundleInfo webinfo = kv.Value;
                string hash = webinfo.m_hash;
                string localHash = m_localBundleList[kv.Key].m_hash;
                if (localHash == hash)
                {
                    continue;
                }
            }

            // A bundle name that would resolve outside the persistent folder, such as one
            // containing "../", is never queued, so no file is written outside LocalPath.
            if (!IsUnderLocalPath(kv.Key))
            {
                Debug.LogWarning(string.Format("skip bundle outside local path:{0}", kv.Key));
                continue;
            }

            //本地列表不存在、web列表与本地列表的hash不同
            m_needDownloadList.Add(new DownloadInfo() { m_url = kv.Key, m_size = kv.Value.m_sizeBytes });
            BytesNeedDownload += kv.Value.m_sizeBytes;
        }

        // The UI is asked even when nothing needs downloading; the answer decides whether the
        // lists and version file are written.
        UpdateCallbackProcess ask = new UpdateCallbackProcess();
        CurrentState = ENUpdateCheckType.enAskNeedDownload;
        callback(ENUpdateCheckType.enAskNeedDownload, ask);
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            if (ask.m_isUIComfirmed)
            {
                if (ask.m_whatNextDo == 1)
                {
                    break;
                }
                else
                {
                    yield break;
                }
            }
        }

        // Both lists must exist before any download coroutine starts, since each coroutine adds to
        // them.
        m_curDownloadList = new List<WWWInfo>();
        m_failedDownloadList = new List<DownloadInfo>();

        CurrentState = ENUpdateCheckType.enDownloadingBundle;

        //开始下载
        for (int i = 0; i < 4; i++)
        {
            CoroutineObject.StartCoroutine(Cor_DownloadBundle(callback));
        }

        //下载完成，需要回写本地的bundle列表
        while (true)
        {
            yield return new WaitForSeconds(0.3f);

            CalcDowanloadingBytes();
            //如果需要下载的列表和正在下载的列表都为0,即是说已经下载完成 就退出
            if (m_needDownloadList.Count == 0 && m_curDownloadList.Count == 0)
            {
                if (0 < m_failedDownloadList.Count)
                {
                    //询问是否要重试
                    ask.Reset();
                    CurrentState = ENUpdateCheckType.enAskDownloadRetry;
                    callback(ENUpdateCheckType.enAskDownloadRetry, ask);
                    while (true)
                    {
                        yield return new WaitForSeconds(0.1f);
                        if (ask.m_isUIComfirmed)
                        {
                            if (ask.m_whatNextDo == 1)
                            {
                                break;
                            }
                            else
                            {
                                yield break;
                            }
                        }
                    }
                    //交换一下列表
                    var t = m_needDownloadList;
                    m_needDownloadList = m_failedDownloadList;
                    m_failedDownloadList = t;

                    //重试
                    for (int i = 0; i < 2; i++)
                    {
                        CoroutineObject.StartCoroutine(Cor_DownloadBundle(callback));
                    }
                }
                else
                {
                    //下载完成
                    break;
                }


            }
        }

        //需要回写本地的bundle列表
        WriteBundleList(BundleListLocalPath, m_localBundleList);

        //回写本地的asset列表
        WriteAssetList(AssetListLocalPath, m_webAssetList);

        //下载dependencies.txt，回写本地
        w = new WWW(DependenciesWebUrl);
        yield return w;
        if (string.IsNullOrEmpty(w.error))
        {
            //回写本地的ResourceDependencies列表
            WriteFileBytes(DependenciesLocalPath, w.bytes, ref ErrorMessage);
        }
        else
        {
            Debug.LogError("Download DependenciesList Error: " + w.error);
        }

        w.Dispose();
        w = null;

        // Completion is reported before the version file below is written. The bundle and download
        // lists are dropped, and the asset list is kept.
        CurrentState = ENUpdateCheckType.enUpdateCompeleted;
        callback(ENUpdateCheckType.enUpdateCompeleted, null);
        m_localBundleList = null;
        m_webBundleList = null;
        m_needDownloadList = null;
        m_curDownloadList = null;

        //回写游戏版本
        m_localVersion.GameVersion = serverVer.GameVersion;
        m_localVersion.PackageVersion = serverVer.PackageVersion;
        WriteGameVersionFile(LocalPath + GameVersionFileName, serverVer);
    }



    /// <summary>
    /// Resolves the bundle's target path and checks that it starts with LocalPath. A separator is
    /// appended to the base so a sibling folder such as ".../SelfUpdateFileX/" does not match. The
    /// comparison is ordinal and case-sensitive, and any path exception counts as outside.
    /// </summary>
    private bool IsUnderLocalPath(string bundleName)
    {
        try
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(LocalPath) ? "." : LocalPath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(BundleName2LocalPath(bundleName));
            return fullPath.StartsWith(basePath, StringComparison.Ordinal);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Writes "GameVersion|PackageVersion" as UTF-8 text.
    /// </summary>
    private bool WriteGameVersionFile(string filefullPath, VersionInfo info)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(info.GameVersion).Append("|").Append(info.PackageVersion);

        string errorMsg = string.Empty;
        string content = sb.ToString();
        return WriteFileBytes(filefullPath, System.Text.Encoding.UTF8.GetBytes(content), ref errorMsg);
    }

    /// <summary>
    /// One line per bundle in the form name|hash|size, which ReadBundleList parses back.
    /// </summary>
    private bool WriteBundleList(string fileFullPath
        , Dictionary<string, BundleInfo> bundleList)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (var kv in bundleList)
        {
            BundleInfo b = kv.Value;
            sb.Append(kv.Key).Append("|").Append(b.m_hash).Append("|").Append(b.m_sizeBytes).AppendLine();
        }

        string errorMsg = string.Empty;
        string content = sb.ToString();
        WriteFileBytes(fileFullPath, System.Text.Encoding.UTF8.GetBytes(content), ref errorMsg);
        return false;
    }

    /// <summary>
    /// One line per asset in the form path|bundle, which ReadAssetList parses back.
    /// </summary>
    public void WriteAssetList(string fileFullPath
        , Dictionary<string, string> assetList)
    {
        StringBuilder sb = new StringBuilder();
        foreach (var kv in assetList)
        {
            sb.Append(kv.Key).Append("|").Append(kv.Value).AppendLine();
        }

        string errorMsg = string.Empty;
        string content = sb.ToString();
        WriteFileBytes(fileFullPath, System.Text.Encoding.UTF8.GetBytes(content), ref errorMsg);
    }

    /// <summary>
    /// Creates missing folders, deletes any old file, then writes all bytes. errorMsg is set only
    /// when folder creation fails; for an exception it is left unchanged and false is returned, so
    /// callers must build their own message.
    /// </summary>
    private bool WriteFileBytes(string fileFullPath, byte[] bytes, ref string errorMsg)
    {
        try
        {
            string dir = Path.GetDirectoryName(fileFullPath);
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.DirectoryInfo dirext = System.IO.Directory.CreateDirectory(dir);
                if (!dirext.Exists) //目录创建失败
                {
                    errorMsg = "CreateDirectory fail, dir = " + fileFullPath;
                    Debug.Log(errorMsg);
                    return false;
                }
            }
            if (System.IO.File.Exists(fileFullPath))
            {
                System.IO.File.Delete(fileFullPath);
            }

            FileStream outstream = new FileStream(fileFullPath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            outstream.Write(bytes, 0, bytes.Length);
            outstream.Flush();
            outstream.Close();
            outstream.Dispose();
        }
        catch (System.Exception ex)
        {
            Debug.LogError(string.Format("ErrorOnWriteFile:{0}  {1}", fileFullPath, ex.Message));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true also when the file did not exist; failures are logged and return false.
    /// </summary>
    private bool DeleteFile(string filename)
    {
        try
        {
            if (System.IO.File.Exists(filename))
            {
                Debug.Log(string.Format("delete file:{0}", filename));
                System.IO.File.Delete(filename);
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(string.Format("save file exception, path = {0}, msg = {1}", filename, ex.Message));
            return false;
        }
        return true;
    }


    //删除目录 删除目录一定要先删除文件
    private bool DeleteDir(string path, bool forceDel = false)
    {
        try
        {
            if (Directory.Exists(path))
            {
                string[] filename = Directory.GetFiles(path);
                for (int i = 0; i < filename.Length; i++)
                {
                    DeleteFile(filename[i]);
                }
                string[] foldstr = Directory.GetDirectories(path);
                for (int i = 0; i < foldstr.Length; i++)
                {
                    DeleteDir(foldstr[i], true);
                }

                if (forceDel)
                {
                    Debug.Log(string.Format("delete dir:{0}", path));
                    Directory.Delete(path);
                }
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(string.Format("DeleteDir exception, dir = {0}, Msg = {1}", path, ex.Message));
            return false;
        }

        return true;
    }


    //计算下载中已下载的总的字节数
    private void CalcDowanloadingBytes()
    {
        m_bytesDownloading = 0;
        if (m_curDownloadList != null)
        {
            for (int i = 0; i < m_curDownloadList.Count; i++)
            {
                //累计已经下载的字节数目
                m_bytesDownloading += m_curDownloadList[i].DownloadedBytes;
            }
        }
    }

    //下载资源
    private System.Collections.IEnumerator Cor_DownloadBundle(UpdateCheckCallback callback)
    {
        while (m_needDownloadList.Count > 0)
        {
            //由后往前取出要下载的资源
            DownloadInfo downInfo = m_needDownloadList[m_needDownloadList.Count - 1];
            string bundleName = downInfo.m_url;
            m_needDownloadList.RemoveAt(m_needDownloadList.Count - 1);
            string url = BundleName2WebUrl(bundleName);

            //开始下载
            Debug.Log(string.Format("Begin Download:{0}", url));
            WWW w = new WWW(url);
            // Added before yielding so the progress of this download counts toward
            // BytesTotalDownload while it runs.
            m_curDownloadList.Add(new WWWInfo() { m_www = w, m_size = downInfo.m_size });
            yield return w;
            Debug.Log(string.Format("end Download:{0}", url));
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError(string.Format("Download failed:{0},url={1}", w.error, url));
                //下载失败，移除当前下载队列
                m_curDownloadList.RemoveAll((item) => { return object.ReferenceEquals(item.m_www, w); });
                CalcDowanloadingBytes();
                w.Dispose();
                m_failedDownloadList.Add(downInfo);

            }
            else
            {

                //下载成功、写文件、更新本地bundle列表
                string errorMsg = string.Empty;
                try
                {
                    //bundle写文件
                    string localFilepath = BundleName2LocalPath(bundleName);
                    // A failed write stops here, before the new hash is recorded.
                    if (!WriteFileBytes(localFilepath, w.bytes, ref errorMsg))
                    {
                        throw new IOException(string.IsNullOrEmpty(errorMsg) ? "write file fail, path = " + localFilepath : errorMsg);
                    }

                    //动态写本地的bundle列表

                    BundleInfo info = new BundleInfo();
                    info.m_hash = m_webBundleList[bundleName].m_hash;
                    info.m_sizeBytes = downInfo.m_size;
                    if (m_localBundleList.ContainsKey(bundleName))
                    {
                        m_localBundleList[bundleName] = info;
                    }
                    else
                    {
                        m_localBundleList.Add(bundleName, info);
                    }

                    WriteBundleList(BundleListLocalPath, m_localBundleList);

                    // The bundle counts as downloaded only when both the file and the list were
                    // written; an exception skips this line.
                    m_bytesDownloaded += downInfo.m_size;
                }
                catch (Exception ex)
                {
                    errorMsg = ex.Message;
                }

                m_curDownloadList.RemoveAll((item) => { return object.ReferenceEquals(item.m_www, w); });
                CalcDowanloadingBytes();
                w.Dispose();

                // After a write error the user decides: 1 queues the bundle for the retry round;
                // anything else ends only this coroutine, while the others keep draining the
                // queue.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    ErrorMessage = errorMsg;
                    Debug.LogError(errorMsg);
                    UpdateCallbackProcess ask = new UpdateCallbackProcess();
                    callback(ENUpdateCheckType.enAskFileWriteError, ask);
                    while (!ask.m_isUIComfirmed)
                    {
                        yield return w_100ms;
                    }
                    if (ask.m_whatNextDo == 1)
                    {
                        m_failedDownloadList.Add(downInfo);
                    }
                    else
                    {
                        yield break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears every cached bundle and resource first, then reads dependencies.txt and then
    /// assetlist.txt, preferring the persistent copies. The callback gets null after the asset list
    /// is read. A failed dependency read calls it with the error, and the asset list is still read.
    /// </summary>
    public IEnumerator LoadMainBundleManifest(LoadMainBundleCallback callback)
    {
        UnLoadAllCacheBundle_Resource();

        byte[] datas = null;
        string error = string.Empty;
        WWW wwwDependenciesList = null;

        if (datas == null)
        {
            // No persistent copy, so the packed file is read instead; the URL change is kept for
            // later calls.
            if (!File.Exists(DependenciesLocalPath))
            {
                DependenciesLocalUrl = StreamingAssetsUrl + "dependencies.txt";
            }

            wwwDependenciesList = new WWW(DependenciesLocalUrl);
            StateLogin.Instance.UpdateProgress(0.07f);
            yield return wwwDependenciesList;
            error = wwwDependenciesList.error;

            if (wwwDependenciesList.isDone && string.IsNullOrEmpty(error))
            {
                datas = wwwDependenciesList.bytes;
            }
        }

        if (datas != null)
        {
            // The old table is cleared and replaced, not merged, so each call loads a complete
            // dependency table.
            if (m_dependencies != null)
            {
                m_dependencies.m_dependencies.Clear();
                m_dependencies = null;
            }
            m_dependencies = new ResourceBundleDependencies();
            m_dependencies.LoadFromText(datas);
            // Reset so the asset-list block below runs.
            datas = null;
        }
        else
        {
            callback(error);
        }

        if (wwwDependenciesList != null)
        {
            wwwDependenciesList.Dispose();
            wwwDependenciesList = null;
        }


        WWW wwwResList = null;

        if (datas == null)
        {
            if (!File.Exists(AssetListLocalPath))
            {
                AssetListLocalUrl = StreamingAssetsUrl + "assetlist.txt";
            }

            wwwResList = new WWW(AssetListLocalUrl);
            StateLogin.Instance.UpdateProgress(0.07f);
            yield return wwwResList;
            error = wwwResList.error;

            if (wwwResList.isDone && string.IsNullOrEmpty(error))
            {
                datas = wwwResList.bytes;
            }
        }
        if (datas != null)
        {
            // The map is cleared before reading, so assets dropped from the list don't stay
            // mapped.
            AllGameAssetMap.Clear();
            ReadAssetList(datas, AllGameAssetMap);
            callback(null);
        }
        else
        {
            callback(error);
        }

        if (wwwResList != null)
        {
            wwwResList.Dispose();
            wwwResList = null;
        }
    }

    //asset列表不支持动态更新
    public static void ReadAssetList(byte[] buf, Dictionary<string, string> assetList)
    {
        string line;
        MemoryStream ms = new MemoryStream(buf);
        StreamReader sr = new StreamReader(ms);
        while ((line = sr.ReadLine()) != null)
        {
            if (line.Length <= 2)
            {
                continue;
            }
            string[] result = line.Split('|');
            if (result.Length < 2)
            {
                continue;
            }

            string key = result[0];
            string val = result[1];

            if (assetList.ContainsKey(key))
            {
                assetList[key] = val;
            }
            else
            {
                assetList.Add(key, val);
            }
        }
        sr.Close();
        ms.Close();
    }

    /// <summary>
    /// Parses lines "name|hash|size", skipping short lines and lines with fewer than three fields.
    /// An unparsable size becomes 0, and a later duplicate name wins.
    /// </summary>
    private void ReadBundleList(byte[] buf, Dictionary<string, BundleInfo> bundleList)
    {
        string line;
        MemoryStream ms = new MemoryStream(buf);
        StreamReader sr = new StreamReader(ms);
        while ((line = sr.ReadLine()) != null)
        {
            if (line.Length <= 2)
            {
                continue;
            }

            string[] result = line.Split('|');
            if (result.Length < 3)
            {
                continue;
            }
            string key = result[0];
            BundleInfo info = new BundleInfo();
            info.m_hash = result[1];
            int size = 0;
            int.TryParse(result[2], out size);
            info.m_sizeBytes = size;
            if (bundleList.ContainsKey(key))
            {
                bundleList[key] = info;
            }
            else
            {
                bundleList.Add(key, info);
            }
        }
        sr.Close();
        ms.Close();
    }

    /// <summary>
    /// Returns null when neither a dependency table nor a manifest is loaded; callers guard their
    /// loops against null.
    /// </summary>
    private string[] GetAllDependencies(string bundleName)
    {
        if (m_dependencies != null)
        {
            return m_dependencies.GetAllDependencies(bundleName);
        }
        if (m_mainManifest != null)
        {
            return m_mainManifest.GetAllDependencies(bundleName);
        }
        return null;
    }

    /// <summary>
    /// Resources.Load takes paths without extensions, so the text after the last dot is dropped:
    /// "ui/icon.png" loads "ui/icon". Returns null for an empty name or a missing resource.
    /// </summary>
    private UnityEngine.Object LoadFromApp(string filename)
    {
        if (string.IsNullOrEmpty(filename))
        {
            return null;
        }
        UnityEngine.Object o = null;
        if (null == o)
        {
            int n = filename.LastIndexOf('.');
            if (n >= 0)
            {
                string resFile = filename.Substring(0, n);
                o = Resources.Load(resFile);
            }
            else
            {
                o = Resources.Load(filename);
            }
        }
        return o;
    }

    /// <summary>
    /// Adds an entry with free time 0, so an unlocked bundle becomes eligible at the next
    /// CheckIfFreeCacheBundle; an existing entry is left as it is.
    /// </summary>
    private void AddImmediateFreeCacheBundle(string bundlename)
    {
        if (!m_cacheDataList.ContainsKey(bundlename))
        {
            CacheBundleData data = new CacheBundleData();
            data.m_cacheTime = TimeWrap.realtimeSinceStartup;
            data.m_freeCacheTime = 0;
            m_cacheDataList.Add(bundlename, data);
        }
    }

    //Load内置资源之后，不主动free掉，是期望play界面跳转hall ui时，多个ui会共用内置资源bundle
    public AssetBundle CacheBundleForever(string bundleName)
    {
        //标记该bundle为forever工作模式
        CacheBundleData data;
        if (m_cacheDataList.TryGetValue(bundleName, out data))
        {
            data.m_foreverLock = true;
            // CacheBundleData is a struct, so the changed copy must be stored back into the
            // dictionary.
            m_cacheDataList[bundleName] = data;
        }
        else
        {
            data = new CacheBundleData();
            data.m_foreverLock = true;

            m_cacheDataList.Add(bundleName, data);
        }

        AssetBundle b = null;
        if (!CachedBundles.TryGetValue(bundleName, out b))
        {
            b = AssetBundle.LoadFromFile(BundleName2LocalReadPath(bundleName));
            if (b != null)
                CachedBundles.Add(bundleName, b);
        }

        return b;
    }

    /// <summary>
    /// Drops one lock and moves the free time to now + delayTime, never earlier than it already is.
    /// Example: stored free time 200, now 50, delay 120 gives 170, so 200 is kept. An unknown
    /// bundle gets a new entry with no lock.
    /// </summary>
    private void UnlockAndDelayFreeCacheBundle(string bundlename, float delayTime)
    {
        CacheBundleData d;
        if (m_cacheDataList.TryGetValue(bundlename, out d))
        {
            float freetime = TimeWrap.realtimeSinceStartup + delayTime;
            if (freetime < d.m_freeCacheTime)
            {
                freetime = d.m_freeCacheTime;
            }
            d.m_freeCacheTime = freetime;
            --d.m_lockCount;
            if (d.m_lockCount < 0)
            {
                Debug.LogError(string.Format("UnlockAndDelayFreeCacheBundle error:{0},count={1}", bundlename, d.m_lockCount));
            }
            m_cacheDataList[bundlename] = d;
        }
        else
        {
            d = new CacheBundleData();
            d.m_cacheTime = TimeWrap.realtimeSinceStartup;
            d.m_freeCacheTime = TimeWrap.realtimeSinceStartup + delayTime;
            m_cacheDataList.Add(bundlename, d);
        }
    }

    /// <summary>
    /// Adds one lock so CheckIfFreeCacheBundle won't unload the bundle while a load is using it; an
    /// unknown bundle starts at 1.
    /// </summary>
    private void LockCachedBundle(string bundlename)
    {
        CacheBundleData d;
        if (m_cacheDataList.TryGetValue(bundlename, out d))
        {
            ++d.m_lockCount;
            m_cacheDataList[bundlename] = d;
        }
        else
        {
            d = new CacheBundleData();
            d.m_lockCount = 1;
            m_cacheDataList.Add(bundlename, d);
        }
    }

    /// <summary>
    /// Unloads each cached bundle whose free time has passed, has no lock and is not held forever.
    /// Keys are gathered first and removed afterward, because the dictionary is being enumerated.
    /// </summary>
    private void CheckIfFreeCacheBundle(float curTime)
    {
        m_tempList.Clear();
        foreach (var kv in m_cacheDataList)
        {
            CacheBundleData d = kv.Value;
            if (curTime > d.m_freeCacheTime
              && d.m_lockCount <= 0
              && !d.m_foreverLock
              )
            {
                //不再有人使用，并且freetime到了，那么就准备释放
                m_tempList.Add(kv.Key);
            }
        }

        for (int i = 0; i < m_tempList.Count; i++)
        {
            string bundleName = m_tempList[i];
            m_cacheDataList.Remove(bundleName);
            UncacheBundle(bundleName);
        }
        m_tempList.Clear();
    }

    private void Debug_Bundle(bool beginLoading, string bundle, string from)
    {
    }

    /// <summary>
    /// Returns the cached object or null. A span above 0.001 adds a reference and sets the release
    /// time to now + span, replacing the earlier time. A span of 0, as LoadResourceSync uses, is a
    /// plain lookup.
    /// </summary>
    public UnityEngine.Object LoadResourceFromCache(string filename, float incCacheTimeSpan = 10f)
    {
        CacheResourceData d;
        if (m_cacheResourceList.TryGetValue(filename, out d))
        {
            if (incCacheTimeSpan > 0.001f)
            {
                //有引用计数
                d.m_refCount++;
                d.m_autoReleaseTime = TimeWrap.realtimeSinceStartup + incCacheTimeSpan;
                m_cacheResourceList[filename] = d;
            }

            return d.m_res;
        }
        return null;
    }

    /// <summary>
    /// A second add for the same name keeps the first object, adds a reference and resets the
    /// release time to now + cacheTime.
    /// </summary>
    private void AddResourceCache(string filename, UnityEngine.Object res, float cacheTime)
    {
        CacheResourceData d;
        if (m_cacheResourceList.TryGetValue(filename, out d))
        {
            d.m_refCount++;
            d.m_autoReleaseTime = TimeWrap.realtimeSinceStartup + cacheTime;
            m_cacheResourceList[filename] = d;
        }
        else
        {
            d = new CacheResourceData();
            d.m_res = res;

            d.m_refCount = 1;
            d.m_autoReleaseTime = TimeWrap.realtimeSinceStartup + cacheTime;

            m_cacheResourceList.Add(filename, d);
        }
    }

    /// <summary>
    /// Drops every entry whose release time has passed, whatever its reference count; only the
    /// cache's reference is dropped, not the object itself.
    /// </summary>
    private void GCCachedResourceTick(float curTime)
    {
        m_tempList.Clear();
        foreach (var kv in m_cacheResourceList)
        {
            CacheResourceData d = kv.Value;
            if (curTime > d.m_autoReleaseTime)
            {
                //释放该资源
                m_tempList.Add(kv.Key);
            }
        }

        for (int i = 0; i < m_tempList.Count; i++)
        {
            m_cacheResourceList.Remove(m_tempList[i]);
        }
        m_tempList.Clear();
    }

    public void CacheTick()
    {
    }

    /// <summary>
    /// Coroutine that loads one asset. Order: resource cache, then the asset's bundle and its
    /// dependencies (loaded or awaited through CachedBundles placeholders), then Resources. Bundles
    /// are locked while used and unlocked with a delayed free time. The result goes to data and
    /// callback, and is null when every source fails.
    /// </summary>
    public System.Collections.IEnumerator LoadResourceAsync(string filename, AsyncLoadObjectData data = null, AsyncLoadCallback callback = null, bool cacheBundle = true, float cacheResourceTime = 0)
    {
        UnityEngine.Object res = null;

        res = LoadResourceFromCache(filename, cacheResourceTime);

        //assets/extend/(资源类型)/(资源子类型)/文件名(+后缀)
        string path = "assets/extend/" + filename;
        string bundleName = null;
        string[] alldepend = null;
        AllGameAssetMap.TryGetValue(path.ToLower(), out bundleName);
        if (res == null && bundleName != null)
        {
            AssetBundle bundle = null;
            //load depend 
            if (!CachedBundles.TryGetValue(bundleName, out bundle))
            {
                alldepend = GetAllDependencies(bundleName);

                for (int i = 0; alldepend != null && i < alldepend.Length; ++i)
                {
                    string dependBundleName = alldepend[i];
                    // Locked before any yield, so a free pass that runs while this coroutine waits
                    // cannot unload the dependency.
                    LockCachedBundle(dependBundleName);
                    AssetBundle dependBundle = null;
                    // The key exists, so the bundle is loaded or another coroutine is loading it.
                    // A null value is polled each frame until it fills in or the key is removed
                    // after a failed load.
                    if (CachedBundles.TryGetValue(dependBundleName, out dependBundle))
                    {
                        Debug_Bundle(true, dependBundleName, "dep_res_waiting");
                        while (dependBundle == null)
                        {
                            yield return w_veryShort;
                            if (!CachedBundles.TryGetValue(dependBundleName, out dependBundle))
                            {
                                break;
                            }
                        }
                        Debug_Bundle(false, dependBundleName, "dep_res_waiting");
                    }
                    else if (Application.isEditor && !Application.isPlaying)
                    {
                        AssetBundle a = AssetBundle.LoadFromFile(BundleName2LocalPath(dependBundleName));
                        if (a == null) { Debug.LogError(string.Format("error load bundle:{0}", dependBundleName)); }
                        CachedBundles.Add(dependBundleName, a);
                    }
                    else
                    {
                        Debug_Bundle(true, dependBundleName, "res_depend");
                        // The null placeholder is added before yielding, so concurrent loads wait
                        // for this one instead of loading the same bundle twice.
                        CachedBundles.Add(dependBundleName, null);
                        WWW w = new WWW(BundleName2LocalUrl(dependBundleName));
                        yield return w;
                        if (string.IsNullOrEmpty(w.error))
                        {
                            // Filled only if no other path stored a bundle under this name
                            // meanwhile.
                            if (CachedBundles[dependBundleName] == null)
                            {
                                CachedBundles[dependBundleName] = w.assetBundle;
                            }
                        }
                        else
                        {
                            //下载bundle出错
                            CachedBundles.Remove(dependBundleName);
                            ErrorMessage = "load bundle error:" + w.error + ",url=" + BundleName2LocalUrl(dependBundleName);
                            Debug.LogError(ErrorMessage);
                        }
                        w.Dispose();
                        Debug_Bundle(false, dependBundleName, "res_depend");
                    }
                }
            }

            //对自己进行lock==>有可能出现bundle仍然没有下载回来，
            //此时该bundle不应该被释放，应该在释放前被制作一个标记，然后下载完毕后当发现被标记了则不进行创建bundle对象
            LockCachedBundle(bundleName);
            if (!CachedBundles.TryGetValue(bundleName, out bundle))
            {
                if (Application.isEditor && !Application.isPlaying)
                {
                    AssetBundle b = AssetBundle.LoadFromFile(BundleName2LocalPath(bundleName));

                    if (b == null) { Debug.LogError("error load bundle:" + bundleName); }
                    CachedBundles.Add(bundleName, b);
                }
                else
                {
                    Debug_Bundle(true, bundleName, "res_load");

                    CachedBundles.Add(bundleName, null);
                    WWW wself = null;
                    wself = new WWW(BundleName2LocalUrl(bundleName));
                    yield return wself;
                    if (string.IsNullOrEmpty(wself.error))
                    {
                        bundle = wself.assetBundle;
                        CachedBundles[bundleName] = bundle;
                    }
                    else
                    {
                        //下载bundle出错
                        CachedBundles.Remove(bundleName);//此处删除没必要，因为下载下来的文件是有问题的，直接忽略该bundle
                        ErrorMessage = "load bundle error:" + wself.error + ",url=" + BundleName2LocalUrl(bundleName);
                        Debug.LogError("load bundle error:" + wself.error + ",url=" + BundleName2LocalUrl(bundleName));
                    }
                    wself.Dispose();

                    Debug_Bundle(false, bundleName, "res_load");
                }
            }
            else if (bundle == null)
            {
                Debug_Bundle(true, bundleName, "res_wait");
                while (bundle == null)
                {
                    yield return w_veryShort;
                    if (!CachedBundles.TryGetValue(bundleName, out bundle))
                    {
                        break;
                    }
                }
                Debug_Bundle(false, bundleName, "res_wait");
            }
            // If the bundle could not be loaded, res stays null and Resources is tried below.
            if (bundle != null)
            {
                res = bundle.LoadAsset(path);
            }

            // With cacheBundle false the delay is 0, so the bundles become eligible at the next
            // free pass. The unload itself happens only when CheckIfFreeCacheBundle runs.
            float cacheBundleTime = m_defaultCacheBundleTime;
            if (!cacheBundle)
            {
                cacheBundleTime = 0;
            }
            for (int i = 0; alldepend != null && i < alldepend.Length; ++i)
            {
                string b = alldepend[i];
                UnlockAndDelayFreeCacheBundle(b, cacheBundleTime);
            }
            UnlockAndDelayFreeCacheBundle(bundleName, cacheBundleTime);
        }
        // Also reached when the path is not in AllGameAssetMap, for example before
        // LoadMainBundleManifest has run.
        if (null == res)
        {
            res = LoadFromApp(filename);
        }

        if (null == res)
        {
            Debug.LogWarning("LoadResourceAsync fail, filename:" + filename);
        }
        else
        {
            // The object is cached only when a positive cacheResourceTime was given.
            if (cacheResourceTime > 0.0001f)
            {
                AddResourceCache(filename, res, cacheResourceTime);
            }
        }

        // Both the polling object and the callback get the result, including null.
        if (data != null)
        {
            data.m_obj = res;
            data.m_isFinish = true;
        }
        if (callback != null)
        {
            callback(res);
        }
        yield break;
    }

    /// <summary>
    /// Coroutine that loads a scene from its bundle. A scene whose name equals the active one, or
    /// one missing from the asset map, finishes at once. Otherwise dependencies are loaded and
    /// locked and the scene bundle is loaded, and progress is reported every 0.1 s. Afterward the
    /// locks are released and a free pass runs.
    /// </summary>
    public IEnumerator LoadSceneAsync(string sceneName, AsyncLoadObjectData data = null, AsyncLoadSceneCallback callback = null)
    {
        Scene whatScene = SceneManager.GetActiveScene();
        if (whatScene.name == sceneName)
        {
            if (data != null)
            {
                data.m_obj = null;
                data.m_isFinish = true;
            }

            if (callback != null)
            {
                callback(true, 1, string.Empty);
            }
            yield break;
        }

        bool isEditor = false;
        string path = "assets/extend/" + sceneName;
        string bundleName = null;
        AllGameAssetMap.TryGetValue(path.ToLower(), out bundleName);
        if (string.IsNullOrEmpty(bundleName))
        {
            Debug.LogError(path + " not find...");
            if (data != null)
            {
                data.m_obj = null;
                data.m_isFinish = true;
            }
            if (callback != null)
            {
                // Reported as done, with the error text passed as the message.
                callback(true, 1, path + " 没有找到");
            }
            yield break;
        }

        Debug.Log(string.Format("ResourceManager begin LoadingSceneDepend:{0}", sceneName));

        string[] alldepend = null;
        AssetBundle bundle = null;
        // Dependencies are loaded only when the scene bundle is not already cached; otherwise
        // alldepend stays null.
        if (!CachedBundles.TryGetValue(bundleName, out bundle))
        {
            alldepend = GetAllDependencies(bundleName);

            for (int i = 0; alldepend != null && i < alldepend.Length; ++i)
            {
                string dependBundleName = alldepend[i];
                LockCachedBundle(dependBundleName);
                AssetBundle dependBundle = null;
                if (!CachedBundles.TryGetValue(dependBundleName, out dependBundle))
                {
                    Debug_Bundle(true, dependBundleName, "LoadSceneDepend");
                    // The same placeholder scheme as LoadResourceAsync, so concurrent loaders wait
                    // for this load instead of starting their own.
                    CachedBundles.Add(dependBundleName, null);

                    WWW w = new WWW(BundleName2LocalUrl(dependBundleName));
                    yield return w;
                    if (string.IsNullOrEmpty(w.error))
                    {
                        CachedBundles[dependBundleName] = w.assetBundle;
                    }
                    else
                    {
                        //下载bundle出错
                        CachedBundles.Remove(dependBundleName);
                        ErrorMessage = "load bundle error:" + w.error + ",url=" + BundleName2LocalUrl(dependBundleName);
                        Debug.LogError(ErrorMessage);
                    }
                    w.Dispose();
                    Debug_Bundle(false, dependBundleName, "LoadSceneDepend");
                }
                else if (dependBundle == null)
                {
                    bool isInList = false;
                    Debug_Bundle(true, dependBundleName, "scene_depend_waiting");
                    do
                    {
                        yield return w_veryShort;
                        isInList = CachedBundles.TryGetValue(dependBundleName, out dependBundle);
                    } while (dependBundle == null && isInList);
                    Debug_Bundle(false, dependBundleName, "scene_depend_waiting");
                }
            }

            // The scene bundle is kept only in the local variable, not in CachedBundles, so it can
            // be unloaded right after the scene has loaded.
            if (!isEditor)
            {
                WWW wself = new WWW(BundleName2LocalUrl(bundleName));
                yield return wself;
                if (string.IsNullOrEmpty(wself.error))
                {
                    bundle = wself.assetBundle;
                }
                else
                {
                    ErrorMessage = "load bundle error:" + wself.error + ",url=" + BundleName2LocalUrl(bundleName);
                    Debug.LogError("load bundle error:" + wself.error + ",url=" + BundleName2LocalUrl(bundleName));
                }
                wself.Dispose();
            }
        }

        // The scene path keeps the "Assets/Extend/" casing.
        string sp = "Assets/Extend/" + sceneName;
        Debug.Log(string.Format("ResourceManager begin LoadingScene:{0}", sp));
        // A null operation means the scene could not be started; the callback still reports done.
        AsyncOperation asyncOp = SceneManager.LoadSceneAsync(sp);
        if (asyncOp != null)
        {
            while (!asyncOp.isDone)
            {
                yield return w_100ms;
                if (callback != null)
                {
                    callback(false, asyncOp.progress, string.Empty);
                }

            }
            if (callback != null)
            {
                callback(true, 1f, string.Empty);
            }
        }
        else if (callback != null)
        {
            callback(true, 1, string.Empty);
        }

        // A delay of 0 lets these bundles be freed at the free pass below, once no other loader
        // holds a lock.
        for (int i = 0; alldepend != null && i < alldepend.Length; ++i)
        {
            string b = alldepend[i];
            UnlockAndDelayFreeCacheBundle(b, 0);
        }
        UnlockAndDelayFreeCacheBundle(bundleName, 0);

        // Unload(false) drops the bundle but keeps the scene objects already loaded from it.
        if (bundle != null)
        {
            //场景切换完毕后，要求bundle不能卸载任何东西，bundle真正被释放在程序结束时
            //当然可以根据cached的资源清单，计算依赖关系，判断一旦client释放后真正地把bundle给丢弃掉
            bundle.Unload(false);
        }
        bundle = null;


        // Also frees any other unlocked bundle whose delay has passed, including those cached by
        // LoadResourceAsync.
        CheckIfFreeCacheBundle(TimeWrap.realtimeSinceStartup);

        if (data != null)
        {
            data.m_obj = null;
            data.m_isFinish = true;
        }
        yield break;
    }

    /// <summary>
    /// Unload(false) keeps assets already loaded from the bundle alive.
    /// </summary>
    private void UncacheBundle(string bundleName)
    {
        AssetBundle b = null;
        if (CachedBundles.TryGetValue(bundleName, out b))
        {
            b.Unload(false);
            CachedBundles.Remove(bundleName);
            b = null;
        }
    }

    /// <summary>
    /// Unload(true) also destroys the assets loaded from each bundle. All bundle and resource
    /// bookkeeping is cleared, and unused assets are then collected; null placeholders are only
    /// logged.
    /// </summary>
    public void UnLoadAllCacheBundle_Resource()
    {
        foreach (AssetBundle item in CachedBundles.Values)
        {
            if (item != null)
            {
                item.Unload(true);
            }
            else
            {
                UnityEngine.Debug.Log("null asset bundle is found in UnLoadAllCacheBundle_Resource Invoke");
            }
        }
        CachedBundles.Clear();
        m_cacheDataList.Clear();
        m_cacheResourceList.Clear();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }


    //已加载出来的资源统一获取
    public UnityEngine.Object LoadResourceSync(string filename, bool islog = true)
    {
        UnityEngine.Object o = null;
        o = LoadResourceFromCache(filename, 0);
        if (o != null)
        {
            return o;
        }
        if (o == null)
        {
            string path = "assets/extend/" + filename;
            string bundleName = null;
            AllGameAssetMap.TryGetValue(path.ToLower(), out bundleName);
            if (bundleName != null)
            {
                //load depend 
                AssetBundle bundle = null;
                if (!CachedBundles.TryGetValue(bundleName, out bundle))
                {
                    string[] alldepend = GetAllDependencies(bundleName);


                    for (int i = 0; alldepend != null && i < alldepend.Length; ++i)
                    {
                        string dependBundleName = alldepend[i];

                        AssetBundle dependBundle = null;
                        if (!CachedBundles.TryGetValue(dependBundleName, out dependBundle))
                        {
                            Debug_Bundle(true, dependBundleName, "res_depend");
                            // A dependency that fails to load is not cached, so a later call tries
                            // the file again.
                            AssetBundle dependency = AssetBundle.LoadFromFile(BundleName2LocalReadPath(dependBundleName));

                            if (dependency != null)
                                CachedBundles.Add(dependBundleName, dependency);

                            Debug_Bundle(false, dependBundleName, "res_depend");
                        }
                    }

                    if (bundle == null)
                    {
                        bundle = AssetBundle.LoadFromFile(BundleName2LocalReadPath(bundleName));
                        if (bundle != null)
                            CachedBundles.Add(bundleName, bundle);
                    }
                }
                if (bundle != null)
                {
                    o = bundle.LoadAsset(path);
                }
            }
        }

        if (null == o)
        {
            o = LoadFromApp(filename);
        }
        if (null == o && islog)
        {
            Debug.LogWarning("LoadResourceSync fail, filename:" + filename);
        }
        return o;
    }

    /// <summary>
    /// The UI's answer to an ask state. The coroutine waits until m_isUIComfirmed is true and then
    /// reads m_whatNextDo, where 1 means continue; Reset lets one object be reused for the retry
    /// prompt.
    /// </summary>
    public class UpdateCallbackProcess
    {
        public bool m_isUIComfirmed;
        public int m_whatNextDo;

        public void Reset()
        {
            m_isUIComfirmed = false;
            m_whatNextDo = 0;
        }
    }

    /// <summary>
    /// Completion slot that a caller polls while LoadResourceAsync or LoadSceneAsync runs;
    /// m_isFinish is set after m_obj is filled.
    /// </summary>
    public class AsyncLoadObjectData
    {
        public bool m_isFinish;
        public UnityEngine.Object m_obj;

        private static SimpleObjectPool ms_pool = new SimpleObjectPool();

        public void Reset()
        {
            m_isFinish = false;
            m_obj = null;
        }

        /// <summary>
        /// Reuses a pooled object when the pool returns one of this type, otherwise makes a new
        /// one; either way it is reset before use.
        /// </summary>
        public static AsyncLoadObjectData Create()
        {
            AsyncLoadObjectData data = ms_pool.GetObjectFromPool() as AsyncLoadObjectData;
            if (data == null)
            {
                data = new AsyncLoadObjectData();
            }
            data.Reset();
            return data;
        }

        public void Release()
        {
            ms_pool.ReleaseObject(this);
        }
    }

    /// <summary>
    /// m_url holds the bundle name, not a full URL; BundleName2WebUrl builds the URL when
    /// downloading.
    /// </summary>
    public class DownloadInfo
    {
        public string m_url;
        public int m_size;
    }

    /// <summary>
    /// Pairs a running download with the bundle size from the server list, so progress can be
    /// turned into bytes.
    /// </summary>
    public class WWWInfo
    {
        public WWW m_www;
        public int m_size;

        /// <summary>
        /// Progress times size, truncated: progress 0.5 of 1001 bytes gives 500.
        /// </summary>
        public int DownloadedBytes
        {
            get
            {
                if (m_www != null)
                {
                    return (int)(m_www.progress * m_size);
                }
                return 0;
            }
        }
    }

    public delegate void AsyncLoadCallback(UnityEngine.Object res);

    public delegate void AsyncLoadSceneCallback(bool isDone, float progress, string error);

    /// <summary>
    /// Value type, so entries read from a dictionary are copies.
    /// </summary>
    private struct BundleInfo
    {
        public string m_hash;
        public int m_sizeBytes;
    }

    /// <summary>
    /// Value type; every change must be written back into m_cacheDataList, as the lock and unlock
    /// methods do.
    /// </summary>
    private struct CacheBundleData
    {
        public float m_cacheTime;
        public float m_freeCacheTime;
        public int m_lockCount;
        public bool m_foreverLock;
    }

    private struct CacheResourceData
    {
        public UnityEngine.Object m_res;
        public int m_refCount;
        public float m_autoReleaseTime;
    }

    /// <summary>
    /// Values passed to UpdateCheckCallback and stored in CurrentState. Ask states come with an
    /// UpdateCallbackProcess, while the others come with null.
    /// </summary>
    public enum ENUpdateCheckType
    {
        enDownloadGameVersionFileError = 0,
        enDownloadBundleListError = 1,
        enDownloadAssetListError = 2,
        enAskNeedDownload = 3,
        enAskFileWriteError = 4,
        enAskDownloadRetry = 5,
        enUpdateCompeleted = 6,
        enUpdating = 7,
        enAskNeedDownloadAPP = 8,
        enNoUpdate = 9,
        enIdle = 10,
        enDownloadingBundle = 11,
    }

    /// <summary>
    /// Gets null on success and the WWW error text on failure.
    /// </summary>
    public delegate void LoadMainBundleCallback(string errormsg);

    public delegate void UpdateCheckCallback(ENUpdateCheckType t, UpdateCallbackProcess o);
}
