/*
 * Runs an in-game editor state as a lazily created singleton that ticks joystick simulation,
 * effects, HUD text, actors and the camera on each fixed step. OnGUI draws either a single button
 * or a tabbed window. The scene tab lists every asset key containing ".unity" as a button;
 * pressing one stores its path, and the next OnFixedUpdate starts an asynchronous load with it.
 * m_isLoading is set when that load starts and cleared in OnSceneLoaded, and it hides the scene
 * list in between. The other tabs write day/night, bloom, camera post-effect and cull-distance
 * values straight into the current environment objects, and taps cast a ray that keeps the nearest
 * hit whose tag is not excluded.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using LitJson;

public class StateGameEditor : State
{
    /// <summary>
    /// Reused buffer for Physics.RaycastNonAlloc in OnTap, so no array is allocated per tap;
    /// RaycastNonAlloc fills at most the array length, so hits beyond 100 are not reported.
    /// </summary>
    private RaycastHit[] m_tapRayCastResult = new RaycastHit[100];

    private static StateGameEditor _instance = null;
    /// <summary>
    /// Created on first access and never reset, so the same state object keeps its GUI fields
    /// across enters and exits. There is no locking around the null check.
    /// </summary>
    public static StateGameEditor Instance
    {
        get
        {
            if (null == _instance)
            {

                _instance = new StateGameEditor();

            }
            return _instance;
        }
    }

    /// <summary>
    /// Preloads HUD text, caps the frame rate at 100, then runs the same StartPosition lookup that
    /// OnSceneLoaded repeats after every scene load.
    /// </summary>
    public override void OnEnter()
    {
        HUDTextManager.Instance.PreLoadResource();
        Application.targetFrameRate = 100;
        base.OnEnter();

        LoadTestRunActor();
    }

    string m_tryLoadSceneFile = null;
    string m_tryLoadSceneName = null;
    bool m_isLoading = false;
    /// <summary>
    /// Passed to LoadSceneAsync as the progress callback; progress and error are not read, and only
    /// a call with isDone clears the loading flag. If isDone never arrives, m_isLoading stays true
    /// and the scene list keeps showing "Loading...".
    /// </summary>
    void OnSceneLoaded(bool isDone, float progress, string error)
    {
        if (isDone)
        {
            m_isLoading = false;
            LoadTestRunActor();

        }
    }

    void LoadTestRunActor()
    {
        GameObject go = GameObject.Find("StartPosition");
        if (go != null)
        {
        }
    }

    public override void OnExit()
    {
        base.OnExit();

    }

    /// <summary>
    /// Order per fixed step: simulated joystick, base update, effects, HUD text, any pending scene
    /// load, actors, and the camera last.
    /// </summary>
    public override void OnFixedUpdate()
    {
        StateGame.CheckSimulateJoystick();
        base.OnFixedUpdate();
        EffectManager.Instance.Update();
        HUDTextManager.Instance.Tick();

        // GUI_SceneList stores a path here; replacing it with an empty string after starting the
        // load means IsNullOrEmpty skips it on later steps, so each button press starts exactly
        // one load.
        if (!string.IsNullOrEmpty(m_tryLoadSceneFile))
        {
            m_isLoading = true;
            // The file path after AssetPrePath is passed, as LoadSceneAsync prefixes it again.
            // m_isLoading stays true until OnSceneLoaded reports isDone, and the scene list shows
            // "Loading..." until then.
            MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadSceneAsync(m_tryLoadSceneFile, null, OnSceneLoaded));
            m_tryLoadSceneFile = string.Empty;
        }

        ActorManager.Instance.FixedUpdate();

        MainGame.Singleton.CameraControl.Update();
    }
    public override void OnUpdate()
    {
        base.OnUpdate();
    }
    /// <summary>
    /// Casts from the tap's screen point up to 1000 units against every layer but no_path, then
    /// filters hits by tag. RaycastNonAlloc does not return hits sorted by distance, so the loop
    /// tracks the smallest distance itself.
    /// </summary>
    public override void OnTap(Vector2 fingerPos)
    {
        Ray ray = MainGame.Singleton.CameraControl.MainCamera.ScreenPointToRay(fingerPos);

        // -1 has every bit set, so subtracting one layer's bit clears just that layer. Example: if
        // no_path is layer 9, the mask is -1 - 512, which hits every layer except 9.
        LayerMask layerMask = -1 - (1 << LayerMask.NameToLayer("no_path"));
        int hitCount = Physics.RaycastNonAlloc(ray, m_tapRayCastResult, 1000, layerMask);

        float minDis = float.MaxValue;
        bool bHitSuccess = false;
        Vector3 hitPos = Vector3.zero;
        for (int i = 0; i < hitCount; i++)
        {
            var hit = m_tapRayCastResult[i];
            // CompareTo returns 0 only for equal strings, so a hit is kept only when its tag is
            // neither of the two excluded tags.
            if (hit.transform.tag.CompareTo("no_path_camera_col") != 0
                && hit.transform.tag.CompareTo("no_path") != 0
                )
            {
                if (hit.distance < minDis)
                {
                    minDis = hit.distance;
                    hitPos = hit.point;
                    bHitSuccess = true;
                }
            }
        }

        if (bHitSuccess)
        {
        }
    }

    /// <summary>
    /// The camera handles the drag before the base state sees it; OnPinchMove below follows the
    /// same order.
    /// </summary>
    public override void OnDragMove(Vector2 fingerPos, Vector2 delta, Vector2 TotalMove)
    {
        MainGame.Singleton.CameraControl.OnDragMove(fingerPos, delta, TotalMove);
        base.OnDragMove(fingerPos, delta, TotalMove);
    }

    public override void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
    {
        MainGame.Singleton.CameraControl.OnPinchMove(fingerPos1, fingerPos2, delta);
        base.OnPinchMove(fingerPos1, fingerPos2, delta);
    }

    private const int m_margin = 20;

    private int m_gui_curPage = 0;

    /// <summary>
    /// Computed once from the screen size when the state object is constructed, so later resolution
    /// changes are not followed. Example: on 1920x1080 this is x 20, y 20, width 1880, height 1000.
    /// </summary>
    private Rect m_guiWindowRect = new Rect(m_margin, m_margin, Screen.width - 2 * m_margin, Screen.height - 80);

    bool m_isShowGUIWindow = true;

    GUISkin m_guiskin;

    /// <summary>
    /// Static because GUI_SceneControl is static; it holds the freeze toggle between GUI passes and
    /// is copied into the environment on every draw.
    /// </summary>
    static bool m_gui_sceneFreezeDayNight = false;

    Vector2 m_gui_sceneListPos = Vector2.zero;

    /// <summary>
    /// The skin is loaded only inside MyGUIWindow, so on the first pass m_guiskin is still null and
    /// GUI.skin falls back to the default skin.
    /// </summary>
    public override void OnGUI()
    {
        base.OnGUI();

        GUI.skin = m_guiskin;
        GUILayout.Label("FPS:" + Main.FPS);

        if (m_isShowGUIWindow)
        {
            MyGUIWindow(0);
        }
        else
        {
            // While the window is hidden, this button is the only control drawn; clicking it shows
            // the window again from the next GUI pass.
            if (GUILayout.Button("编辑器"))
            {
                m_isShowGUIWindow = !m_isShowGUIWindow;
            }
        }
    }

    /// <summary>
    /// The toolbar index picks the page drawn under it. Choosing the last tab hides the window and
    /// resets the page to 0, so reopening shows the scene list instead of immediately closing
    /// again.
    /// </summary>
    void MyGUIWindow(int windowID)
    {
        if (m_guiskin == null)
        {
            m_guiskin = (GUISkin)Resources.Load("prefabs/EditorGUISkin");
        }

        Rect WndRect_left = new Rect(m_guiWindowRect.xMin, m_guiWindowRect.yMin, 100, m_guiWindowRect.height);

        m_gui_curPage = GUILayout.Toolbar(m_gui_curPage, new string[] { "场景预览", "场景控制", "角色控制", "设置", "关闭--------------" });
        if (m_gui_curPage == 0)
        {
            // Inset by 10 horizontally and 20 vertically. Example: with a 1880x1000 window the
            // scene list gets a 1870x980 rect starting at (30, 40).
            WndRect_left = new Rect(m_guiWindowRect.xMin + 10, m_guiWindowRect.yMin + 20, m_guiWindowRect.width - 10, m_guiWindowRect.height - 20);
            GUI_SceneList(WndRect_left);
        }
        if (m_gui_curPage == 1)
        {
            GUI_SceneControl();
        }
        if (m_gui_curPage == 3)
        {
            GUI_Setting();
        }

        if (m_gui_curPage == 4)
        {
            m_isShowGUIWindow = !m_isShowGUIWindow;
            m_gui_curPage = 0;
        }
        if (m_gui_curPage == 2)
        {
            GUI_Actor();
        }
    }

    /// <summary>
    /// Draws one GUILayout button per matching key, four to a horizontal row. Every BeginHorizontal
    /// must be matched by EndHorizontal, and isDrawer tracks a row left open by a partly filled
    /// last row or by the early break.
    /// </summary>
    private void GUI_SceneList(Rect rc)
    {
        var dic = ResourceManager.Instance.AllGameAssetMap;
        float xOffset = rc.xMin;
        float yOffset = rc.yMin;
        float sceneInfo_Width = rc.width / 8;
        float sceneInfo_Height = rc.height / 12;

        Rect curSceneButton = new Rect(xOffset, yOffset, sceneInfo_Width - 5f, sceneInfo_Height - 5f);

        // Checked before any horizontal group is opened, so returning here leaves no layout group
        // unclosed.
        if (m_isLoading)
        {
            GUILayout.Label("Loading...");
            return;
        }

        int lineCount = 0;
        bool isDrawer = false;
        foreach (var kvp in dic)
        {
            string sceneFile = kvp.Key;
            // The match ignores case. Example: a key ending in "Town.unity" gets the button label
            // "Town".
            if (kvp.Key.ToLower().Contains(".unity"))
            {
                string sceneName = System.IO.Path.GetFileNameWithoutExtension(sceneFile);

                if (lineCount == 0)
                {
                    GUILayout.BeginHorizontal();
                    isDrawer = true;
                }
                lineCount++;
                bool isPushed = GUILayout.Button(sceneName);
                if (isPushed)
                {
                    // Requires the key to be at least AssetPrePath.Length long, or Substring
                    // throws. The stripped path is what LoadSceneAsync receives.
                    sceneFile = sceneFile.Substring(ResourceManager.AssetPrePath.Length);
                    m_tryLoadSceneFile = sceneFile;
                    m_tryLoadSceneName = sceneName;
                    // Breaking can leave a row open; isDrawer is still true in that case, so the
                    // row is closed after the loop.
                    break;
                }
                curSceneButton = new Rect(curSceneButton.xMin + sceneInfo_Width, curSceneButton.yMin
                , sceneInfo_Width - 5f, sceneInfo_Height - 5f);

                if (curSceneButton.xMin >= rc.width)
                {
                    curSceneButton = new Rect(0, curSceneButton.yMin + sceneInfo_Height
                    , sceneInfo_Width - 5f, sceneInfo_Height - 5f);
                }
                // After the fourth button the row closes, and the next match opens a new one.
                // Example: 10 scenes give rows of 4, 4 and 2, and the last row is closed after the
                // loop.
                if (lineCount == 4)
                {
                    GUILayout.EndHorizontal();
                    isDrawer = false;
                    lineCount = 0;
                }

            }
        }
        if (isDrawer)
        {
            GUILayout.EndHorizontal();
        }
    }

    /// <summary>
    /// Reads NatureEnvironment.current on every GUI pass, writes the control values into it and
    /// calls Apply on every draw whether or not anything changed. The day/night toggle is drawn
    /// with a constant value, so a click returns the opposite state into enableDayNight and the
    /// other branch is drawn from the next pass.
    /// </summary>
    static void GUI_SceneControl()
    {
        GUILayout.BeginVertical();
        var d = NatureEnvironment.current;

        if (d != null)
        {

            global::UnityStandardAssets.ImageEffects.BloomOptimized bloom = d.BloomObj;
            if (d.m_DayNightParams.enableDayNight)
            {
                d.m_DayNightParams.enableDayNight = GUILayout.Toggle(true, "时间控制:" + d.m_DayNightCurHour);
                m_gui_sceneFreezeDayNight = GUILayout.Toggle(m_gui_sceneFreezeDayNight, "冻结日夜时间");
                d.m_freezeDayNightHour = m_gui_sceneFreezeDayNight;
                // The hour slider runs from 0 to 24 and the time-scale slider from 1 to 4000.
                d.m_DayNightCurHour = GUILayout.HorizontalSlider(d.m_DayNightCurHour, 0, 24);
                GUILayout.Label("时间缩放倍数:");
                d.m_DayNightTimeScale = GUILayout.HorizontalSlider(d.m_DayNightTimeScale, 1, 4000);

                // When a bloom component exists, its threshold is edited and copied into
                // m_BloomParams; otherwise only the stored parameter changes.
                if (bloom != null)
                {
                    GUILayout.Label("Bloom threshold:" + bloom.threshold);
                    bloom.threshold = GUILayout.HorizontalSlider(bloom.threshold, 0, 1.5f);
                    d.m_BloomParams.threshold = bloom.threshold;
                }
                else
                {
                    GUILayout.Label("Bloom threshold:" + d.m_BloomParams.threshold);
                    d.m_BloomParams.threshold = GUILayout.HorizontalSlider(d.m_BloomParams.threshold, 0, 1.5f);
                }
            }
            else
            {
                d.m_DayNightParams.enableDayNight = GUILayout.Toggle(false, "时间控制:关闭");
                GUILayout.Label("Bloom threshold:" + d.m_BloomParams.threshold);
                d.m_BloomParams.threshold = GUILayout.HorizontalSlider(d.m_BloomParams.threshold, 0, 1.5f);
            }

            GUILayout.Label("Bloom intensity:" + d.m_BloomParams.intensity);
            d.m_BloomParams.intensity = GUILayout.HorizontalSlider(d.m_BloomParams.intensity, 0, 2.5f);

            d.Apply();
        }

        GUILayout.EndVertical();
    }

    /// <summary>
    /// The bloom and camera post-effect controls are drawn only when the environment has a bloom
    /// object; the cull-distance slider depends only on CameraLayerCullSettings.current.
    /// </summary>
    private void GUI_Setting()
    {
        GUILayout.BeginVertical();
        {
            bool pre_bloomEnabled = false;
            var d = NatureEnvironment.current;
            if (d != null && d.BloomObj != null)
            {
                pre_bloomEnabled = d.BloomObj.enabled;
                bool isPushed = GUILayout.Toggle(pre_bloomEnabled, "全屏泛光");
                if (isPushed != pre_bloomEnabled)
                {
                    d.BloomObj.enabled = isPushed;
                }

                if (isPushed)
                {
                    float pre_blurIterations = d.BloomObj.blurIterations;
                    GUILayout.Label("blurIterations:" + pre_blurIterations);
                    pre_blurIterations = GUILayout.HorizontalSlider(pre_blurIterations, 1, 4);
                    // The slider returns a float from 1 to 4 and the cast truncates it. Example:
                    // 3.9 stores 3, so 4 is stored only at the slider's end.
                    d.BloomObj.blurIterations = (int)pre_blurIterations;
                }

                GameObject cameraObj = MainGame.Singleton.CameraControl.MainCameraObj;
                XPPostTextureCreate lyc = cameraObj.GetComponent<XPPostTextureCreate>();
                bool isEnableGlow = lyc != null && lyc.enabled;

                isPushed = GUILayout.Toggle(isEnableGlow, "开启折射&辉光");
                // Turning it on adds the component when it is absent; turning it off destroys the
                // component instead of disabling it, so the next enable adds a new one. Destroy
                // takes effect at the end of the frame.
                if (isPushed != isEnableGlow)
                {
                    if (isPushed)
                    {
                        if (lyc == null)
                        {
                            lyc = cameraObj.AddComponent<XPPostTextureCreate>();
                        }
                        lyc.enabled = true;
                    }
                    else
                    {
                        if (lyc != null)
                        {
                            UnityEngine.Object.Destroy(lyc);
                            lyc = null;
                        }
                    }
                }
                GUILayout.Space(10);
            }

            if (CameraLayerCullSettings.current != null)
            {
                GUILayout.Label("裁剪距离偏移:" + CameraLayerCullSettings.current.DistanceScale);
                float preDisScale = GUILayout.HorizontalSlider(CameraLayerCullSettings.current.DistanceScale,
                    -10f, 80f);
                // Writes only when the slider moved by more than 0.0001, so the value is not
                // reassigned on every GUI pass.
                if (Mathf.Abs(preDisScale - CameraLayerCullSettings.current.DistanceScale) > 0.0001f)
                {
                    CameraLayerCullSettings.current.DistanceScale = preDisScale;
                }
            }
        }
        GUILayout.EndVertical();
    }

    int gui_cur_models_job;
    Vector2 gui_scrollWeapon_pos = Vector2.zero;

    void SetAnimPrefabByModel(Actor actor)
    {
       
    }

    private void GUI_Actor()
    {
       
    }

}
