/*
 * Game-play state that applies settings and starts the loading screen on entry, then listens on
 * property object id 3, which GameMap shares. On the map-loaded event 0, DelayNotify shows the
 * main UI, moves the loading bar on in timed steps and starts counting network replies. Once
 * MaxNum of them have arrived, CheckComplete raises eventBaseInfo. Each fixed step drives network,
 * actors, camera, HUD and effects, and OnExit tears all of it down.
 */
using System;
using System.Collections;
using UnityEngine;

public class StateGame : State
{
    private static StateGame _instance;

    /// <summary>
    /// Events StateGame sends under object id 3, which GameMap shares: GameMap closes the loading
    /// screen on eventBaseInfo (event 0 is GameMap's own map-loaded event).
    /// </summary>
    public enum Event
    {
        eventBaseInfo = 1,
    }

    public int resourceCount;

    /// <summary>
    /// Counts replies since DelayNotify registered for network events. It is compared with MaxNum,
    /// which stays 1 until PropStatic.InitGameMessage sets it.
    /// </summary>
    private int curNum = 0;

    private int MaxNum = 1;
    /// <summary>
    /// Created on first access.
    /// </summary>
    public static StateGame Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new StateGame();
            }
            return _instance;
        }
    }

    private string mouseClickGroundRes = "effect/buff/ef_buff_yidong.prefab";

    /// <summary>
    /// Reused buffer for tap raycasts; hits beyond 100 are dropped.
    /// </summary>
    private RaycastHit[] m_tapRayCastResult = new RaycastHit[100];

    public override void OnEnter()
    {
        base.OnEnter();
        Application.targetFrameRate = 30;
        Input.multiTouchEnabled = true;
        // A stored value of 0 or less mutes; the default of 1 leaves sound on.
        SoundManage.Instance.StopBGSound = ((PlayerPrefs.GetInt("GameBGSound", 1) <= 0) ? true : false);
        SoundManage.Instance.StopSound = ((PlayerPrefs.GetInt("GameSound", 1) <= 0) ? true : false);

        SetPropertyObjectID(3);
        PropertyNotifyManager.Singleton.RegisterReceiver(3, OnMapPropertyChanged);

        UICSceneLoading.InstanceWithLoad.StartLoad(1);
    }

    public void OnMapPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        switch (eventType)
        {
            case 0:     //地图加载成功
            resourceCount = 0;
            // GameMap raises event 0 with the scene id boxed as an int; any other payload would
            // make this cast throw.
            int sceneID = (int)eventObj;
            MainGame.Singleton.StartCoroutine(DelayNotify());
            break;
        }
    }

    private IEnumerator DelayNotify()
    {
        UIMain main = UIMain.LoadSelf();
        main.ShowWindow();

        // The first bar value lies between 0.1 and 0.7 and the second adds 0.3 to 0.6, so the
        // shown value ends between 0.4 and 1.3. For example, 0.5 becomes 0.9.
        float valX = UnityEngine.Random.Range(0.1f, 0.7f);
        UICSceneLoading.InstanceWithLoad.AsyncLoadSceneCallback(false, valX, string.Empty);
        // The first entry waits a fixed 3 seconds; later entries wait a random 0.5 to 1.5 seconds.
        if (UILoginCreate.mIsFirst)
        {
            yield return new WaitForSeconds(3);
            valX += UnityEngine.Random.Range(0.3f, 0.6f);
            UICSceneLoading.InstanceWithLoad.AsyncLoadSceneCallback(false, valX, string.Empty);
        }
        else
        {
            yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.5f));
            valX += UnityEngine.Random.Range(0.3f, 0.6f);
            UICSceneLoading.InstanceWithLoad.AsyncLoadSceneCallback(false, valX, string.Empty);
        }
        // The receiver is registered before InitGameMessage runs and before MaxNum takes its
        // returned value.
        PropertyNotifyManager.Singleton.RegisterReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
		MaxNum = PropStatic.InitGameMessage();
    }

    public void OnNetPropertyChanged(int objectID, int eventType, IPropertyObject obj, object eventObj)
    {
        // Each of these eight reply types counts, and every arrival counts, so a repeated reply
        // also moves curNum toward MaxNum.
        switch (eventType)
        {
		case NetworkConfig.Msg_GetServerTimeReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.GetPlayerAllItemReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.TitleItemListReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.GetPlayerAllGirlReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.GetMainLineReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.GetAchievementReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.GetDailyTaskReply:
			++curNum;
			CheckComplete();
			break;
		case NetworkConfig.Msg_G_GetPlayerAllHeroReply:
			++curNum;
			CheckComplete();
			break;
        }
    }

    void CheckComplete()
    {
        // Resetting curNum and removing the receiver makes completion fire once per DelayNotify.
        if (curNum >= MaxNum)
        {
            NotifyChanged((int)StateGame.Event.eventBaseInfo, null);
			curNum = 0;
            PropertyNotifyManager.Singleton.RemoveReceiver((int)PropertyNotifyManager.RecevierType.UI, OnNetPropertyChanged);
        }
    }

    public override void OnFixedUpdate()
    {
        // Network messages are processed first in each step. EffectManager.Update below checks
        // effect expiry at this fixed-step rate.
        ClientNet.Singleton.Update();

        ActorManager.Instance.FixedUpdate();
        MainGame.Singleton.CameraControl.Update();
        HUDTextManager.Instance.Tick();

        EffectManager.Instance.Update();		
		PropStatic.Update();
        base.OnFixedUpdate();
    }

    public override void OnExit()
    {
        PropertyNotifyManager.Singleton.RemoveReceiver(3, OnMapPropertyChanged);
        AG_TcpManager.Singleton.DisClient();

        UIMessage.Cleanup();
        UIManager.Singleton.ClearTipDict();
        UICSceneLoading.Cleanup();
        GameMap.Instance.Clear();

        HUDTextManager.Instance.DestroyAllSystemPrompt();
        HUDTextManager.Instance.HideAllDamage();
        HUDTextManager.Instance.HideAllRollingSubtitles();
        HUDTextManager.Instance.HideSystemExp();
        //退出游戏后删除所有人物
        ActorManager.Instance.ReleaseAll();
		PropStatic.Cleanup();
        // This also stops coroutines started on MainGame by EffectManager, by GameMap's queue and
        // by DelayNotify.
        MainGame.Singleton.StopAllCoroutines();
        UIManager.Singleton.DestroyManagerUI();
        // After the other windows: the loading screen and the tutorial overlay still use UIMain as they go.
        UIMain.Cleanup();

        // Removes whatever is still under the main and level2 UI layers.
        NGUITools.DestroyChildren(UIManager.Singleton.m_layerInfo[(int)UIManager.LayerID.main].m_trans);
        NGUITools.DestroyChildren(UIManager.Singleton.m_layerInfo[(int)UIManager.LayerID.level2].m_trans);

        base.OnExit();

    }

    /// <summary>
    /// Feeds the Horizontal and Vertical axes into ActorAICmd's joystick state, but only while its
    /// source is none or joystick, so another source is not overwritten.
    /// </summary>
    public static void CheckSimulateJoystick()
    {
        if (ActorAICmd.ms_moveJoystickSource == ActorAICmd.JoystickSource.none ||
            ActorAICmd.ms_moveJoystickSource == ActorAICmd.JoystickSource.joystick)
        {
            float x = Input.GetAxis("Horizontal");
            float y = Input.GetAxis("Vertical");
            // The threshold below applies to these scaled values, so raw input above 0.0000001
            // counts as movement.
            x *= 100.0f;
            y *= 100.0f;
            if (Mathf.Abs(x) > 0.00001f || Mathf.Abs(y) > 0.00001f)
            {
                ActorAICmd.ms_moveJoystickSource = ActorAICmd.JoystickSource.joystick;
                if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enIdle)
                {
                    ActorAICmd.ms_joyStickState = ActorAICmd.JoystickState.enStartTouch;
                }
                // Atan2(x, y) times 57.29578 gives degrees measured from straight up: y=1 gives 0,
                // x=1 gives 90 and x=-1 gives -90.
                ActorAICmd.ms_moveJoystickAngel = Mathf.Atan2(x, y) * 57.29578f;
                // An exact 0 becomes 360 so that 0 keeps meaning no input, as set in the branch
                // below.
                if (Mathf.Abs(ActorAICmd.ms_moveJoystickAngel) < 0.001f)
                {
                    ActorAICmd.ms_moveJoystickAngel = 360.0f;
                }
            }
            else
            {
                ActorAICmd.ms_moveJoystickAngel = 0.0f;
                // Only enStartTouch or enTouched move to enReleased; other states are left as they
                // are.
                if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enStartTouch || ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enTouched)
                {
                    ActorAICmd.ms_joyStickState = ActorAICmd.JoystickState.enReleased;
                }
                ActorAICmd.ms_moveJoystickSource = ActorAICmd.JoystickSource.none;
            }
        }
    }

    public override void OnTap(Vector2 fingerPos)
    {
        Ray ray = MainGame.Singleton.CameraControl.MainCamera.ScreenPointToRay(fingerPos);
        // Keeps the nearest hit whose tag is neither no_path_camera_col nor no_path.
        int hitNum = Physics.RaycastNonAlloc(ray, m_tapRayCastResult);
        float targetDistance = float.MaxValue;
        bool find = false;
        Transform ts = null;
        Vector3 point = Vector3.zero;

        for (int i = 0; i < hitNum; i++)
        {
            RaycastHit ray_info = m_tapRayCastResult[i];
            if (ray_info.transform.tag.CompareTo("no_path_camera_col") != 0 && ray_info.transform.tag.CompareTo("no_path") != 0)
            {
                if (ray_info.distance < targetDistance)
                {
                    targetDistance = ray_info.distance;
                    point = ray_info.point;
                    ts = ray_info.transform;
                    find = true;
                }
            }
        }

        if (find)
        {
            int layer = ts.gameObject.layer;
            // On the Player layer, the object's name is parsed as an actor uid and looked up in
            // ActorManager.
            if (layer == LayerMask.NameToLayer("Player"))
            {
                int uid = 0;
                if (int.TryParse(ts.name, out uid))
                {
                    Actor a = ActorManager.Instance.Lookup(uid);
                }
            }
           
        }
    }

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

    public override void OnPause()
    {
    }

    public override void OnResume()
    {
    }
}
