/*
 * Loads maps through a queued coroutine and reports progress to one caller-supplied callback,
 * sharing property object id 3 with StateGame. LoadMapAsync resets state and queues Cor_LoadMap on
 * ms_Coroutine. Progress arrives in AsyncLoadSceneCallback, which forwards it with isDone false
 * and raises event 0 once loaded. The callback gets isDone true only when event 1 arrives on id 3,
 * after which it is dropped.
 */
using System.Collections;
using UnityEngine;

public class GameMap : IPropertyObject
{
    public delegate void AsyncLoadMapCallback(bool isDone, float progress, string error);

    private static GameMap m_instance = new GameMap();

    /// <summary>
    /// Static and shared, so map loads queued from anywhere run one after another.
    /// </summary>
    public static SingletonCoroutine ms_Coroutine = new SingletonCoroutine();

    private AsyncLoadMapCallback m_curLoadingCallback;

    public int m_curSceneId;

    private bool m_isSceneLoaded;

    public string m_currentSceneName = string.Empty;

    private float m_sceneLoadProgress;

    private string m_sceneError = string.Empty;

    private bool m_isEnableDayNight;

    public static GameMap Instance
    {
        get
        {
            return m_instance;
        }
    }

    public GameMap()
    {
        SetPropertyObjectID(3);
        PropertyNotifyManager.Singleton.RegisterReceiver(3, OnMapPropertyChanged);
    }

    private void OnMapPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case 1:
                // Cleared after the call, so a repeated event 1 reports completion only once.
                if (m_curLoadingCallback != null)
                {
                    m_curLoadingCallback(true, 1f, m_sceneError);
                    m_curLoadingCallback = null;
                }
                break;
        }
    }

    public bool IsLoadDone
    {
        get
        {
            return m_isSceneLoaded;
        }
    }

    public float LoadProgress
    {
        get
        {
            return m_sceneLoadProgress;
        }
    }

    public void Clear(bool loadEmptyScene = true)
    {
        if (loadEmptyScene)
        {
            Application.LoadLevel("empty");
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }
        ActorManager.Instance.ReleaseAll();
        m_currentSceneName = string.Empty;
    }

    public void LoadMapAsync(int sceneId, AsyncLoadMapCallback callback)
    {
        m_isSceneLoaded = false;
        m_sceneLoadProgress = 0f;
        m_sceneError = string.Empty;
        m_curLoadingCallback = callback;
        ActorManager.Instance.ReleaseAll();
        ms_Coroutine.RunCoroutine(Cor_LoadMap(sceneId));
    }

    public IEnumerator Cor_LoadMap(int sceneId)
    {
        m_curSceneId = sceneId;
        string sceneName = string.Empty;
        // sceneName is empty here, so this short path runs whenever m_currentSceneName is empty,
        // as it is at start and after Clear. It marks the load done and reports progress 0.2,
        // which raises event 0 when a callback is waiting.
        if (m_currentSceneName == sceneName)
        {
            m_isSceneLoaded = true;
            m_sceneLoadProgress = 0f;
            m_sceneError = string.Empty;
            AsyncLoadSceneCallback(true, 0.2f, string.Empty);
            yield break;
        }

        m_currentSceneName = sceneName;
        Application.LoadLevel("empty");
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        IEnumerator ie = ResourceManager.Instance.LoadSceneAsync(sceneName, null, AsyncLoadSceneCallback);
        while (ie.MoveNext())
        {
            yield return ie.Current;
        }
    }

    private void AsyncLoadSceneCallback(bool isDone, float progress, string error)
    {
        m_isSceneLoaded = isDone;
        m_sceneLoadProgress = progress;
        m_sceneError = error;
        if (m_curLoadingCallback != null)
        {
            // isDone is always passed as false here; completion is reported from
            // OnMapPropertyChanged. Event 0 carries m_curSceneId and is raised only while a
            // callback is set.
            m_curLoadingCallback(false, LoadProgress, m_sceneError);
            if (IsLoadDone)
            {
                NotifyChanged(0, m_curSceneId);
            }
        }
    }
}
