/*
 * Drives a Unity camera through a FollowCamera component by keeping a look direction,
 * m_cameraLookDir. Init must run first to bind the camera object. BeginFollowActor or
 * ChangeFollowTarget chooses what to follow. UpdateImpl, called each update, then points
 * FollowCamera at that actor or object and passes it the look direction and the configured
 * distance. OnDragMove turns that direction with finger drags and pauses the battle adjustments
 * that UpdateFollowActor makes while the followed actor attacks. CopyMotionBlur and
 * CopyDepthOfField copy image-effect settings onto the camera's own components.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
  
public class CameraController{
    Camera m_camera;                    //当前摄像机
    public Animation m_anim;
    /// <summary>
    /// Picks the branch taken in UpdateImpl.
    /// </summary>
    ENCameraTargetType m_curTargetType;

    public MotionBlur m_motionBlur = null;
    public DepthOfField m_depthOfField = null;

    Vector3 m_lastCacheCameraPos = Vector3.zero;
    float m_initCameraFOV = 65;

    public GameObject MainCameraObj
    {
        get;
        private set;
    }
    public Camera MainCamera
    {
        get { return m_camera; }
    }

    public void Init(GameObject cameraObj)
    {
        MainCameraObj = cameraObj;
        m_camera = cameraObj.GetComponent<Camera>();
        m_anim = cameraObj.GetComponent<Animation>();    //在inspector中设置顺序，要在FollowCamera的前面，让位置不受震动的影响
        // UpdateImpl fetches these components again on every call, so one added later is still
        // found.
        SearchProjectShadowObj();

        Transform glass = MainCameraObj.transform.Find("UISceneGlass");
        if (glass != null) {
            SceneGlass = glass.gameObject;
            SceneGlass.SetActive(false);
        }
    }

    public GameObject SceneGlass = null;

    public void ResetMainCamera() {
        MainCameraObj.transform.localPosition = Vector3.zero;
        MainCameraObj.transform.localEulerAngles = Vector3.zero;
        MainCameraObj.transform.localScale = Vector3.one;
    }
    public void OnDestroy() {
        MainCameraObj = null;
    }

    float touchScreenHeight;
    float touchScreenWidth;

    Vector3 m_smoothCameraFollowVelo = Vector3.zero;
    Vector3 m_smoothCameraYDirVelo = Vector3.zero;
    Vector3 m_smoothCameraDistanceVelo = Vector3.zero;
    /// <summary>
    /// Target y of the look direction while attacking; a negative value tilts the view down.
    /// </summary>
    float m_yDirInBattle = -0.6f;
    /// <summary>
    /// Distance the camera is pulled out to while attacking, capped by MaxCameraDistance.
    /// </summary>
    float m_distanceInBattle = 6;

    /// <summary>
    /// Uses strict bounds, so a point exactly on a screen edge counts as out of screen.
    /// </summary>
    public bool IsOutOfScreen(Vector3 vpos)
    {

        //遥控杆
        touchScreenHeight = Screen.height;
        touchScreenWidth = Screen.width;

        Vector3 point = MainCameraObj.GetComponent<Camera>().WorldToScreenPoint(vpos);

        if (point.x > 0 && point.x < touchScreenWidth && point.y > 0 && point.y < touchScreenHeight)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Game time set by OnDragMove to two seconds ahead; the battle adjustment compares against it.
    /// </summary>
    float m_pauseAutoFollowForwardTime = 0;

    /// <summary>
    /// Starts at a length of about 0.89; BeginFollowActor normalizes it.
    /// </summary>
    Vector3 m_cameraLookDir = new Vector3(0.8f, -0.4f, 0);

    int m_followActorID;
    GameObject m_targetObj = null;
    public void ChangeFollowTarget(GameObject obj, float changeTime, float backTime, bool isChangeY, float autoBackTime = 0)
    {
        // A null or inactive object leaves the current target and mode unchanged.
        if (obj == null || !obj.activeSelf)
            return;

        m_curTargetType = ENCameraTargetType.enGameObject;
        m_targetObj = obj;
    }

    public void BeginFollowActor(int actorID, bool enableCameraInitPos, Vector3 cameraInitPos)
    {
        m_followActorID = actorID;
        m_curTargetType = ENCameraTargetType.enActor;
        Actor actor = ActorManager.Instance.Lookup(actorID);
        // If the actor is not found, only the ID and mode change and the camera is left alone.
        if (actor != null) {
            var follow = MainCameraObj.GetComponent<FollowCamera>();
            if (follow == null) {
                follow = MainCameraObj.AddComponent<FollowCamera>();
            }
            // With player cleared, UpdateFollowActor attaches the actor's transform on the next
            // update.
            follow.player = null;
            if (enableCameraInitPos) {
                // The start point is lowered by cameraHeight and aimed at the actor. The length of
                // that vector becomes the config's CameraDistance before it is normalized.
                Vector3 pos = cameraInitPos;
                pos.y = pos.y - follow.cameraHeight;
                m_cameraLookDir = (actor.Pos - pos);
                GameSettings.CameraConfig cfg = GameSettings.Singleton.m_cameraConfigs[GameSettings.Singleton.m_cameraCfgIndex];
                cfg.CameraDistance = m_cameraLookDir.magnitude;
                m_cameraLookDir.Normalize();
            } else {
                // The camera is moved to the actor, stepped back along its current backward axis,
                // and only then rotated.
                MainCameraObj.transform.position = actor.Pos;
                MainCameraObj.transform.Translate(Vector3.back * GameSettings.Singleton.CameraDistance);
                MainCameraObj.transform.rotation = Quaternion.Euler(GameSettings.Singleton.CameraRotate);
                m_cameraLookDir.Normalize();
            }
        }
    }

    public void Update()
    {
    }

    //damping 是否减速启动
    public void EnableFollow(bool enable, bool damping)
    {
        // Does nothing before Init, after OnDestroy, or without a FollowCamera. UpdateCamera runs
        // even when disabling.
        if (MainCameraObj == null)
            return;

        var component = MainCameraObj.GetComponent<FollowCamera>();
        if (component != null) {
            component.enabled = enable;
            component.UpdateCamera(damping);
        }
    }

    private FollowCamera UpdateFollowActor()
    {
        // Returns null when the actor is gone, so UpdateImpl skips the camera step.
        Actor actor = ActorManager.Instance.Lookup(m_followActorID);
        if (actor == null)
            return null;

        //摄像机跟随
        FollowCamera fcamera = MainCameraObj.GetComponent<FollowCamera>();
        if (fcamera == null)
            fcamera =MainCameraObj.AddComponent<FollowCamera>();

        fcamera.playerHeight = 0.7f;
        fcamera.player = actor.m_curTransform;

        bool canAutoFollow = false;
        bool changed = false;

        float finalFollowTime = fcamera.rotationDampening;
        // Saved copy, because m_cameraLookDir.y is zeroed below but its old value is still needed.
        Vector3 lastCameraLookDir = m_cameraLookDir;
        if (GameSettings.Singleton.m_cfgCameraAutoFollow)
        {
            if (actor.ActionControl.IsActionRunning(ActorAction.ENType.enMoveAction))
            {
            }
            else if ((actor.ActionControl.IsActionRunning(ActorAction.ENType.enAttackAction) && m_pauseAutoFollowForwardTime - 1 < TimeWrap.time))
            {
                // Runs while attacking but not moving, starting one second after the last drag:
                // OnDragMove sets the pause two seconds ahead and the check subtracts one.
                float needSetDis = m_distanceInBattle;
                if (needSetDis > MaxCameraDistance)
                    needSetDis = MaxCameraDistance;

                float tmpChangeTimeDis = 0.3f;
                GameSettings.CameraConfig cfg = GameSettings.Singleton.m_cameraConfigs[GameSettings.Singleton.m_cameraCfgIndex];
                // SmoothDamp works on vectors, so current and target scalars ride in x. The
                // velocity fields keep the damping state from frame to frame.
                Vector3 toPos = new Vector3(cfg.CameraDistance, 0, 0);
                Vector3 fromPos = new Vector3(needSetDis, 0, 0);

                // Distance only grows here. For example, distance 4 with target 6 moves a step
                // toward 6, damped over about 0.3 seconds.
                if (cfg.CameraDistance < needSetDis)
                {
                    toPos = Vector3.SmoothDamp(toPos, fromPos, ref this.m_smoothCameraDistanceVelo, tmpChangeTimeDis);
                    cfg.CameraDistance = toPos.x;
                }

                //change yDir
                m_cameraLookDir.y = 0;
                m_cameraLookDir.Normalize();
                toPos.x = lastCameraLookDir.y;
                fromPos.x = m_yDirInBattle;
                tmpChangeTimeDis = 0.15f;
                toPos = Vector3.SmoothDamp(toPos, fromPos, ref this.m_smoothCameraYDirVelo, tmpChangeTimeDis);
                m_cameraLookDir.y = toPos.x;
                changed = true;
            }
        }
        if (canAutoFollow && m_pauseAutoFollowForwardTime < TimeWrap.time)
        {
            //自动向前追随
            Vector3 dirTo = actor.Forward;
            dirTo.y = 0;
            dirTo.Normalize();
            m_cameraLookDir.y = 0;
            m_cameraLookDir.Normalize();
            m_cameraLookDir = Vector3.SmoothDamp(m_cameraLookDir, dirTo, ref m_smoothCameraFollowVelo, finalFollowTime);
            m_cameraLookDir.y = lastCameraLookDir.y;
            changed = true;
        }
        else
        {
            m_smoothCameraFollowVelo = Vector3.zero;
        }

        if (changed)
        {
            // Scales x and z so the vector is unit length with y kept. For y = -0.6 and horizontal
            // (1, 0), ls = sqrt(0.64 / 1) = 0.8, giving (0.8, -0.6, 0).
            float ls = Mathf.Sqrt((1 - m_cameraLookDir.y * m_cameraLookDir.y) / (m_cameraLookDir.x * m_cameraLookDir.x + m_cameraLookDir.z * m_cameraLookDir.z));
            m_cameraLookDir.x = m_cameraLookDir.x * ls;
            m_cameraLookDir.z = m_cameraLookDir.z * ls;
        }

        return fcamera;
    }

    void SearchProjectShadowObj()
    {
        m_motionBlur = MainCamera.GetComponent<MotionBlur>();
        m_depthOfField = MainCamera.GetComponent<DepthOfField>();
    }

    public void UpdateImpl(bool damping)
    {
        SearchProjectShadowObj();

        FollowCamera fcamera = null;

        switch (m_curTargetType)
        {
            case ENCameraTargetType.enActor:
                {
                    fcamera = UpdateFollowActor();
                    break;
                }
            case ENCameraTargetType.enGameObject:
                {
                    // A newly added FollowCamera is initialised with the target, so m_targetObj
                    // must already be set by ChangeFollowTarget.
                    fcamera = MainCameraObj.GetComponent<FollowCamera>();
                    if (fcamera == null) {
                        fcamera = MainCameraObj.AddComponent<FollowCamera>();
                        fcamera.InitWithPlayer(m_targetObj.transform);
                    }
                    fcamera.player = m_targetObj.transform;
                    break;
                }
            case ENCameraTargetType.enPostion:
                {
                    break;
                }
        }

        if (fcamera != null) {
            // Distance is read from GameSettings on every call, so a config change shows on the
            // next update.
            fcamera.cameraDistance = GameSettings.Singleton.CameraDistance;

            //震屏情况下应属于强制更新摄像机位置
            EZCameraShake.CameraShaker shaker = EZCameraShake.CameraShaker.Instance;
            if (shaker != null && shaker.IsShaking) {
                damping = false;
            }
            fcamera.ChangeLookDir(m_cameraLookDir, damping);
        }
    }

    /// <summary>
    /// Clamps y into [-0.8, 0.5] and rescales x and z to keep unit length, the same rule OnDragMove
    /// applies inline.
    /// </summary>
    void CorrectCameraLookDir(ref Vector3 toDir)
    {
        float upper = 0.5f;
        float lower = -0.8f;
        if (toDir.y > upper)
        {
            toDir.y = upper;
            float ls = Mathf.Sqrt((1 - upper * upper) / (toDir.x * toDir.x + toDir.z * toDir.z));
            toDir.x = toDir.x * ls;
            toDir.z = toDir.z * ls;
        }
        else if (toDir.y < lower)
        {
            toDir.y = lower;
            float ls = Mathf.Sqrt((1 - lower * lower) / (toDir.x * toDir.x + toDir.z * toDir.z));
            toDir.x = toDir.x * ls;
            toDir.z = toDir.z * ls;
        }
    }

    float MaxCameraDistance
    {
        get
        {
            GameSettings.CameraConfig cfg = GameSettings.Singleton.m_cameraConfigs[GameSettings.Singleton.m_cameraCfgIndex];
            return cfg.MaxDistance;
        }
    }
    public void OnDragMove(Vector2 fingerPos, Vector2 delta, Vector2 TotalMove)
    {
        // Deltas shorter than 0.01 are ignored, so they neither turn the view nor pause the battle
        // adjustments.
        if (delta.sqrMagnitude < 0.0001f)
            return;
        m_pauseAutoFollowForwardTime = TimeWrap.time + 2f;   //停顿2秒加速恢复

        // The delta becomes a fraction of the screen. A full-width drag yaws 180 degrees, so a
        // quarter-width drag turns 45; vertical drags pitch the opposite way.
        delta.x /= Screen.width;
        delta.y /= Screen.height;

        Vector3 ev = Vector3.zero;
        ev.y = delta.x * 180;
        ev.x = delta.y * -180;
        ev.z = 0;

        Quaternion deltaAngle = Quaternion.Euler(ev);

        Quaternion lookRot = Quaternion.LookRotation(m_cameraLookDir);
        lookRot *= deltaAngle;  //右乘 表示自身坐标系

        Vector3 dir = lookRot * Vector3.forward * 100;
        Vector3 toDir = dir - Vector3.forward;
        toDir.Normalize();

        // At the upper bound y = 0.5, the horizontal part is rescaled to sqrt(0.75), about 0.87.
        float upper = 0.5f;
        float lower = -0.8f;
        if (toDir.y > upper)
        {
            toDir.y = upper;
            float ls = Mathf.Sqrt((1 - upper * upper) / (toDir.x * toDir.x + toDir.z * toDir.z));
            toDir.x = toDir.x * ls;
            toDir.z = toDir.z * ls;
        }
        else if (toDir.y < lower)
        {
            toDir.y = lower;
            float ls = Mathf.Sqrt((1 - lower * lower) / (toDir.x * toDir.x + toDir.z * toDir.z));
            toDir.x = toDir.x * ls;
            toDir.z = toDir.z * ls;
        }

        m_cameraLookDir = toDir;
    }

    public void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
    {
    }

    public void OnTwoFingerDragMove(Vector2 fingerPos, Vector2 delta)
    {

    }

    public void OnTwoFingerDragMoveEnd(Vector2 fingerPos)
    {
    }

    //- 双指旋转事件
    public void OnRotate(Vector2 fingerPos1, Vector2 fingerPos2, float rotationAngleDelta)
    {
    }

    //- 双指旋转结束事件
    public void OnRotateEnd(Vector2 fingerPos1, Vector2 fingerPos2, float totalRotationAngle)
    {
    }

    /// <summary>
    /// Does nothing when the camera has no MotionBlur; src must not be null.
    /// </summary>
    public void CopyMotionBlur(MotionBlur src)
    {
        if (m_motionBlur == null)
            return;

        m_motionBlur.enabled = src.enabled;
        m_motionBlur.extraBlur = src.extraBlur;
        m_motionBlur.blurAmount = src.blurAmount;
    }
    public void CopyDepthOfField(DepthOfField src)
    {
        // Likewise, this skips cameras without a DepthOfField component.
        if (m_depthOfField == null)
            return;

        m_depthOfField.enabled = src.enabled;
        m_depthOfField.aperture = src.aperture;
        m_depthOfField.blurSampleCount = src.blurSampleCount;
        m_depthOfField.blurType = src.blurType;
        m_depthOfField.focalLength = src.focalLength;
        m_depthOfField.focalSize = src.focalSize;
        m_depthOfField.focalTransform = src.focalTransform;
        m_depthOfField.foregroundOverlap = src.foregroundOverlap;
        m_depthOfField.highResolution = src.highResolution;
        m_depthOfField.maxBlurSize = src.maxBlurSize;
        m_depthOfField.nearBlur = src.nearBlur;
        m_depthOfField.visualizeFocus = src.visualizeFocus;
    }

    public void Shake(string animName)
    {
    }
}
