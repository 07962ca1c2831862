using UnityEngine;

/// <summary>
/// The component on the scene root object "MainGame". It lives for the whole run: it makes the
/// UI manager and the camera controller, enters the first state, runs the shared coroutines and
/// forwards the frame calls to the current state.
/// </summary>
public class MainGame : MonoBehaviour
{
    public static MainGame Singleton;

    /// <summary>
    /// Set by the scene designer scene: the game starts in StateGameEditor instead of StateLogin.
    /// </summary>
    public bool m_startInEditor = false;

    public CameraController CameraControl
    {
        get;
        private set;
    }

    public MonoBehaviour MainScript
    {
        get { return this; }
    }

    public State CurrentState
    {
        get;
        private set;
    }

    /// <summary>
    /// No tips table exists, so the loading screen shows no tip.
    /// </summary>
    public string RandomLoadingTips
    {
        get { return string.Empty; }
    }

    /// <summary>
    /// Leaves the current state and enters s. Entering the state that is already current runs
    /// OnExit and then OnEnter on it again.
    /// </summary>
    public void TranslateTo(State s)
    {
        if (CurrentState != null)
        {
            CurrentState.OnExit();
        }
        CurrentState = s;
        if (CurrentState != null)
        {
            CurrentState.OnEnter();
        }
    }

    void Awake()
    {
        Singleton = this;
        // Scenes get replaced later (GameMap loads "empty"); the UI Root lives under this object.
        DontDestroyOnLoad(gameObject);

        // The ten layer objects under "UI Root" must exist already: the constructor looks them up.
        new UIManager();

        Camera mainCamera = Camera.main;
        GameObject cameraObj;
        if (mainCamera != null)
        {
            cameraObj = mainCamera.gameObject;
        }
        else
        {
            cameraObj = new GameObject("Main Camera");
            cameraObj.tag = "MainCamera";
            cameraObj.AddComponent<Camera>();
            cameraObj.transform.parent = transform;
        }
        CameraControl = new CameraController();
        CameraControl.Init(cameraObj);

        ResourceManager.Instance.CoroutineObject = this;
        // AppConfig's "/ABUrl" sets it again; without it the asset lists are looked for nowhere.
        ResourceManager.Instance.SetWebUrl(string.Empty);
    }

    void Start()
    {
        if (m_startInEditor)
        {
            // The designer's scene list is the asset list, which the login flow (not run here) loads otherwise.
            ResourceManager.ReadAssetList(System.IO.File.ReadAllBytes(ResourceManager.Instance.StreamingAssetsPath + "assetlist.txt"),
                ResourceManager.Instance.AllGameAssetMap);
            TranslateTo(StateGameEditor.Instance);
        }
        else
        {
            TranslateTo(StateLogin.Instance);
        }
    }

    void Update()
    {
        MainThreadExecution.GetInstance().Update();
        TimeWrap.Update();
        UIManager.Singleton.OnUpdate();
        if (CurrentState != null)
        {
            CurrentState.OnUpdate();
        }
    }

    void FixedUpdate()
    {
        if (CurrentState != null)
        {
            CurrentState.OnFixedUpdate();
        }
    }

    void OnGUI()
    {
        if (CurrentState != null)
        {
            CurrentState.OnGUI();
        }
    }

    void OnApplicationPause(bool pause)
    {
        if (CurrentState == null)
        {
            return;
        }
        if (pause)
        {
            CurrentState.OnPause();
        }
        else
        {
            CurrentState.OnResume();
        }
    }

    void OnApplicationQuit()
    {
        AG_TcpManager.Singleton.DisClient();
    }
}
