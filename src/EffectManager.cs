/*
 * Plays timed visual effects and keeps loaded objects under integer uids, all through one shared
 * instance. PlayActorEffect gets an instance from PopFromCache, or loads the resource in a
 * coroutine on MainGame when that fails. Either path ends in PlayEffect, which places the object
 * and records it in m_allEffects with an expiry time. Update releases expired entries to the pool
 * m_cachedEffectGO or destroys them. Dynamic objects live in m_dynamicObject under uids drawn from
 * m_dynamicUidSeed until they are released, detached or cleared by ClearAll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectManager
{
    public static EffectManager Instance = new EffectManager();

    public struct EffectData
    {
        public GameObject m_eff;

        public string m_effectName;

        /// <summary>
        /// For m_allEffects entries this is the absolute expiry time, effectTime added to
        /// TimeWrap.time. For dynamic objects it holds the time the object was registered.
        /// </summary>
        public float m_liveTime;

        /// <summary>
        /// A value above zero ties an m_allEffects entry to a dynamic object, so Update releases it
        /// through ReleaseDynamicObjectImpl and not through the pool path.
        /// </summary>
        public int m_asDynamicUID;

        /// <summary>
        /// Pool cap passed to m_cachedEffectGO.ReleaseObject; 0 or less means the object is
        /// destroyed on release.
        /// </summary>
        public int m_maxCacheCount;

        public bool m_onlyDestroyWhileTimeout;
    }

    /// <summary>
    /// isAsyncLoad is false when the object came from PopFromCache or the loader finished without
    /// yielding. It is true when the loader yielded at least once before the callback.
    /// </summary>
    public delegate void LoadDynamicCallback(GameObject res, int uid, bool isAsyncLoad);

    [Flags]
    public enum Flag
    {
        none = 0,
        bindBone = 1,
        specialRotator = 2,
        posBaseGroundPosition = 4,
        removeWhileStop = 8,
        /// <summary>
        /// 0x11 holds bit 1 as well as bit 16, so the resetLocalScale test in PlayEffect also
        /// passes when only bindBone is set.
        /// </summary>
        resetLocalScale = 0x11
    }

    private List<EffectData> m_allEffects = new List<EffectData>();

    private Dictionary<int, EffectData> m_dynamicObject = new Dictionary<int, EffectData>();

    /// <summary>
    /// Incremented before each use, so the first uid handed out is 2.
    /// </summary>
    private int m_dynamicUidSeed = 1;

    private AnyObjectPool m_cachedEffectGO = new AnyObjectPool();

    public List<EffectData> AllEffect
    {
        get
        {
            return m_allEffects;
        }
    }

    public Dictionary<int, EffectData> AllDynamicObject
    {
        get
        {
            return m_dynamicObject;
        }
    }

    public Material MagicHideMaterial { get; protected set; }

    public void LoadMagicHideMaterial()
    {
        MainGame.Singleton.StartCoroutine(ResourceManager.Instance.LoadResourceAsync("Effect/MagicHideMaterial.mat", null, OnMagicHideMaterialLoaded, true, 0f));
    }

    private void OnMagicHideMaterialLoaded(UnityEngine.Object res)
    {
        MagicHideMaterial = res as Material;
    }

    /// <summary>
    /// Tries a synchronous instance first, so a cached effect appears within this call. Only a miss
    /// starts the coroutine, which calls PlayEffect later; a failed load shows nothing.
    /// </summary>
    public void PlayActorEffect(Transform t, Flag flags, string effectName, float effectTime, string posByBone, bool isOffsetAffectByBoneRotator, Vector3 offset, Quaternion specialRotator, SkillAnimationState state = null, string autoDynamicName = null, int maxCacheGOCount = 0)
    {
        GameObject gameObject = PopFromCache(effectName);
        if (gameObject != null)
        {
            PlayEffect(t, flags, gameObject, effectTime, posByBone, isOffsetAffectByBoneRotator, offset, specialRotator, autoDynamicName, maxCacheGOCount, effectName);
        }
        else
        {
            MainGame.Singleton.StartCoroutine(Coroutine_PlayEffect(t, flags, effectName, effectTime, posByBone, isOffsetAffectByBoneRotator, offset, specialRotator, autoDynamicName, maxCacheGOCount));
        }
    }

    private IEnumerator Coroutine_PlayEffect(Transform t, Flag flags, string effectName, float effectTime, string posByBone, bool isOffsetAffectByBoneRotator, Vector3 offset, Quaternion specialRotator, string autoDynamicName, int maxCacheGOCount)
    {
        ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
        IEnumerator etor = ResourceManager.Instance.LoadResourceAsync(effectName, rd, null, true, 60f);
        while (etor.MoveNext())
        {
            yield return etor.Current;
        }
        if (rd.m_obj != null)
        {
            GameObject eff = UnityEngine.Object.Instantiate(rd.m_obj) as GameObject;
            UnityEngine.Object.DontDestroyOnLoad(eff);
            PlayEffect(t, flags, eff, effectTime, posByBone, isOffsetAffectByBoneRotator, offset, specialRotator, autoDynamicName, maxCacheGOCount, effectName);
        }
    }

    public void PlayEffect(Transform bindBone, Flag flags, GameObject effect, float effectTime, string posByBone, bool isOffsetAffectByBoneRotator, Vector3 offset, Quaternion specialRotator, string autoDynamicName, int maxCacheGOCount, string effectName)
    {
        if (effect == null)
        {
            return;
        }

        UnityEngine.Object.DontDestroyOnLoad(effect);
        Transform transform = effect.transform;
        if (bindBone != null)
        {
            // With bindBone set the effect becomes a child of the bone. If
            // isOffsetAffectByBoneRotator is true, offset is in the bone's local space and turns
            // and scales with it. Otherwise it is a world offset from the bone: a bone at (1,0,0)
            // with offset (0,2,0) puts the effect at (1,2,0).
            if ((flags & Flag.bindBone) != 0)
            {
                transform.parent = bindBone;
                if (isOffsetAffectByBoneRotator)
                {
                    transform.localPosition = offset;
                }
                else
                {
                    Vector3 position = bindBone.position;
                    position += offset;
                    transform.position = position;
                }
            }
            else
            {
                // The effect is not parented here, so for an object with no parent this local
                // position equals the bone's world position plus offset.
                transform.localPosition = bindBone.position + offset;
            }
        }
        else
        {
            transform.localPosition = offset;
        }
        // The rotation comes from specialRotator when that flag is set, else from the bone's world
        // rotation, else it is identity. A bound effect gets it as a world rotation, an unbound
        // one as a local rotation.
        Quaternion localRotation = Quaternion.identity;
        if ((flags & Flag.specialRotator) != 0)
        {
            localRotation = specialRotator;
        }
        else if (bindBone != null)
        {
            localRotation = bindBone.rotation;
        }
        if ((flags & Flag.bindBone) != 0)
        {
            transform.rotation = localRotation;
        }
        else
        {
            transform.localRotation = localRotation;
        }
        if ((flags & Flag.resetLocalScale) != 0)
        {
            transform.localScale = Vector3.one;
        }
        effect.SetActive(true);
        EffectData effectData = new EffectData();
        effectData.m_eff = effect;
        // Example: effectTime 2 started at TimeWrap.time 10 stores 12, and the first Update with
        // time above 12 releases the effect.
        effectData.m_liveTime = effectTime + TimeWrap.time;
        effectData.m_maxCacheCount = maxCacheGOCount;
        effectData.m_effectName = effectName;
        m_allEffects.Add(effectData);
    }

    private void ReleaseEffectImpl(GameObject eff, int maxCacheCount, string effectName)
    {
        if (eff == null)
        {
            return;
        }
        if (maxCacheCount > 0)
        {
            // When the pool returns false, the object is destroyed instead of kept.
            if (!m_cachedEffectGO.ReleaseObject(effectName, eff, maxCacheCount))
            {
                UnityUtil.DestroyGameObject(eff);
                return;
            }
            // A pooled object is detached, reset to the origin with unit scale and made inactive.
            // PopFromCache reactivates it for the next caller.
            Transform transform = eff.transform;
            transform.parent = null;
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
            eff.SetActive(false);
        }
        else
        {
            UnityUtil.DestroyGameObject(eff);
        }
    }

    /// <summary>
    /// Removes every expired entry in one pass. The index is not advanced after RemoveAt, because
    /// the next entry has moved into the same slot.
    /// </summary>
    public void Update()
    {
        float time = TimeWrap.time;
        int num = 0;
        while (num < m_allEffects.Count)
        {
            EffectData effectData = m_allEffects[num];
            if (time > effectData.m_liveTime)
            {
                // An entry with uid 0 or less, as PlayEffect creates, or one whose uid is no
                // longer in m_dynamicObject, takes the pool path. Otherwise only the dynamic
                // object is released.
                if (effectData.m_asDynamicUID <= 0 || !ReleaseDynamicObjectImpl(effectData.m_asDynamicUID))
                {
                    ReleaseEffectImpl(effectData.m_eff, effectData.m_maxCacheCount, effectData.m_effectName);
                }
                m_allEffects.RemoveAt(num);
            }
            else
            {
                num++;
            }
        }
    }

    /// <summary>
    /// Equals the uid that the next AttachDynamicObject or AsyncLoadDynamicObject call returns,
    /// provided no other call takes one in between.
    /// </summary>
    public int PeekNextDynamicUID()
    {
        return m_dynamicUidSeed + 1;
    }

    public int AttachDynamicObject(GameObject obj)
    {
        m_dynamicUidSeed++;
        int dynamicUidSeed = m_dynamicUidSeed;
        EffectData effectData = new EffectData();
        effectData.m_eff = obj;
        effectData.m_liveTime = TimeWrap.time;
        m_dynamicObject.Add(dynamicUidSeed, effectData);
        return dynamicUidSeed;
    }

    /// <summary>
    /// Forgets the uid without destroying its object, and removes only the first m_allEffects entry
    /// tied to it.
    /// </summary>
    public void DettachDynamicObject(int uid)
    {
        m_dynamicObject.Remove(uid);
        for (int i = 0; i < m_allEffects.Count; i++)
        {
            EffectData effectData = m_allEffects[i];
            if (effectData.m_asDynamicUID != 0 && effectData.m_asDynamicUID == uid)
            {
                m_allEffects.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// The uid is reserved before loading, so it is returned even while the load runs or after it
    /// fails. On a cache hit, or a load that never yields, the callback runs before this method
    /// returns.
    /// </summary>
    public int AsyncLoadDynamicObject(string filename, LoadDynamicCallback callback)
    {
        m_dynamicUidSeed++;
        int dynamicUidSeed = m_dynamicUidSeed;
        GameObject gameObject = PopFromCache(filename);
        if (gameObject != null)
        {
            EffectData effectData = new EffectData();
            effectData.m_eff = gameObject;
            effectData.m_liveTime = TimeWrap.time;
            m_dynamicObject.Add(dynamicUidSeed, effectData);
            callback(gameObject, dynamicUidSeed, false);
        }
        else
        {
            MainGame.Singleton.StartCoroutine(Coroutine_LoadDynamicObject(filename, callback, dynamicUidSeed));
        }
        return dynamicUidSeed;
    }

    public GameObject LookupDynamicObject(int uid)
    {
        if (m_dynamicObject.ContainsKey(uid))
        {
            return m_dynamicObject[uid].m_eff;
        }
        return null;
    }

    /// <summary>
    /// Any m_allEffects entry, whatever uid it carries, with a nonzero m_asDynamicUID,
    /// m_onlyDestroyWhileTimeout set and m_liveTime above 1 keeps the object alive. In that case
    /// the uid is only forgotten.
    /// </summary>
    public void ReleaseDynamicObject(int uid)
    {
        bool destroyObject = true;
        for (int i = 0; i < m_allEffects.Count; i++)
        {
            EffectData effectData = m_allEffects[i];
            if (effectData.m_asDynamicUID != 0 && effectData.m_onlyDestroyWhileTimeout && effectData.m_liveTime > 1f)
            {
                destroyObject = false;
                break;
            }
        }
        ReleaseDynamicObjectImpl(uid, destroyObject);
    }

    public void HideDynamicObject(int uid, bool isHide)
    {
        if (m_dynamicObject.ContainsKey(uid))
        {
            m_dynamicObject[uid].m_eff.SetActive(!isHide);
        }
    }

    public GameObject GetDynamicObject(int uid)
    {
        if (m_dynamicObject.ContainsKey(uid))
        {
            return m_dynamicObject[uid].m_eff;
        }
        return null;
    }

    /// <summary>
    /// Returns false for an unknown uid, which lets Update release the effect itself instead. With
    /// destroyObject true the object goes through PushToCache.
    /// </summary>
    private bool ReleaseDynamicObjectImpl(int uid, bool destroyObject = true)
    {
        if (m_dynamicObject.ContainsKey(uid))
        {
            EffectData effectData = m_dynamicObject[uid];
            if (destroyObject)
            {
                PushToCache(effectData.m_effectName, effectData.m_eff);
            }
            m_dynamicObject.Remove(uid);
            return true;
        }
        return false;
    }

    private IEnumerator Coroutine_LoadDynamicObject(string filename, LoadDynamicCallback callback, int uid)
    {
        // Stays false when the loader completes on its first MoveNext. In that case this coroutine
        // runs to its end inside the StartCoroutine call.
        bool isAsyncLoad = false;
        ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
        IEnumerator etor = ResourceManager.Instance.LoadResourceAsync(filename, rd, null, true, 0f);
        while (etor.MoveNext())
        {
            isAsyncLoad = true;
            yield return etor.Current;
        }
        // On a failed load the uid is never registered and the callback is not called. rd is
        // released either way.
        if (rd.m_obj != null)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(rd.m_obj) as GameObject;
            EffectData effectData = new EffectData();
            effectData.m_eff = gameObject;
            effectData.m_liveTime = TimeWrap.time;
            m_dynamicObject.Add(uid, effectData);
            callback(gameObject, uid, isAsyncLoad);
        }
        rd.Release();
    }

    public void ClearAll()
    {
        for (int i = 0; i < AllEffect.Count; i++)
        {
            EffectData effectData = AllEffect[i];
            if (effectData.m_eff != null)
            {
                UnityUtil.DestroyGameObject(effectData.m_eff);
            }
        }
        AllEffect.Clear();
        foreach (KeyValuePair<int, EffectData> item in m_dynamicObject)
        {
            EffectData value = item.Value;
            if (value.m_eff != null)
            {
                UnityUtil.DestroyGameObject(value.m_eff);
            }
        }
        m_dynamicObject.Clear();
    }

    /// <summary>
    /// Returns an active pooled instance, else a new instance of an asset ResourceManager already
    /// holds, else null. Callers treat null as the cue to load asynchronously.
    /// </summary>
    public GameObject PopFromCache(string filename)
    {
        GameObject gameObject = m_cachedEffectGO.GetObjectFromPool(filename) as GameObject;
        if (gameObject != null)
        {
            gameObject.SetActive(true);
            return gameObject;
        }
        UnityEngine.Object res = ResourceManager.Instance.LoadResourceFromCache(filename, 10.0f);
        if (res != null)
        {
            gameObject = UnityEngine.Object.Instantiate(res) as GameObject;
            return gameObject;
        }
        return null;
    }

    /// <summary>
    /// Destroys obj, so dynamic objects released through ReleaseDynamicObjectImpl do not enter
    /// m_cachedEffectGO.
    /// </summary>
    public void PushToCache(string filename, GameObject obj)
    {
        UnityUtil.DestroyGameObject(obj);
    }
}
