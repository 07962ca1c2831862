/*
 * Actor is a character's runtime shell. Its constructor builds one of each controller and passes
 * itself to each. OnFixedUpdate ticks those controllers, or stops them while a timed removal is
 * pending. Position and facing are kept in cached fields that stand in when no Transform is
 * attached. Buffer visual effect objects are tracked per buffer id in a base list and a hit list,
 * skill animation clips are stored by skill id, the body model is loaded through a coroutine, and
 * DestroyActor tears down the effect objects and the body.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Actor
{
    /// <summary>
    /// Pairs a buffer id with its effect object; SetPrefab destroys whatever object the entry held
    /// before storing the new one, so replacing an effect never leaves the old instance alive in
    /// the scene.
    /// </summary>
    public struct BufferEffectPrefab
    {
        public int m_bufferID;
        public GameObject m_prefab;
        public void SetPrefab(GameObject obj)
        {
            if (m_prefab != null)
            {
                UnityUtil.DestroyGameObject(m_prefab);
            }
            m_prefab = obj;
        }
    }
    /// <summary>
    /// Base-type effects. AddBufferEffect removes any entry with the same id first, so entries
    /// added through it are unique per buffer id within each list.
    /// </summary>
    List<BufferEffectPrefab> m_bufferEffectPrefabList = new List<BufferEffectPrefab>();
    /// <summary>
    /// Hit-type effects, kept apart from the base list so the two kinds can be looked up and
    /// removed independently.
    /// </summary>
    List<BufferEffectPrefab> m_bufferHitPrefabList = new List<BufferEffectPrefab>();

    public int ID;
    public ENRoleType m_roleType;        //角色类型

    public ActionData AData = null;              //角色执行数据
    public ActorAICmd Cmd = ActorAICmd.cmdIdle;     //AI执行指令
    public ActorPropertys AProps = null;            //角色属性
    public ActorAnimControl AnimControl = null;         //动作管理器
    public ActorSkillControl skillControl = null;       //技能管理
    public ActorBufferControl m_bufferControl = null;     //buffer管理器
    public ActorActionControl ActionControl = null;
    public ActorAIControl AI;

    /// <summary>
    /// Integer flag; IsActorDead treats only the value 1 as dead, so any other value, including 2
    /// or -1, reads as alive.
    /// </summary>
    public int m_isActorDead;

    public Actor()
    {
        AData = new ActionData(this);
        AProps = new ActorPropertys(this);
        AnimControl = new ActorAnimControl(this);
        skillControl = new ActorSkillControl(this);
        m_bufferControl = new ActorBufferControl(this);
        ActionControl = new ActorActionControl(this);
        AI = new ActorAIControl(this);
        m_isActorDead = 0;
    }


    public Transform m_curTransform;
    public Transform transform
    {
        get { return m_curTransform; }
    }

    public GameObject m_body;
    public Animation animation;
    Vector3 _pos;
    /// <summary>
    /// The getter falls back to the cached _pos both when no transform exists and when the
    /// transform sits exactly at local zero. For example, after setting Pos to (3,0,5) with no
    /// transform, then attaching a transform at (0,0,0), Pos still returns (3,0,5); the setter
    /// writes both places.
    /// </summary>
    public Vector3 Pos
    {

        get
        {
            if (m_curTransform == null)
                return _pos;
            else
            {
                if (m_curTransform.localPosition.Equals(Vector3.zero))
                    return _pos;
                return m_curTransform.localPosition;
            }
        }
        set
        {
            if (m_curTransform != null)
            {
                m_curTransform.localPosition = value;
            }
            _pos = value;
        }
    }
    Vector3 _forward = new Vector3(1, 0, 0);
    /// <summary>
    /// The getter reads the transform's world-space forward, while the setter writes localRotation.
    /// Vectors with squared length of 0.1 or less are ignored entirely, e.g. (0.3,0,0) has 0.09 and
    /// changes nothing, which keeps LookRotation away from near-zero input; with no transform the
    /// default facing is +X.
    /// </summary>
    public Vector3 Forward
    {
        get
        {
            if (m_curTransform != null)
                return m_curTransform.forward;
            else return _forward;
        }
        set
        {
            if (value.sqrMagnitude > 0.1f)
            {
                if (m_curTransform != null)
                {
                    m_curTransform.localRotation = Quaternion.LookRotation(value);
                }
                _forward = value;
            }
        }
    }
    public float BodyHeight = 1.9f;
    public void ClearCmd() {
        Cmd = ActorAICmd.cmdIdle;
    }


    float m_startRemoveTime;
    float m_waitTime;
    /// <summary>
    /// A positive m_startRemoveTime means removal is pending. With start 10 and wait 2, the actor
    /// is released on the first tick where TimeWrap.time exceeds 12. Until then the early return
    /// skips every controller update; otherwise AI, action, animation, skill and buffer controllers
    /// update in that order.
    /// </summary>
    public void OnFixedUpdate()
    {
        if (m_startRemoveTime > 0.0f)
        {
            if ((TimeWrap.time - m_startRemoveTime) > m_waitTime)
            {
                ActorManager.Instance.Release(this, true);
            }
            return;
        }

        if (AI != null) AI.Update();
        if (ActionControl != null) ActionControl.FixedUpdate();
        if (AnimControl != null) AnimControl.OnFixedUpdate();
        if (skillControl != null) skillControl.OnFixedUpdate();
        if (m_bufferControl != null) m_bufferControl.OnFixedUpdate();
    }

    public Vector3 initPosition;
    public Vector3 initRotation;
    public Vector3 initScale;
    /// <summary>
    /// 删除actor
    /// </summary>
    public void DestroyActor()
    {
        Debug.LogFormat("Destroy Actor: " + (m_body != null ? m_body.name : string.Empty));
        for (int i = 0; i < this.m_bufferEffectPrefabList.Count; ++i)
        {
            if (m_bufferEffectPrefabList[i].m_prefab != null)
            {
                UnityUtil.DestroyGameObject(m_bufferEffectPrefabList[i].m_prefab);
            }
        }

        this.m_bufferEffectPrefabList.Clear();

        for (int i = 0; i < this.m_bufferHitPrefabList.Count; ++i)
        {
            if (m_bufferHitPrefabList[i].m_prefab != null)
            {
                UnityUtil.DestroyGameObject(m_bufferHitPrefabList[i].m_prefab);
            }
        }

        this.m_bufferHitPrefabList.Clear();


        if (m_body != null)
        {
            UnityUtil.DestroyGameObject(m_body);
            m_body = null;
            m_curTransform = null;
            animation = null;
        }

        HUDTextManager.Instance.RemoveActorHudTitleBar(ID);
    }

    /// <summary>
    /// An empty path only logs an error, and the callback is not invoked in that case. Otherwise
    /// the load runs as a coroutine hosted on MainGame.Singleton, because Actor is not a
    /// MonoBehaviour.
    /// </summary>
    public void LoadBody(string bodyPath = "", AsyncLoadCallback callback = null)
    {
        if (!string.IsNullOrEmpty(bodyPath))
        {
            MainGame.Singleton.StartCoroutine(Cor_AsyncLoadBodyModel(bodyPath, callback));
        }
        else
        {
            DebugLog.LogError("has not body path = {0}", bodyPath);
        }
    }

    /// <summary>
    /// Steps the resource manager's enumerator by hand and yields each step, so the load spreads
    /// across frames. On success it instantiates the asset and moves the whole hierarchy to the
    /// "Player" layer. The load data is released either way, and the callback still runs with a
    /// null model on failure. This method does not assign m_body itself.
    /// </summary>
    IEnumerator Cor_AsyncLoadBodyModel(string filename, AsyncLoadCallback callback)
    {
        ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();
        IEnumerator e = ResourceManager.Instance.LoadResourceAsync(filename, rd, null, true, 0f);
        while (e.MoveNext())
        {
            yield return e.Current;
        }

        UnityEngine.Object res_model = rd.m_obj;
        GameObject model = null;
        if (res_model == null)
        {
            DebugLog.LogError("LoadBody res_model is null filename = {0}", filename);
        }
        else
        {
            model = UnityEngine.Object.Instantiate(res_model) as GameObject;
            UnityUtil.ChangeLayerRecursively(model.transform, LayerMask.NameToLayer("Player"));
        }

        rd.Release();

        if (callback != null)
            callback(this, model, filename);
    }

    public delegate void AsyncLoadCallback(Actor actor, GameObject model, string modelPath);

    /// <summary>
    /// Requires m_curTransform to be set; restores the local position, rotation and scale saved in
    /// the init fields.
    /// </summary>
    public void RePosition()
    {
        m_curTransform.localPosition = initPosition;
        m_curTransform.localEulerAngles = initRotation;
        m_curTransform.localScale = initScale;
    }

    public bool IsActorDead()
    {
        return m_isActorDead == 1 ? true : false;
    }

    public void ShowHitFlash()
    {
    }

    /// <summary>
    /// True only when a non-null object is stored for this id and type; enAllType always yields
    /// false because the lookup handles only the base and hit types.
    /// </summary>
    public bool IsHaveBufferEffect(int bufferId, AnimatorAddPrefabType type)
    {
        GameObject obj = GetBufferEffectObj(bufferId, type);
        if (obj == null)
            return false;
        return true;
    }

    // 添加buffer特效对象
    public void AddBufferEffect(int bufferId, GameObject obj, AnimatorAddPrefabType type)
    {
        if (obj == null)
        {
            return;
        }
        RemoveBufferEffect(bufferId, type);
        GameObject bufferObject = GetBufferEffectObj(bufferId, type);
        if (bufferObject == null)
        {
            BufferEffectPrefab prefab = new BufferEffectPrefab();
            prefab.m_bufferID = bufferId;
            prefab.SetPrefab(obj);
            if(type == AnimatorAddPrefabType.enBaseType)
                m_bufferEffectPrefabList.Add(prefab);
            else if (type == AnimatorAddPrefabType.enHitType)
                m_bufferHitPrefabList.Add(prefab);
        }
        else
        {
            if (type == AnimatorAddPrefabType.enBaseType )
            {
                for (int i = 0; i < m_bufferEffectPrefabList.Count; i++)
                {
                    if (m_bufferEffectPrefabList[i].m_bufferID == bufferId)
                        m_bufferEffectPrefabList[i].SetPrefab(obj);
                }
            }
            else if (type == AnimatorAddPrefabType.enHitType)
            {
                for (int i = 0; i < m_bufferHitPrefabList.Count; i++)
                {
                    if (m_bufferHitPrefabList[i].m_bufferID == bufferId)
                        m_bufferHitPrefabList[i].SetPrefab(obj);
                }
            }
        }
    }
    // 删除buffer特效对象
    public void RemoveBufferEffect(int bufferId, AnimatorAddPrefabType type = AnimatorAddPrefabType.enAllType)
    {
        bool bRemoveBase = false;
        bool bRemoveHit = false;
        if (type == AnimatorAddPrefabType.enAllType)
        {
            bRemoveBase = true;
            bRemoveHit = true;
        }
        else if (type == AnimatorAddPrefabType.enBaseType)
            bRemoveBase = true;
        else if (type == AnimatorAddPrefabType.enHitType)
            bRemoveHit = true;

        if(bRemoveBase)
        {
            for (int i = 0; i < m_bufferEffectPrefabList.Count; i++)
            {
                if (m_bufferEffectPrefabList[i].m_bufferID == bufferId)
                {
                    if (m_bufferEffectPrefabList[i].m_prefab != null)
                    {
                        UnityUtil.DestroyGameObject(m_bufferEffectPrefabList[i].m_prefab);
                    }
                    m_bufferEffectPrefabList.RemoveAt(i);
                    break;
                }
            }
        }

        if(bRemoveHit)
        {
            for (int i = 0; i < m_bufferHitPrefabList.Count; i++)
            {
                if (m_bufferHitPrefabList[i].m_bufferID == bufferId)
                {
                    if (m_bufferHitPrefabList[i].m_prefab != null)
                    {
                        UnityUtil.DestroyGameObject(m_bufferHitPrefabList[i].m_prefab);
                    }
                    m_bufferHitPrefabList.RemoveAt(i);
                    break;
                }
            }
        }
    }
    // 查找buffer特效对象
    public GameObject GetBufferEffectObj(int bufferId, AnimatorAddPrefabType type)
    {
        if (type == AnimatorAddPrefabType.enBaseType)
        {
            for (int i = 0; i < m_bufferEffectPrefabList.Count; i++)
            {
                if (m_bufferEffectPrefabList[i].m_bufferID == bufferId)
                {
                    return m_bufferEffectPrefabList[i].m_prefab;
                }
            }
        }
        else if (type == AnimatorAddPrefabType.enHitType)
        {
            for (int i = 0; i < m_bufferHitPrefabList.Count; i++)
            {
                if (m_bufferHitPrefabList[i].m_bufferID == bufferId)
                {
                    return m_bufferHitPrefabList[i].m_prefab;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Created lazily on the first AddSkillAnimation; stays null until then, which the other skill
    /// methods check for.
    /// </summary>
    List<SkillAnimationListData> m_skillAnimationClips;

    public void ClearSkillAnimation()
    {
        if (m_skillAnimationClips != null)
            m_skillAnimationClips.Clear();
    }
    /// <summary>
    /// Appends without checking for an existing id, and GetSkillAnimation returns the earliest
    /// match. Adding a second clip for the same id therefore has no visible effect until
    /// ClearSkillAnimation empties the list.
    /// </summary>
    public void AddSkillAnimation(int skillid, SkillAnimationClip clip)
    {
        if (m_skillAnimationClips == null)
        {
            m_skillAnimationClips = new List<SkillAnimationListData>();
        }
        SkillAnimationListData data = new SkillAnimationListData();
        data.m_clip = clip;
        data.m_skillID = skillid;
        m_skillAnimationClips.Add(data);
    }
    public SkillAnimationClip GetSkillAnimation(int skillid)
    {
        if (m_skillAnimationClips != null)
        {
            for (int i = 0; i < m_skillAnimationClips.Count; ++i)
            {
                SkillAnimationListData data = m_skillAnimationClips[i];
                if (data.m_skillID == skillid)
                    return data.m_clip;
            }
        }
        return null;
    }

    public struct SkillAnimationListData
    {
        public int m_skillID;
        public SkillAnimationClip m_clip;
    }
}
