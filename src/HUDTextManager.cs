/*
 * Drives the in-game HUD layers: it finds one root per HudType under the UI root, attaches spawned
 * HUD objects to a child of that root, and on each Tick expires floating damage numbers and feeds
 * queued system prompts, rolling subtitles and experience texts into a small set of reused
 * windows. Damage numbers and actor title bars are pooled in stacks indexed by a bit-packed tag
 * key, so their objects are deactivated and reused instead of destroyed. PreLoadResource must run
 * before AddToHUD or the show and hide methods, because until then every m_hudNodes entry is null.
 * Tick must be called repeatedly for any queue to advance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HUDTextManager
{
    public static HUDTextManager Instance = new HUDTextManager();

    public Transform HUDRootGO;

    UnityEngine.Object m_UISystemPromptRes;
    UnityEngine.Object m_UISystemPrompt_TimingRes;
    /// <summary>
    /// Stays null until Cor_PreLoadResource has run one frame after PreLoadResource.
    /// </summary>
    public AnimationClip openClip;

    /// <summary>
    /// Each value indexes m_hudNodes and its name forms the searched object name, e.g. Damage looks
    /// for HUDText_Damage; Count only sizes the list and is never searched.
    /// </summary>
    public enum HudType : int
    {
        Name = 0,
        Damage = 1,
        Prompt = 2,
        Danmaku = 3,
        RollingSubtitle = 4,
        GMBroadcast = 5,
        SystemBroadcast = 6,
        SystemExp = 7,
        Count = 8,
    }

    UISystemPrompt m_uiLast;
    /// <summary>
    /// Game time of the last shown system prompt; SystemPromptTick waits 0.5 s after it before
    /// showing the next one.
    /// </summary>
    float m_LastTime = 0f;

    /// <summary>
    /// Pending subtitle lines, oldest first; null until the first AddRollingSubtitles and again
    /// after HideAllRollingSubtitles, which makes RollingSubtitleTick do nothing.
    /// </summary>
    public List<string> m_rollingTextData;
    UIRollingSubtitle m_uiRollingSubOne;
    UIRollingSubtitle m_uiRollingSubTwo;
    /// <summary>
    /// Shared background sprite, found under the chosen parent the first time AddToHUD attaches a
    /// RollingSubtitle object; RollingSubtitleTick shows and hides it.
    /// </summary>
    UISprite m_rollingSubBg;

    /// <summary>
    /// Pending experience texts; null until AddExpText and again after HideSystemExp, which makes
    /// TickExp do nothing.
    /// </summary>
    List<string> m_expTextList;
    UISystemExp m_uiSystemExp1;
    UISystemExp m_uiSystemExp2;
    UISystemExp m_uiSystemExp3;

    /// <summary>
    /// One HUD layer: its root transform, null when not found in the scene, and the ordered
    /// children that HUD objects get parented to.
    /// </summary>
    public class HudNodeData
    {
        public Transform m_t;
        public List<HudNodeChildData> m_childNodes = new List<HudNodeChildData>();
    }

    public List<HudNodeData> m_hudNodes = new List<HudNodeData>((int)HudType.Count);

    /// <summary>
    /// Fills one null slot per HudType so the list can be indexed by type; InitSearchAllHudNode
    /// replaces them with real entries.
    /// </summary>
    public HUDTextManager()
    {
        for (int i = 0; i < (int)HudType.Count; ++i)
        {
            m_hudNodes.Add(null);
        }
    }

    /// <summary>
    /// Looks up each layer by absolute path, e.g. HudType.Prompt resolves /MainGame/UI
    /// Root/HUDText_Prompt, and records every direct child with its UIPanel, which may be null.
    /// Entries are created even when the object is missing, leaving m_t null so later calls skip
    /// that type.
    /// </summary>
    void InitSearchAllHudNode()
    {
        for (int i = 0; i < m_hudNodes.Count; ++i)
        {
            HudType type = (HudType)i;
            HudNodeData data = m_hudNodes[i];

            if (data == null)
            {
                data = new HudNodeData();
                m_hudNodes[i] = data;
            }

            GameObject go = GameObject.Find("/MainGame/UI Root/HUDText_" + type.ToString());
            if (go != null)
            {
                data.m_t = go.transform;

                Transform childNode = null;
                for (int j = 0; j < data.m_t.childCount; ++j)
                {
                    childNode = data.m_t.GetChild(j);
                    UIPanel panel = childNode.GetComponent<UIPanel>();

                    HudNodeChildData childData;
                    childData = new HudNodeChildData();
                    childData.m_childNode = childNode;
                    childData.m_panel = panel;
                    data.m_childNodes.Add(childData);
                }
            }
        }
    }

    public struct HudNodeChildData
    {
        public Transform m_childNode;
        public UIPanel m_panel;
    }
    /// <summary>
    /// Picks the first child of the layer holding fewer than 50 objects and enables its panel
    /// before stopping the search. Returns without attaching when the layer root was not found.
    /// Scale and position are reset after parenting so the object sits at the child's origin.
    /// </summary>
    public void AddToHUD(Transform hudObj, HudType t)
    {
        HudNodeData hudData = m_hudNodes[(int)t];
        if (hudData.m_t == null) return;

        Transform parentIns = null;
        for (int index = 0; index < hudData.m_childNodes.Count; ++index)
        {
            HudNodeChildData childData = hudData.m_childNodes[index];
            parentIns = childData.m_childNode;
            // 不用child为空时的处理,如果child数量超过50,添加到上一个child
            if (parentIns.childCount < 50)     // 所有hud显示,暂定为50
            {
                if (childData.m_panel != null)
                {
                    childData.m_panel.enabled = true;
                }

                break;
            }
        }

        // The subtitle background is cached once from whichever child was chosen, so later
        // subtitle objects reuse the same sprite.
        if (t == HudType.RollingSubtitle && m_rollingSubBg == null)
        {
            m_rollingSubBg = UIManager.Singleton.FindComponent<UISprite>("BG", parentIns);
        }
      
        hudObj.parent = parentIns;
        hudObj.localScale = Vector3.one;
        hudObj.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Toggles only layers whose root was found; requires PreLoadResource to have run, otherwise
    /// the entries are null.
    /// </summary>
    public void HideAllHUD(bool hide)
    {
        for (int i = 0; i < m_hudNodes.Count; ++i)
        {
            HudNodeData t = m_hudNodes[i];
            if (t.m_t != null)
                t.m_t.gameObject.SetActive(!hide);
        }
    }

    public void HideHUD(HudType hudtype)
    {
        HudNodeData t = m_hudNodes[(int)hudtype];
        if (t.m_t != null) t.m_t.gameObject.SetActive(false);
    }

    public void ShowHUD(HudType hudtype)
    {
        HudNodeData t = m_hudNodes[(int)hudtype];

        if (t.m_t != null) t.m_t.gameObject.SetActive(true);
    }

    /// <summary>
    /// Keeps the target's existing UI camera when the UI manager has none; the game camera is
    /// always reassigned to the main camera.
    /// </summary>
    public void ConfigUIFollowTarget(UIFollowTarget f)
    {
        Camera cam = UIManager.Singleton.uiCamera;
        if (cam != null)
        {
            f.uiCamera = cam;
        }
        f.gameCamera = MainGame.Singleton.CameraControl.MainCamera;
    }

    /// <summary>
    /// Waits one frame before the synchronous loads, so they happen after PreLoadResource returns
    /// rather than inside it.
    /// </summary>
    public IEnumerator Cor_PreLoadResource()
    {
        yield return null;
        m_UISystemPromptRes = ResourceManager.Instance.LoadResourceSync("Prefabs/UI/UISystemPrompt.prefab", false);
        openClip = ResourceManager.Instance.LoadResourceSync("Anims/anim_ws_fangda.anim", false) as AnimationClip;
    }


    /// <summary>
    /// Node lookup runs immediately, so AddToHUD works at once, while the prompt prefab and clip
    /// arrive a frame later through a coroutine hosted on MainGame.
    /// </summary>
    public void PreLoadResource()
    {
        InitSearchAllHudNode();

        MainGame.Singleton.StartCoroutine(Cor_PreLoadResource());
    }

    #region 伤害字
    /// <summary>
    /// Describes one damage number; the int flags are combined as single bits, so each should be 0
    /// or 1.
    /// </summary>
    public struct DamageShow
    {
        public float value;

        public int isHeal;
        public int isDodge;
        public int isCrit;
        public int isLuckyHit;
        public int isExcellentHit;
        public int isDamageSelf;

        public int TagKey
        {
            get
            {
                // Packs the flags into six bits with isExcellentHit lowest; e.g. a critical heal
                // (isHeal 1, isCrit 1) gives 16 | 4 = 20. With every flag set the key is 63,
                // matching MaxTagKey, which is why m_damageHUDRes has 64 slots.
                int key = isDamageSelf << 5 | isHeal << 4 | isDodge << 3 | isCrit << 2 | isLuckyHit << 1 | isExcellentHit;
                return key;
            }
        }
        public static int MaxTagKey
        {
            get
            {
                return 63;
            }
        }

        /// <summary>
        /// Treats magnitudes below 0.001 as zero.
        /// </summary>
        public bool IsEmpty
        {
            get
            {                
                return Mathf.Abs(value) < 0.001f;
            }
        }

        /// <summary>
        /// All flags are zero, so its TagKey is 0; ShowWarDamage falls back to this key when a tag
        /// has no prefab.
        /// </summary>
        public static DamageShow PuTong = new DamageShow();
    }

    /// <summary>
    /// A live or pooled damage number; m_tagKey records the pool it belongs to so ReleaseEffect
    /// returns it to the same stack.
    /// </summary>
    public struct DamageShowRuntime
    {
        public UILabel m_goHPValue;
        public GameObject m_go;
        public UIFollowTarget m_follow;
        public float m_liveTime;
        public int m_tagKey;
        public int m_ownerActorID;
    }

    /// <summary>
    /// Shows nothing when the actor ID is not registered.
    /// </summary>
    public UnityEngine.GameObject ShowWarDamage(int actorID,DamageShow damage)
    {
        Actor actor = ActorManager.Instance.Lookup(actorID);
        if (actor != null)
        {
            return ShowWarDamage(actor, damage);
        }
        else
        {
            return null;
        }
    }

    public UnityEngine.GameObject ShowWarDamage(Actor actor,DamageShow damage)
    {
        Vector3 p = actor.Pos;
        return ShowWarDamage(p, damage, actor.ID);
    }

    /// <summary>
    /// Floors the value, e.g. 12.7 shows 12 and -3.2 shows -4. Pops a pooled object for the tag key
    /// when one exists; otherwise instantiates the prefab for that key, or the key-0 prefab when
    /// that one is missing, and parents it to the Damage layer. Shows nothing when the prefab table
    /// or both prefabs are absent.
    /// </summary>
    public UnityEngine.GameObject ShowWarDamage(Vector3 pos3d,DamageShow damage, int actorid = 0)
    {
        if (m_damageHUDRes == null)
            return null;

        damage.value = Mathf.Floor(damage.value);//战斗提示 只显示整数：限定是计算向下取整

        DamageShowRuntime runtime = new DamageShowRuntime();
        // 获取缓存
        Stack<DamageShowRuntime> cache = null;
        int tagKey = damage.TagKey;
        if (tagKey < m_caches.Count)
            cache = m_caches[tagKey];
        if (cache != null && cache.Count > 0)
        {
            runtime = cache.Pop();
        }
        else
        {
            GameObject res = m_damageHUDRes[tagKey];
            if (res == null)
            {
                DebugLog.LogWarning("hud resource missed:tagKey:{0},Damage:{1}", tagKey, damage);
                // The fallback key is stored in m_tagKey below, so this instance is later pooled
                // under key 0, not under the requested key.
                tagKey = DamageShow.PuTong.TagKey;
                res = m_damageHUDRes[tagKey];
            }
            if(res==null)
                return null;

            runtime = new DamageShowRuntime();
            runtime.m_go = UnityEngine.Object.Instantiate(m_damageHUDRes[tagKey]) as GameObject;
            runtime.m_follow = runtime.m_go.GetComponent<UIFollowTarget>();
            if (runtime.m_follow == null)
            {
                runtime.m_follow = runtime.m_go.AddComponent<UIFollowTarget>();
            }
            ConfigUIFollowTarget(runtime.m_follow);

            AddToHUD(runtime.m_go.transform, HudType.Damage);

            runtime.m_follow.gameCamera = MainGame.Singleton.CameraControl.MainCamera;
            
            // Text goes to the child named Label_HPChanged when present, else to a UILabel on the
            // root; if neither exists the object is shown without setting any text.
            Transform tfChild = UnityUtil.FindChild(runtime.m_go.transform, "Label_HPChanged");
            if (tfChild != null)
            {
                runtime.m_goHPValue = tfChild.GetComponent<UILabel>();
            }
            else
            {
                runtime.m_goHPValue = runtime.m_go.GetComponent<UILabel>();
            }

            runtime.m_tagKey = tagKey;
        }

        // Runs for new and pooled objects alike, since ReleaseEffect deactivated the pooled ones;
        // the world position is passed as the follow offset.
        runtime.m_go.SetActive(true);
        runtime.m_ownerActorID = actorid;
        runtime.m_follow.OffsetPosition = pos3d;

        if (runtime.m_goHPValue != null)
        {
            runtime.m_goHPValue.text = damage.value.ToString();
        }

        // 显示周期
        runtime.m_liveTime = MAX_HUD_SHOW_TIME + TimeWrap.time;
        // 添加到显示列表
        m_allShowingDamage.Add(runtime);        

        return null;
    }
    /// <summary>
    /// Seconds a damage number stays on screen before Tick recycles it.
    /// </summary>
    const float MAX_HUD_SHOW_TIME = 1f;
    /// <summary>
    /// Walks the showing list with a manual index: after a removal the index is not advanced,
    /// because the next element shifts into the same slot. Entries whose m_liveTime has passed are
    /// pooled, then the prompt, subtitle and experience queues are advanced in that order.
    /// </summary>
    public void Tick()
    {
        float time = TimeWrap.time;
        int i = 0;
        while(i<m_allShowingDamage.Count)
        {
            DamageShowRuntime ds = m_allShowingDamage[i];
            // 超出展示时间
            if (time>ds.m_liveTime)
            {
                // 回收
                ReleaseEffect(ds);

                // 移出展示容器
                m_allShowingDamage.RemoveAt(i);
                continue;
            }

            ++i;
        }

        SystemPromptTick();
        RollingSubtitleTick();
        TickExp();
    }

    List<DamageShowRuntime> m_allShowingDamage = new List<DamageShowRuntime>();
    // 伤害数字缓冲，按 值的正负加暴击与否 分类
    List<Stack<DamageShowRuntime>> m_caches = new List<Stack<DamageShowRuntime>>();
    GameObject[] m_damageHUDRes = new GameObject[DamageShow.MaxTagKey + 1];

    /// <summary>
    /// Grows m_caches with null slots up to the tag key, e.g. key 5 with 2 existing slots adds
    /// slots 2 through 5, creates the stack on first use, then hides the object and pushes it. The
    /// struct is pushed by value but still refers to the same GameObject.
    /// </summary>
    public void ReleaseEffect(DamageShowRuntime eff)
    {
        int tagKey = eff.m_tagKey;
        Stack<DamageShowRuntime> cache = null;
        if (tagKey < m_caches.Count)
        {
            cache = m_caches[tagKey];
        }else
        {
            for (int i = m_caches.Count; i < tagKey + 1; ++i )
            {
                m_caches.Add(null);
            }
        }
        
        if (cache == null)
        {
            cache = new Stack<DamageShowRuntime>();
            m_caches[tagKey] = cache;
        }

        eff.m_go.SetActive(false);
        cache.Push(eff);  
    }

    /// <summary>
    /// Pools every showing number before clearing the list, so none are destroyed and later calls
    /// reuse them.
    /// </summary>
    public void HideAllDamage()
    {
        // 回收正在显示的
        if(m_allShowingDamage.Count>0)
        {
            for (int i = 0; i < m_allShowingDamage.Count; ++i )
            {
                ReleaseEffect(m_allShowingDamage[i]);
            }
            m_allShowingDamage.Clear();
        }
    }
    #endregion

    #region 系统提示
    /// <summary>
    /// Shows at most one queued prompt per 0.5 s of game time. When fewer than three windows exist
    /// it loads three more, hidden; windows past their HideTime are hidden, the first window whose
    /// root is inactive takes the oldest string, and a new window is loaded when all are busy, so
    /// the list can grow past three.
    /// </summary>
    void SystemPromptTick()
    {
        float nowTime = TimeWrap.time;
        if ((nowTime - m_LastTime) < 0.5f)
            return;

        if (m_uiPromptList.Count < 3)
        {
            for (int i = 0; i < 3; ++i)
            {
                UISystemPrompt t = null;
                t = UISystemPrompt.LoadSelf(m_UISystemPromptRes);
                t.HideWindow();
                m_uiPromptList.Add(t);
            }
        }

        for (int i = 0; i < m_uiPromptList.Count; ++i)
        {
            if (nowTime > m_uiPromptList[i].HideTime)
                m_uiPromptList[i].HideWindow();
        }

        if (m_strPromptList.Count > 0)
        {
            UISystemPrompt uiPrompt = null;
            for (int i = 0; i < m_uiPromptList.Count; ++i)
            {
                if (m_uiPromptList[i].WindowRoot != null &&
                    m_uiPromptList[i].WindowRoot.activeSelf == false)
                {
                    uiPrompt = m_uiPromptList[i];
                    break;
                }
            }

            if (uiPrompt == null)
            {
                uiPrompt = UISystemPrompt.LoadSelf(m_UISystemPromptRes);
                m_uiPromptList.Add(uiPrompt);
            }

            if (uiPrompt != null)
            {
                uiPrompt.ShowSystemPrompt(m_strPromptList[0]);
                m_strPromptList.RemoveAt(0);
                m_LastTime = TimeWrap.time;
            }
        }
    }

    #region 系统提示
    /// <summary>
    /// Drops null or empty strings and a string equal to the last queued one, e.g. queuing A, A, B
    /// keeps A and B, while A, B, A keeps all three.
    /// </summary>
    public void AddSystemPrompt_Str(string str)
    {
        if (string.IsNullOrEmpty(str))
            return;
        if (m_strPromptList.Count > 0 && m_strPromptList[m_strPromptList.Count - 1].Equals(str))
            return;

        m_strPromptList.Add(str);
    }

    /// <summary>
    /// Encodes the item as Prefix, id, a bar and the count, e.g. item 1001 with count 5 gives
    /// Prefix followed by 1001|5; no empty or duplicate check applies here.
    /// </summary>
    public void AddSystemPrompt_Item(int itemId, int itemNum)
    {
        // 自动添前缀等
        string itemInfo = UISystemPrompt.Prefix + itemId + "|" + itemNum;
        m_strPromptList.Add(itemInfo);
    }

    /// <summary>
    /// Same as AddSystemPrompt_Str without the duplicate check.
    /// </summary>
    public void InternalAddSystemPrompt(string str)
    {
        if (string.IsNullOrEmpty(str))
            return;
        m_strPromptList.Add(str);
    }
    #endregion

    /// <summary>
    /// Hides active windows but keeps them for reuse, and discards queued strings not yet shown.
    /// </summary>
    public void HideAllSystemPrompt()
    {
        // 隐藏UI
        if (m_uiPromptList.Count > 0)
        {
            for (int i = 0; i < m_uiPromptList.Count; ++i)
            {
                if(m_uiPromptList[i].WindowRoot.activeSelf)
                {
                    m_uiPromptList[i].HideWindow();
                }
            }
        }

        // 清空缓存
        m_strPromptList.Clear();
    }

    /// <summary>
    /// Destroys the windows and empties both lists; the next SystemPromptTick loads three fresh
    /// windows.
    /// </summary>
    public void DestroyAllSystemPrompt()
    {
        if (m_uiPromptList.Count > 0)
        {
            for (int i = 0; i < m_uiPromptList.Count; ++i)
            {
                m_uiPromptList[i].Destroy();
            }
        }
        m_uiPromptList.Clear();
        m_strPromptList.Clear();
    }
    #endregion

    List<string> m_strPromptList = new List<string>();
    List<UISystemPrompt> m_uiPromptList = new List<UISystemPrompt>(3);

    #region 滚动公告
    /// <summary>
    /// Creates the queue on demand, which also lets RollingSubtitleTick resume after
    /// HideAllRollingSubtitles set it to null.
    /// </summary>
    public void AddRollingSubtitles(string text)
    {
        if (m_rollingTextData == null)
        {
            m_rollingTextData = new List<string>();
        }

        m_rollingTextData.Add(text);
    }

    /// <summary>
    /// While text is queued, makes sure both subtitle widgets exist, then starts the oldest line on
    /// a free widget, passing the background width, so at most one line starts per tick. Relies on
    /// m_rollingSubBg having been found by AddToHUD. Once the queue is empty and neither widget
    /// plays, the background is hidden.
    /// </summary>
    void RollingSubtitleTick()
    {
        if (m_rollingTextData == null)
        {
            return;
        }

        if (m_rollingTextData.Count > 0)
        {
            if (m_uiRollingSubOne == null)
            {
                m_uiRollingSubOne = UIRollingSubtitle.LoadSelf();
                m_uiRollingSubOne.HideWindow();
            }

            if (m_uiRollingSubTwo == null)
            {
                m_uiRollingSubTwo = UIRollingSubtitle.LoadSelf();
                m_uiRollingSubTwo.HideWindow();
            }

            UIRollingSubtitle uiRollingSub = GetUsableUIRollingSubtitle();
            if (uiRollingSub == null)
            {
                return;
            }

            if (!m_rollingSubBg.isActiveAndEnabled)
            {
                m_rollingSubBg.gameObject.SetActive(true);
            }

            uiRollingSub.ShowWindow();
            uiRollingSub.Play(m_rollingTextData[0], m_rollingSubBg.width);
            
            m_rollingTextData.RemoveAt(0);
        } 
        else if (!m_uiRollingSubOne.IsPlaying && !m_uiRollingSubTwo.IsPlaying)
        {
            if (m_rollingSubBg.isActiveAndEnabled)
            {
                m_rollingSubBg.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns a widget only when both have finished appearing, preferring the first; null makes
    /// the caller retry next tick with the line still queued.
    /// </summary>
    UIRollingSubtitle GetUsableUIRollingSubtitle()
    {
        if (m_uiRollingSubOne.IsShowCompletely && m_uiRollingSubTwo.IsShowCompletely)
        {
            if (!m_uiRollingSubOne.IsPlaying) 
            {
                return m_uiRollingSubOne;                
            }
            else if (!m_uiRollingSubTwo.IsPlaying) 
            {
                return m_uiRollingSubTwo;
            }
        }

        return null;
    }

    /// <summary>
    /// Nulling the queue stops the tick; destroying the widgets makes the next queued line load new
    /// ones. The background is only hidden, not destroyed.
    /// </summary>
    public void HideAllRollingSubtitles()
    {
        // 数据清空
        if (m_rollingTextData != null)
        {
            m_rollingTextData.Clear();
            // 终结
            m_rollingTextData = null;
        }

        // UI消失
        if (m_uiRollingSubOne != null)
        {
            m_uiRollingSubOne.Destroy(true, true);
            m_uiRollingSubOne = null;
        }

        if (m_uiRollingSubTwo != null)
        {
            m_uiRollingSubTwo.Destroy(true, true);
            m_uiRollingSubTwo = null;
        }

        // 背景隐藏
        if (m_rollingSubBg != null)
        {
            m_rollingSubBg.transform.gameObject.SetActive(false);
        } 
    }
    #endregion

    #region 经验提示
    public void AddExpText(string strText)
    {
        if (m_expTextList == null)
        {
            m_expTextList = new List<string>();
        }

        m_expTextList.Add(strText);
    }

    /// <summary>
    /// Wall-clock time of the last shown experience text; separate from m_LastTime, which uses game
    /// time.
    /// </summary>
    DateTime m_lastTime = DateTime.Now;

    /// <summary>
    /// Shows the oldest text once more than 600 ms of wall-clock time have passed since the
    /// previous one. When every widget is busy the text stays queued and the timer is not reset, so
    /// it retries next tick.
    /// </summary>
    void TickExp()
    {
        if (m_expTextList == null)
        {
            return;
        }

        if (m_expTextList.Count > 0)
        {
            if (DateTime.Now.Subtract(m_lastTime).TotalMilliseconds > 600.0d)
            {
                UISystemExp uiSystemExp = GetUseableSystemExpUI();
                if (uiSystemExp != null)
                {
                    uiSystemExp.ShowWindow();
                    uiSystemExp.Play(m_expTextList[0]);
                    m_expTextList.RemoveAt(0);
                    m_lastTime = DateTime.Now;
                }
            }
        }
    }

    /// <summary>
    /// Loads widgets lazily in order and returns the first that is not playing; the second and
    /// third are created only once the earlier ones are busy, so at most three texts play at once.
    /// </summary>
    UISystemExp GetUseableSystemExpUI()
    {
        if (m_uiSystemExp1 == null)
        {
            m_uiSystemExp1 = UISystemExp.LoadSelf();
        }
        if (!m_uiSystemExp1.IsPlaying)
        {
            return m_uiSystemExp1;
        }

        if (m_uiSystemExp2 == null)
        {
            m_uiSystemExp2 = UISystemExp.LoadSelf();
        }
        if (!m_uiSystemExp2.IsPlaying)
        {
            return m_uiSystemExp2;
        }

        if (m_uiSystemExp3 == null)
        {
            m_uiSystemExp3 = UISystemExp.LoadSelf();
        }
        if (!m_uiSystemExp3.IsPlaying)
        {
            return m_uiSystemExp3;
        }

        return null;
    }

    /// <summary>
    /// Clears and nulls the queue and destroys all three widgets, so they are reloaded on demand.
    /// </summary>
    public void HideSystemExp()
    {
        // 数据清空
        if (m_expTextList != null)
        {
            m_expTextList.Clear();
            // 终结
            m_expTextList = null;
        }

        // UI消失
        if (m_uiSystemExp1 != null)
        {
            m_uiSystemExp1.Destroy(true, true);
            m_uiSystemExp1 = null;
        }

        if (m_uiSystemExp2 != null)
        {
            m_uiSystemExp2.Destroy(true, true);
            m_uiSystemExp2 = null;
        }

        if (m_uiSystemExp3 != null)
        {
            m_uiSystemExp3.Destroy(true, true);
            m_uiSystemExp3 = null;
        }
    }
    #endregion
    
    #region ActorTitleBar
           
    /// <summary>
    /// Title bar instance pooled by tag key; an m_actorID of 0 marks the Empty value returned for
    /// actors without a bar.
    /// </summary>
    public struct ActorTitlebarRuntime
    {
        public static ActorTitlebarRuntime Empty = new ActorTitlebarRuntime();
        public int m_actorID;

        public GameObject m_go;
        public UIFollowTarget m_follow;
        public UILabel m_titleBarName;
        public UISprite m_switchTexture; 
        public UILabel m_nickName;
        public UISprite m_spOffice; 
        public UILabel m_KnighthoodText;

        public int m_tagKey;

        public int TagKey
        {
            get
            {
                // Five bits with isName lowest; e.g. name plus title gives 1 | 4 = 5.
                int key = 
                    isKnighthood << 4        //爵位
                    | isOffice << 3          //官衔
                    | isTitle << 2           //战功等级
                    | isCountry << 1         //国家暂时可不要加个标记
                    | isName;                //名字

                return key;
            }
        }
        public static int MaxTagKey
        {
            get
            {
                return 24;
            }
        }
        public int isName;
        public int isCountry;
        public int isTitle;
        public int isOffice;
        public int isKnighthood;

        public bool isNull { get { return this.m_actorID == 0; } }
    }

    /// <summary>
    /// Pooled title bars per tag key, and the bars currently shown keyed by actor ID.
    /// </summary>
    List<Stack<ActorTitlebarRuntime>> m_cachesActorTitlebar = new List<Stack<ActorTitlebarRuntime>>();
    Dictionary<int, ActorTitlebarRuntime> m_allShowingActorTitlebar = new Dictionary<int, ActorTitlebarRuntime>();
    GameObject[] m_playerBarHUDRes = new GameObject[ActorTitlebarRuntime.MaxTagKey];
    public void AddActorHudTitleBar(Actor actor)
    {
    }

    /// <summary>
    /// Returns Empty, whose isNull is true, when the actor has no bar.
    /// </summary>
    public ActorTitlebarRuntime GetActorTitleBar(int actorid)
    {
        ActorTitlebarRuntime runtime = ActorTitlebarRuntime.Empty;
        this.m_allShowingActorTitlebar.TryGetValue(actorid, out runtime);
        return runtime;
    }

    /// <summary>
    /// Does nothing when the actor has no bar. Otherwise removes it from the showing set, pushes it
    /// onto the stack for its tag key, growing the list with null slots as needed, and hides its
    /// object.
    /// </summary>
    public void RemoveActorHudTitleBar(int actorid)
    {
        ActorTitlebarRuntime runtime = ActorTitlebarRuntime.Empty;
        if (!this.m_allShowingActorTitlebar.TryGetValue(actorid, out runtime)) { return; }
        if (!this.m_allShowingActorTitlebar.Remove(actorid)) { return; }

        // 获取缓存
        Stack<ActorTitlebarRuntime> cache = null;
        int tagKey = runtime.m_tagKey;
        if (tagKey < m_cachesActorTitlebar.Count)
        {
            cache = m_cachesActorTitlebar[tagKey];
        }
        else
        {
            for (int i = m_cachesActorTitlebar.Count; i < tagKey + 1 && i < 64; ++i)
            {
                m_cachesActorTitlebar.Add(null);
            }
        }

        if (cache == null)
        {
            cache = new Stack<ActorTitlebarRuntime>();
            m_cachesActorTitlebar[tagKey] = cache;
        }
        cache.Push(runtime);
        runtime.m_go.SetActive(false);
    }

    public void RefreshActorTitlebarOnBodyChanged(Actor actor)
    {
        int actorID = actor.ID;
        ActorTitlebarRuntime actorTitlebar = GetActorTitleBar(actorID);
        if (actorTitlebar.isNull) { return; }
    }

    /// <summary>
    /// Skips actors without a bar; otherwise sets the bar's object active or inactive according to
    /// bShow.
    /// </summary>
    public void ShowActorTitleBar(int actorid, bool bShow = true)
    {
        ActorTitlebarRuntime actorTitlebar = GetActorTitleBar(actorid);
        if (actorTitlebar.isNull) { return; }

        UnityUtil.ActiveGameObject(actorTitlebar.m_go, bShow);
    }
    #endregion
}
