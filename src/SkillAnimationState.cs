/*
 * Plays one SkillAnimationClip. Start or LoadClip builds runtime DynamicObjectData entries that
 * share their index with the clip's m_dynamicObject array. Update advances a time cursor and fires
 * each reached key through the callback table. Call_Event resolves a key's target index to a model
 * or actor and expands groups into their children. A key that needs a target that is not there yet
 * is queued and replayed by CheckDelayCallEvent once an async model load or group attach fills
 * that index. ClearDynamicObject releases only the entries this state owns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillAnimationState
{
    /// <summary>
    /// Indexed by key type id; GetKeyEvent gives null for ids outside it.
    /// </summary>
    protected SkillAnimationClip.OnKeyEvent[] m_eventReaction = null;
    /// <summary>
    /// Must stay parallel to m_clip.m_dynamicObject, because most methods index both with the same
    /// number.
    /// </summary>
    private List<DynamicObjectData> m_dynamicObject = null;
    /// <summary>
    /// Object ids released together with the dynamic objects on clear.
    /// </summary>
    private List<int> m_dynObjWhileStop = null;
    /// <summary>
    /// Playback cursor in seconds; Start and Restart reset it to 0.
    /// </summary>
    float m_lastCheckedTime = -1f;
    /// <summary>
    /// Index of the last fired key; -1 means none yet.
    /// </summary>
    int m_lastCheckedKey = -1;
    private Vector3 m_baseDynamicObjectPos = Vector3.zero;

    /// <summary>
    /// Bit n set means key type n is skipped by Update. C# masks int shift counts to five bits, so
    /// only types 0 to 31 get distinct bits.
    /// </summary>
    int m_disableKeyFlags = 0;

    public void ClearDisableKey()
    {
        m_disableKeyFlags = 0;
    }

    public void DisableKey(SkillAnimationKey.Type t)
    {
        int key = (int)t;
        // Disabling type 3 sets bit 0b1000.
        m_disableKeyFlags = m_disableKeyFlags | (1 << key);
    }

    /// <summary>
    /// Only Update checks this; TriggerKeySlow and delayed replays do not.
    /// </summary>
    public bool IsDisabledKey(int t)
    {
        int key = t;
        if ((m_disableKeyFlags & (1 << key)) != 0)
        {
            return true;
        }
        return false;
    }

    SkillAnimationClip m_clip = null;



    /// <summary>
    /// Passed as the event source by TriggerKeySlow and delayed replays, and resolves the "self"
    /// and "target" actor entries.
    /// </summary>
    public Actor m_selfActor;

    public float TimeTraveller = 0.0f;

    public bool m_isTriggerGlobalEvent = true;

    /// <summary>
    /// Set from PlayFlags in Start. It is cleared at once by LoadDynamicModel when the clip has no
    /// groups, and otherwise at the end of the group coroutine.
    /// </summary>
    private bool m_isWaitingLoadComplete = false;
    private bool m_isPaused = false;
    /// <summary>
    /// True while Cor_GroupResourceLoaded is running.
    /// </summary>
    private bool m_isLoading = false;
    private bool m_clamp = false;

    /// <summary>
    /// Keys that found no target yet, kept with their target index until CheckDelayCallEvent
    /// replays them.
    /// </summary>
    private List<DelayCallEvent> m_delayCallEvent = null;

    public SkillAnimationState()
    {
    }

    /// <summary>
    /// Wires the shared reaction table from SkillAnimationClipManager, so callers need not set it.
    /// </summary>
    public static SkillAnimationState Create()
    {
        SkillAnimationState s = new SkillAnimationState();
        s.SetKeyEventCallbacks(SkillAnimationClipManager.ms_skillReaction);
        return s;
    }

    private List<DynamicObjectData> SafeDynamicList
    {
        get
        {
            if (m_dynamicObject == null)
            {
                m_dynamicObject = new List<DynamicObjectData>();
            }
            return m_dynamicObject;
        }
    }

    private List<int> SafeDynObjWhileStop
    {
        get
        {
            if (m_dynObjWhileStop == null)
            {
                m_dynObjWhileStop = new List<int>();
            }
            return m_dynObjWhileStop;
        }
    }

    public SkillAnimationClip clip
    {
        get { return m_clip; }
        set { m_clip = value; }
    }

    public bool IsLoadingGroup
    {
        get { return m_isLoading; }
    }

    public void SetKeyEventCallbacks(SkillAnimationClip.OnKeyEvent[] callback)
    {
        m_eventReaction = callback;
    }

    /// <summary>
    /// Returns null rather than throwing for a missing table or out-of-range id.
    /// </summary>
    public SkillAnimationClip.OnKeyEvent GetKeyEvent(int typeID)
    {
        if (m_eventReaction != null)
        {
            if (typeID >= 0 && typeID < m_eventReaction.Length)
            {
                return m_eventReaction[typeID];
            }
        }
        return null;
    }

    // 动作进度条，需要在点击过程中，
    // 高速播放所有之前动作中已经触发的KEY事件。
    public void TriggerKeySlow(SkillAnimationKey key)
    {
        SkillAnimationClip.OnKeyEvent callback = GetKeyEvent((int)key.typeID);
        if (callback != null && !key.disable)
        {
            // 搜索到 targetname,写为缓存
            for (int dynamic_i = 0; m_clip.m_dynamicObject != null && dynamic_i < m_clip.m_dynamicObject.Length; ++dynamic_i)
            {
                SkillAnimationClip.DynamicObject d = m_clip.m_dynamicObject[dynamic_i];
                if (d.m_name == key.targetName)
                {
                    key.cacheTargetRuntimeIndex = dynamic_i;
                    break;
                }
            }

            Call_Event(m_selfActor, ref key, key.cacheTargetRuntimeIndex, callback);
        }
    }

    public void Start(SkillAnimationClip clip, PlayFlags flags = PlayFlags.none)
    {
        // A null clip only pauses; the previous clip and its objects stay loaded.
        if (clip == null)
        {
            m_isPaused = true;
            return;
        }

        // Objects from the previous clip are released before the flags and clip change.
        Stop();

        m_isPaused = ((flags & PlayFlags.pauseWhileStarted) != 0);
        m_isWaitingLoadComplete = ((flags & PlayFlags.waitingLoadComplete) != 0);
        m_clamp = ((flags & PlayFlags.clamp) != 0);

        m_clip = clip;

        // The cursor restarts here, so every key fires again.
        m_lastCheckedTime = 0f;
        m_lastCheckedKey = -1;

        LoadDynamicModel();
    }

    /// <summary>
    /// Binds a clip to objects owned by a shared holder instead of loading them. It stays paused
    /// and leaves the cursor alone; Restart begins playback.
    /// </summary>
    public void LoadClip(SkillAnimationClip clip, SkillAnimationState_ShareDynamicObject shareObj, bool showModel)
    {
        ClearDynamicObject();
        m_isPaused = true;
        m_clip = clip;
        LoadDynamicModelFromShare(shareObj, showModel);
    }

    public void Restart(SkillAnimationState_ShareDynamicObject shareObj, bool showModel)
    {
        m_isPaused = false;
        m_lastCheckedTime = 0f;
        m_lastCheckedKey = -1;

        LoadDynamicModelFromShare(shareObj, showModel);
    }

    public void SetClamp(bool isClamp)
    {
        m_clamp = isClamp;
    }

    void LoadDynamicModelFromShare(SkillAnimationState_ShareDynamicObject shareObj, bool showModel)
    {
        // Each entry is copied from the share by name, in clip order, keeping the list parallel to
        // the clip.
        SafeDynamicList.Clear();
        for (int index = 0; index < m_clip.m_dynamicObject.Length; index++)
        {
            SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[index];
            DynamicObjectData runtimeData = new DynamicObjectData();
            shareObj.Get(coderData.m_name, ref runtimeData);
            // Marked not owned so ClearDynamicObject leaves the object to the share's owner.
            runtimeData.IsSelfOwner = false;

            // make model hide
            if (coderData.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel && showModel)
            {
                GameObject selfModel = EffectManager.Instance.LookupDynamicObject(runtimeData.m_id);
                if (selfModel != null)
                {
                    selfModel.SetActive(true);
                }
            }


            SafeDynamicList.Add(runtimeData);
        }        
    }

    public void Resume()
    {
        m_isPaused = false;

    }

    public void Pause()
    {
        m_isPaused = true;
    }

    public void Stop()
    {
        ClearDynamicObject();
    }

    /// <summary>
    /// Publishes this state's entries by name into the share; a name already present is left alone.
    /// The struct copy is added before IsSelfOwner is cleared, so the shared copy keeps the old
    /// ownership while the local entry stops releasing it. This needs m_dynamicObject to be loaded
    /// and parallel to the clip.
    /// </summary>
    public void MakeShareDynamicObject(SkillAnimationState_ShareDynamicObject shareObj)
    {
        for (int index = 0; index < m_clip.m_dynamicObject.Length; index++)
        {
            SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[index];
            DynamicObjectData runtimeData = m_dynamicObject[index];
            if (!shareObj.m_dynamicObject.ContainsKey(coderData.m_name))
            {
                // don't need now.add anyway
                shareObj.m_dynamicObject.Add(coderData.m_name, runtimeData);
                runtimeData.IsSelfOwner = false;
                m_dynamicObject[index] = runtimeData;
            }
        }
    }

    //   客户端定义事件

    public void Call_Event(System.Object obj, ref SkillAnimationKey key, int targetIndex, SkillAnimationClip.OnKeyEvent callback)
    {
        GameObject selfModel = null;
        Actor actor = null;
        DynamicObjectData targetData = DynamicObjectData.Empty;
        // The result is not used. On failure targetData stays Empty, which is not a group, and
        // selfModel and actor stay null.
        if (GetDynamicObjectByIndex(targetIndex, ref targetData, ref selfModel, ref actor))
        {

        }

        // A group has no target of its own; the same key is dispatched to each child index
        // recorded by AttachGroup.
        if (targetData.IsGroup)
        {
            for (int i = 0; targetData.m_childObjIdxList != null && i < targetData.m_childObjCount; ++i)
            {
                int childIdx = targetData.m_childObjIdxList[i];
                Call_Event(obj, ref key, childIdx, callback);
            }
        }
        else
        {
            System.Object target = null;
            // A resolved model takes priority over an actor.
            if (selfModel != null)
            {
                target = selfModel;
            }
            else
            {
                target = actor;
            }

            // No target yet, but one is required: the key is queued under its index until a load
            // or attach calls CheckDelayCallEvent for it.
            if (target == null && key.IsRequireTarget)
            {

                DelayCallEvent del = new DelayCallEvent();
                del.key = key;
                del.targetIndex = targetIndex;
                if (m_delayCallEvent == null)
                {
                    m_delayCallEvent = new List<DelayCallEvent>();
                }
                m_delayCallEvent.Add(del);
            }
            else
            {
                callback(key, this, obj, target, targetData.m_type);
            }
        }
    }


    // 返回是否要做停止状态
    // 本方法每帧调用，
    public bool Update(System.Object obj)
    {
        if (m_isWaitingLoadComplete || m_isPaused)
        {
            return false;
        }

        // check event
        SkillAnimationKey[] keys = m_clip.m_keys;

        float deltaTime = TimeWrap.deltaTime;

        float checkTime = m_lastCheckedTime + deltaTime;

        int clipSize = keys.Length;
        int lastIndex = m_lastCheckedKey;
        while (lastIndex + 1 < clipSize)
        {
            lastIndex++;

            SkillAnimationKey key = keys[lastIndex];
            if (checkTime > key.time)
            {
                // The cursor moves before the callback, so a key fires only once even if the
                // callback re-enters.
                m_lastCheckedKey = lastIndex;

                SkillAnimationClip.OnKeyEvent callback = GetKeyEvent((int)key.typeID);
                if (callback != null && !key.disable && !IsDisabledKey(key.typeID))
                {
                    Call_Event(obj, ref key, key.cacheTargetRuntimeIndex, callback);
                }
            }
            else
            {
                break;
            }
        }

        m_lastCheckedTime = checkTime;

        if (m_lastCheckedTime >= m_clip.m_lengthTime)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Binds an externally created self model's uid to the first self-model entry with this name,
    /// then replays keys waiting on it.
    /// </summary>
    public void AutoAttachDynamicObject(GameObject effect, int uid, string dynamicName)
    {
        if (m_dynamicObject == null || m_clip.m_dynamicObject == null)
        {
            return;
        }

        for (int i = 0; i < m_dynamicObject.Count; i++)
        {
            DynamicObjectData dyn = m_dynamicObject[i];
            SkillAnimationClip.DynamicObject d = m_clip.m_dynamicObject[i];

            if (dyn.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel && d.m_name == dynamicName)
            {
                dyn.m_id = uid;
                m_dynamicObject[i] = dyn;
                // 尝试检查delay事件
                CheckDelayCallEvent(i);
                break;
            }
        }
    }


    /// <summary>
    /// Replays go through Call_Event with m_selfActor as the source, not the object the key was
    /// first fired with.
    /// </summary>
    public void CheckDelayCallEvent(int targetindex)
    {
        if (m_delayCallEvent == null)
        {
            return;
        }

        // After RemoveAt the index steps back so the next entry is not skipped; new delay entries
        // added by the replay are left for a later check.
        int count = m_delayCallEvent.Count;
        for (int i = 0; i < count && i < m_delayCallEvent.Count; i++)
        {
            DelayCallEvent del = m_delayCallEvent[i];
            if (del.targetIndex == targetindex)
            {
                m_delayCallEvent.RemoveAt(i);
                i--;
                count--;
                SkillAnimationKey key = del.key;
                SkillAnimationClip.OnKeyEvent callback = GetKeyEvent((int)key.typeID);
                if (callback != null)
                {
                    Call_Event(m_selfActor, ref key, del.targetIndex, callback);
                }
            }
        }
    }

    /// <summary>
    /// load近context时，SDATA_SensorTrigger已经加载。如果有延时加载和group，需要更改缓存数据。
    /// </summary>
    public void SetDynamicObject(string name, SkillAnimationClip.DynamicObjectType objType, int id)
    {
        for (int i = 0; i < m_clip.m_dynamicObject.Length; i++)
        {
            SkillAnimationClip.DynamicObject d = m_clip.m_dynamicObject[i];
            if (d.m_name == name)
            {
                DynamicObjectData runtimeData = m_dynamicObject[i];
                runtimeData.m_type = objType;
                runtimeData.m_id = id;
                m_dynamicObject[i] = runtimeData;
            }
        }
    }

    /// <summary>
    /// Uses the first clip entry with this name.
    /// </summary>
    public bool GetDynamicObjectByName(string name, ref DynamicObjectData runtimeData, ref GameObject selfModel, ref Actor actor)
    {
        for (int index = 0; index < m_clip.m_dynamicObject.Length; index++)
        {
            SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[index];
            if (coderData.m_name == name)
            {
                return GetDynamicObjectByIndex(index, ref runtimeData, ref selfModel, ref actor);
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true for any in-range index even when nothing resolves, and false only for a missing
    /// list or an out-of-range index. Self models come from EffectManager and self actors from
    /// ActorManager. Actor entries are matched by the special names "self" and "target", then by
    /// id. Scene objects are found by name on every call.
    /// </summary>
    public bool GetDynamicObjectByIndex(int idx, ref DynamicObjectData runtimeData, ref GameObject selfModel, ref Actor actor)
    {
        selfModel = null;
        actor = null;

        if (m_dynamicObject != null && idx < m_dynamicObject.Count && idx >= 0)
        {
            runtimeData = m_dynamicObject[idx];
            if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
            {
                selfModel = EffectManager.Instance.LookupDynamicObject(runtimeData.m_id);
            }
            else
            {

                if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
                {
                    actor = ActorManager.Instance.Lookup(runtimeData.m_id);
                }
                else if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enActor)
                {
                    SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[idx];
                    if (coderData.m_name.CompareTo("self") == 0)
                    {
                        actor = m_selfActor;
                    }
                    else if (coderData.m_name.CompareTo("target") == 0)
                    {
                        if (m_selfActor != null)
                        {
                            // The target is whatever id the self actor currently holds as its
                            // attack target.
                            Actor target = ActorManager.Instance.Lookup(
                            m_selfActor.AData.attackAC_targetID);
                            actor = target;
                        }
                    }
                    else if (runtimeData.m_id != 0)
                    {
                        actor = ActorManager.Instance.Lookup(runtimeData.m_id);
                    }
                    else  // runtimeData.m_id == 0
                    {
                        // An unbound actor entry takes the result of GetSPActorByIndex, so here an
                        // in-range index can return false.
                        return GetSPActorByIndex(coderData, ref runtimeData, ref selfModel, ref actor);
                    }
                }
                else if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSceneObject)
                {
                    SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[idx];
                    selfModel = GameObject.Find(coderData.m_name);
                }
            }
            return true;
        }

        return false;
    }


    public bool GetSPActorByIndex(SkillAnimationClip.DynamicObject d, ref DynamicObjectData runtimeData, ref GameObject selfModel, ref Actor actor)
    {
        string[] ss = d.m_resourceName.Split('#');
        if (ss.Length > 1)
        {
            string cmd = ss[0];
            string target = ss[1];
        }

        return false;
    }


    // 重置动态对象和主角的坐标位置
    public void ResetDynamicAndActorPosition()
    {
        for (int index = 0; m_dynamicObject != null && index < m_dynamicObject.Count; index++)
        {
            DynamicObjectData runtimeData = m_dynamicObject[index];
            SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[index];
            if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
            {
                Actor actor = ActorManager.Instance.Lookup(runtimeData.m_id);
                if (actor != null)
                {
                    actor.Pos = coderData.m_position;
                    actor.transform.localRotation = Quaternion.Euler(coderData.m_rotator);
                }
            }
            else if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
            {
                GameObject selfModel = EffectManager.Instance.LookupDynamicObject(runtimeData.m_id);
                if (selfModel != null)
                {
                    selfModel.transform.localPosition = coderData.m_position;
                    selfModel.transform.localRotation = Quaternion.Euler(coderData.m_rotator);
                }
            }
        }
    }

    /// <summary>
    /// Preloaded self models get their m_id from PeekNextDynamicUID before the load begins, and the
    /// loaded object is matched here by that uid. If no entry holds the uid, for example because
    /// the state was cleared meanwhile, the object is released.
    /// </summary>
    void OnLoadDynamicCallback(GameObject res, int uid, bool isAsyncLoad)
    {
        for (int index = 0; m_dynamicObject != null && index < m_dynamicObject.Count; index++)
        {
            if (m_dynamicObject[index].m_id == uid)
            {
                SkillAnimationClip.DynamicObject coderData = m_clip.m_dynamicObject[index];
                GameObject selfModel = EffectManager.Instance.LookupDynamicObject(uid);


                // 角色销毁后，再请求加载，需要判断，避免返回空。
                if (selfModel == null)
                {
                    return;
                }

                selfModel.transform.localPosition = coderData.m_position;
                selfModel.transform.localRotation = Quaternion.Euler(coderData.m_rotator);

                // The enVisable bit in the clip entry decides whether the model starts shown; with
                // the bit clear it is hidden.
                int maskFlags = (int)SkillAnimationClip.DynamicObjectFlagMask.enVisable;
                int andMask = coderData.m_flagMask & maskFlags;
                if (andMask != 0)
                {
                    selfModel.SetActive(true);
                }
                else
                {
                    selfModel.SetActive(false);
                }

                // The model now exists, so keys queued for this index can run.
                CheckDelayCallEvent(index);
                return;
            }
        }
        EffectManager.Instance.ReleaseDynamicObject(uid);
    }


    /// <summary>
    /// Registers an instantiated group object and binds its children to clip entries by name,
    /// prefixed with the group name when IsCreateChild is set. Each child's clip index is recorded
    /// in the group's child list, with -1 for names with no entry. Children are visited last to
    /// first, so detaching a self-model child from the group leaves lower GetChild indices valid.
    /// </summary>
    void AttachGroup(int dynamicObjIdx, GameObject groupObj)
    {
        if (m_dynamicObject == null || dynamicObjIdx < 0 || dynamicObjIdx >= m_dynamicObject.Count)
        {
            return;
        }

        SkillAnimationClip.DynamicObject dyn = m_clip.m_dynamicObject[dynamicObjIdx];
        Transform groupTransform = groupObj.transform;
        DynamicObjectData runtimeData = m_dynamicObject[dynamicObjIdx];
        runtimeData.m_id = EffectManager.Instance.AttachDynamicObject(groupObj);
        if (runtimeData.m_childObjIdxList == null || runtimeData.m_childObjIdxList.Length < groupTransform.childCount)
        {
            // Reallocated only when too small, so a longer list from an earlier attach is reused.
            runtimeData.m_childObjIdxList = new int[groupTransform.childCount+1];
        }
        runtimeData.IsSelfOwner = true;
        runtimeData.m_childObjCount = groupTransform.childCount;
        for (int j = runtimeData.m_childObjCount - 1; j >= 0; j--)
        {
            Transform itemObj = groupTransform.GetChild(j);
            string itemName = itemObj.name;

            if (dyn.IsCreateChild)
            {
                itemName = groupObj.name + "/" + itemObj.name;
            }

            int childIdx = m_clip.GetDynamicObjectIndex(itemName);
            runtimeData.m_childObjIdxList[j] = childIdx;
            if (childIdx < 0)
            {
                continue;
            }

            runtimeData.m_childObjIdxList[j] = childIdx;

            DynamicObjectData runtimeChild = m_dynamicObject[childIdx];

            // With IsIgnoreDuplicateNameChild, an entry already bound to an id keeps it.
            if (runtimeChild.m_id != 0 && dyn.IsIgnoreDuplicateNameChild)
            {
                m_dynamicObject[childIdx] = runtimeChild;
                continue;
            }

            // Children take the group's type and become owned, so clearing releases them one by
            // one.
            runtimeChild.m_type = dyn.m_type;
            runtimeChild.IsSelfOwner = true;

            if (dyn.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
            {
            }
            else if (dyn.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
            {
                // Detached so the child lives on its own after registration.
                itemObj.parent = null;
                runtimeChild.m_id = EffectManager.Instance.AttachDynamicObject(itemObj.gameObject);
            }

            m_dynamicObject[childIdx] = runtimeChild;

            // 如果组成员id正常，需要检查delay事件
            CheckDelayCallEvent(childIdx);
        }

        // DynamicObjectData is a struct, so the group entry must be written back after its edited
        // copy is done.
        m_dynamicObject[dynamicObjIdx] = runtimeData;

        // 如果组为actor， 检查delay
        CheckDelayCallEvent(dynamicObjIdx);
    }

    /// <summary>
    /// Loads group resources one after another, forwarding each load's steps to the caller's
    /// coroutine. Groups marked IsResourceAsNameList, failed loads and failed instances are
    /// skipped. One load record is reset for each group and released at the end. Finishing clears
    /// the waiting flag, so Update can proceed.
    /// </summary>
    public IEnumerator Cor_GroupResourceLoaded()
    {
        m_isLoading = true;
        ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
        for (int i = 0; i < m_clip.m_dynamicObject.Length; i++)
        {
            SkillAnimationClip.DynamicObject d = m_clip.m_dynamicObject[i];
            if (!d.IsGroup || d.IsResourceAsNameList)
            {
                continue;
            }
            rd.Reset();

            IEnumerator loading = ResourceManager.Instance.LoadResourceAsync(d.m_resourceName, rd);
            while (loading.MoveNext())
            {
                yield return loading.Current;
            }
            GameObject res = rd.m_obj as GameObject;
            if (res == null)
            {
                continue;
            }

            GameObject obj = (GameObject)GameObject.Instantiate(res);
            if (obj == null)
            {
                continue;
            }

            // AttachGroup uses this name as the child path prefix.
            obj.name = d.m_name;
            AttachGroup(i, obj);
        }
        rd.Release();

        m_isWaitingLoadComplete = false;
        m_isLoading = false;
    }


    /// <summary>
    /// 
    /// 组合初始化 动态对象, 使用 dyn-array 模式，去掉物体名字查找.
    /// eg: 技能会释放0~N次，相同的物件会重复创建，显示大量同名碎玻璃。
    /// 
    //    None       //空（保留）
    //                                  static        dynamic
    //                                  use.In.Server use.In.Server
    //                                                group attachnode    bindpath    
    //    SelfModel  //模型资源         YES           YES
    //    SelfActor  //角色资源，自动同步 YES           YES
    //
    /// </summary>
    public void LoadDynamicModel()
    {
        // Any previous objects and queued keys are released first.
        if (m_dynamicObject != null)
        {
            ClearDynamicObject();
        }

        if (m_clip == null)
        {
            return;
        }

        bool hasGroupObject = false;

        // Every branch adds exactly one entry, keeping the list index-aligned with the clip.
        for (int i = 0; m_clip.m_dynamicObject != null && i < m_clip.m_dynamicObject.Length; ++i)
        {
            SkillAnimationClip.DynamicObject d = m_clip.m_dynamicObject[i];

            DynamicObjectData dyn = new DynamicObjectData();
            dyn.m_type = d.m_type;
            dyn.IsSelfOwner = true;
            dyn.m_flags = (SkillAnimationClip.DynamicObjectFlagMask)d.m_flagMask;
            // Groups are checked first, so a group never takes the preload paths; its object is
            // filled in later by AttachGroup.
            if (d.IsGroup)
            {
                hasGroupObject = true;
                //  结果稍后处理
                SafeDynamicList.Add(dyn);
            }
            else if (d.IsGroupCreated)
            {
                // 组成员， 结果稍后处理
                SafeDynamicList.Add(dyn);
            }
            else if (!d.IsPreLoad || d.m_type == SkillAnimationClip.DynamicObjectType.enActor)
            {
                // 不需要预加载的编辑器对象。在加载真正需要的时候加载

                SafeDynamicList.Add(dyn);
            }
            else if (d.IsPreLoad && d.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
            {
                // The id is taken before the async load starts, so OnLoadDynamicCallback can find
                // this entry by uid.
                dyn.m_id = EffectManager.Instance.PeekNextDynamicUID();
                // 缓存编辑器坐标数据, 怀疑定义类型未统一原先有4个对象的。。
                SafeDynamicList.Add(dyn);
                EffectManager.Instance.AsyncLoadDynamicObject(d.m_resourceName, OnLoadDynamicCallback);
            }
            else if (d.IsPreLoad && d.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
            {
                SafeDynamicList.Add(dyn);

                // 预加载动态actor, 移动到TransformActor中加载
            }
            else
            {
                SafeDynamicList.Add(dyn);
                // 默认情况下不可能发生
            }
        }

        // 开始处理group类型
        if (hasGroupObject)
        {
            // The class is not a MonoBehaviour, so the coroutine runs on the MainGame singleton.
            MainGame.Singleton.StartCoroutine(Cor_GroupResourceLoaded());
        }
        else
        {
            m_isWaitingLoadComplete = false;
        }
    }

    /// <summary>
    /// Drops queued keys and releases every owned self actor and self model; entries taken from a
    /// share are skipped. It then empties the list and releases the stop-list ids.
    /// </summary>
    private void ClearDynamicObject()
    {
        if (m_delayCallEvent != null)
        {
            m_delayCallEvent.Clear();
        }

        for (int index = 0; m_dynamicObject != null && index <  m_dynamicObject.Count; index++)
        {
            DynamicObjectData runtimeData = m_dynamicObject[index];

            if (!runtimeData.IsSelfOwner)
            {
                continue;
            }

            if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfActor)
            {
                ActorManager.Instance.Release(runtimeData.m_id);
            }
            else if (runtimeData.m_type == SkillAnimationClip.DynamicObjectType.enSelfModel)
            {
                EffectManager.Instance.ReleaseDynamicObject(runtimeData.m_id);
            }
        }
        if (m_dynamicObject != null)
            m_dynamicObject.Clear();

        for (int i = 0; m_dynObjWhileStop != null && i < m_dynObjWhileStop.Count; i++)
        {
            int id = m_dynObjWhileStop[i];
            EffectManager.Instance.ReleaseDynamicObject(id);
        }
        if (m_dynObjWhileStop != null)
            m_dynObjWhileStop.Clear();
    }

    /// <summary>
    /// The id is only released by the next ClearDynamicObject, on Stop, Start, LoadClip or
    /// LoadDynamicModel.
    /// </summary>
    public void AddDynObjWhileStop(int uid)
    {
        SafeDynObjWhileStop.Add(uid);
    }

    // runtime data 的数据列表，获取时候 参考 m_clip.m_dynamicObject对象
#pragma warning disable 0660
#pragma warning disable 0661

    public struct DynamicObjectData
    {
        public SkillAnimationClip.DynamicObjectType m_type;
        public SkillAnimationClip.DynamicObjectFlagMask m_flags;
        /// <summary>
        /// The uid in EffectManager or ActorManager, depending on m_type; for actor entries, 0
        /// means resolve by name instead.
        /// </summary>
        public int m_id;
        public int m_childObjCount; // 缓存的，只对group类型组有效
        public int[] m_childObjIdxList;  // 缓存，组成员索引列表

        /// <summary>
        /// When true, ClearDynamicObject releases this object.
        /// </summary>
        public bool IsSelfOwner;
        /// <summary>
        /// Read from m_flags, which LoadDynamicModel copies from the clip entry.
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return (m_flags & SkillAnimationClip.DynamicObjectFlagMask.enGroup) != 0;
            }
        }

        // 空对象
        public static DynamicObjectData Empty = new DynamicObjectData();
    }
#pragma warning restore 0661
#pragma warning restore 0660
    /// <summary>
    /// Flags combine. waitingLoadComplete has effect only when the clip has groups, since it is
    /// otherwise cleared at once.
    /// </summary>
    [System.FlagsAttribute]
    public enum PlayFlags
    {
        none = 0,
        waitingLoadComplete = 0x0001,
        pauseWhileStarted = 0x0002,
        clamp = 0x0004,
    }

    /// <summary>
    /// A copy of the key with the entry index it is waiting on.
    /// </summary>
    struct DelayCallEvent
    {
        public SkillAnimationKey key;
        public int targetIndex;
    }
}
