/*
 * Manages the buffers on one actor and the effect prefabs shown for them. AddBuffer either creates
 * an ActorBuffer or refreshes the one with the same id, attaching the BufferResult kept in
 * ms_bufferList. OnFixedUpdate ticks every buffer, marks expired ones and removes them after the
 * pass. RemoveBuffer releases a buffer and then starts the effect teardown. These share
 * m_lockRemove: while it is positive, removal only marks buffers, so the list does not change
 * during iteration. Effect loading, playing and removal run as coroutines on MainGame.Singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActorBufferControl
{
    #region Attribute
    /// <summary>
    /// Owner of this control; its ID becomes the owner id of new buffers and results.
    /// </summary>
    private Actor m_actor;
    /// <summary>
    /// Active buffers. Entries are null only during a RemoveBuffer call, and some may be marked for
    /// removal while m_lockRemove is positive.
    /// </summary>
    public List<ActorBuffer> m_bufferList = new List<ActorBuffer>();
    /// <summary>
    /// Result instances indexed by result id and filled by GuardInit. Only slots 12, 28 and 123 get
    /// an entry; the rest stay null.
    /// </summary>
    private BufferResult[] ms_bufferList = new BufferResult[124];
    /// <summary>
    /// Count of running OnFixedUpdate passes. While it is above 0, RemoveBuffer only marks buffers.
    /// </summary>
    private int m_lockRemove;
    #endregion


    public ActorBufferControl(Actor actor)
    {
        m_actor = actor;
        // The result slots must be filled before any AddBuffer, since CreateBufferResult only
        // reads them.
        GuardInit();
    }

    void GuardInit()
    {
        ms_bufferList[12] = new CBufferVertigo(ENBufferResultClassID.BufferVertigo);//眩晕
        ms_bufferList[123] = new CBufferHide(ENBufferResultClassID.BufferHide);//隐身
        ms_bufferList[28] = new CBufferNotUseSkill(ENBufferResultClassID.BufferNotUseSkill);//沉默
    }

    /// <summary>
    /// Returns the instance stored in the slot, not a new object, so every buffer on this actor
    /// with that id gets the same result, and AddBuffer's SetBuffer repoints it. Ids of 124 or more
    /// log a warning and return null. Smaller ids with an empty slot return null with no warning. A
    /// negative id throws IndexOutOfRangeException.
    /// </summary>
    public BufferResult CreateBufferResult(int resultID)
    {
        BufferResult m_bufferResult = null;
        if (resultID < ms_bufferList.Length)
        {
            m_bufferResult = ms_bufferList[resultID];
        }
        else
        {
            DebugLog.LogWarning("no Bufferresult id:{0}", resultID);
        }
        return m_bufferResult;
    }

    #region BufferManager

    /// <summary>
    /// Releases every buffer and then empties the list at once. It does not check m_lockRemove and
    /// does not start the effect teardown that RemoveBuffer does.
    /// </summary>
    public void ClearBuffer()
    {
        for(int i = 0; i < m_bufferList.Count; ++i)
        {
            ReleaseBuffer(m_bufferList[i]);
        }

        m_bufferList.Clear();
    }

    /// <summary>
    /// OnLost runs before the results are reset, so each result still has its state when told of
    /// the loss.
    /// </summary>
    public void ReleaseBuffer(ActorBuffer buffer)
    {
        if (buffer == null)
            return;
        buffer.OnLost();
        buffer.ReleaseAllBufferResult(this);
    }

    public ActorBuffer GetBuffer(int bufferID)
    {
        return LookupBufferByID(bufferID);
    }

    /// <summary>
    /// Buffers marked for removal are skipped, so during an OnFixedUpdate pass an expired buffer
    /// already counts as absent.
    /// </summary>
    ActorBuffer LookupBufferByID(int bufferID)
    {
        for (int i = 0; i < m_bufferList.Count; i++)
        {
            ActorBuffer buffer = m_bufferList[i];
            if (buffer == null)
                continue;
            if (buffer.m_configId == bufferID && !buffer.IsNeedRemove())
                return buffer;
        }
        return null;
    }
    #endregion

    /// <summary>
    /// Gives this actor buffer bufferID for lastTime seconds (0 or less: until removed), or
    /// refreshes the one it has. There is no buffer table, so a buffer takes the result whose
    /// result id equals its id (12 vertigo, 28 no skill, 123 hide); other ids have no result.
    /// </summary>
    public bool AddBuffer(int srcActorID, int bufferID, int bufferLevel, int lastTime)
    {
        // Refresh path: only the duration is renewed. The level and source actor passed here are
        // not applied to an existing buffer.
        ActorBuffer buffer = LookupBufferByID(bufferID);
        if (buffer != null)
        {
            buffer.Refreshed();
            buffer.SetDuration(lastTime);
            return true;
        }

        buffer = new ActorBuffer();
        // Reset runs before the setters so defaults such as the 1000 ms result interval are in
        // place; the field itself starts at 0.
        buffer.Reset();
        buffer.SetBufferCfgID(bufferID);
        buffer.SetOwner(m_actor.ID);
        buffer.SetAddBufferActor(srcActorID);
        buffer.m_bufferLevel = bufferLevel;
        buffer.SetDuration(lastTime);

        BufferResult result = CreateBufferResult(bufferID);
        if (result != null)
        {
            result.SetOwnerID(m_actor.ID);
            result.SetBufferID(bufferID);
            result.SetLevel(bufferLevel);
            result.SetBuffer(buffer);
            buffer.AddBufferResult(result);
        }

        m_bufferList.Add(buffer);
        // OnGot runs after the buffer is in the list, so GetBuffer already returns it while the
        // results handle the gain.
        buffer.OnGot();
        // This only starts a coroutine, so AddBuffer returns before any effect prefab is loaded.
        AsyncLoadAnimatorPrefab(bufferID, m_actor);
        return true;
    }
    /// <summary>
    /// Removes every buffer whose id matches, marked or not. While m_lockRemove is positive it only
    /// marks them, leaving the list intact for the running pass. Otherwise it releases each match
    /// and sets its slot to null, so indexes stay valid during the first loop. The effect teardown
    /// starts in both cases, even when nothing matched.
    /// </summary>
    public void RemoveBuffer(int bufferID)
    {
        List<int> removeIndexList = new List<int>();
        for (int i = 0; i < m_bufferList.Count; i++)
        {
            ActorBuffer buffer = m_bufferList[i];
            if (buffer == null)
                continue;
            if (buffer.m_configId == bufferID)
            {
                if (m_lockRemove > 0)
                {
                    buffer.MarkRemoved();
                    continue;
                }
                else
                {
                    removeIndexList.Add(i);
                    ReleaseBuffer(buffer);
                    m_bufferList[i] = null;
                }
            }
        }

        // One null is removed per released buffer. Example: [A(5), B(7), C(5)] with id 5 becomes
        // [null, B, null] and then [B].
        if (m_lockRemove == 0)
        {
            for (int index = 0; index < removeIndexList.Count; index++)
            {
                for (int i = 0; i < m_bufferList.Count; i++)
                {
                    if (m_bufferList[i] == null)
                    {
                        m_bufferList.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        RemoveAnimatorPrefab(bufferID, m_actor);
    }

    public List<ActorBuffer> GetBufferList()
    {
        return m_bufferList;
    }

    public bool IsBufferListEmpty()
    {
        return m_bufferList.Count == 0;
    }

    /// <summary>
    /// Null slots are skipped, because RemoveBuffer can leave entries nulled. A timed buffer whose
    /// time has run out is marked while the list is walked and removed after it.
    /// </summary>
    public void OnFixedUpdate()
    {
        // An empty list returns before the lock is taken.
        if (m_bufferList.Count == 0)
            return;
        
        // Raising the lock makes any RemoveBuffer call from buffer or result updates in this loop
        // only mark buffers, so indexes cannot shift mid-loop.
        m_lockRemove++;
        for (int i = 0; i < m_bufferList.Count; ++i)
        {
            ActorBuffer buffer = m_bufferList[i];
            if (buffer == null)
                continue;
            buffer.Update(this);
            // m_duration has just been reduced by Update; only timed buffers can expire here.
            if (buffer.m_isNeedTime && buffer.GetBufferResidualTime() <= 0)
            {
                buffer.MarkRemoved();
            }

            // Shows the hit effect at most once per m_interval of the buffer.
            if (buffer.IsEffect())
            {
                PlayAnimatorPrefabByType(buffer.m_configId, m_actor, AnimatorAddPrefabType.enHitType);
            }
        }
        m_lockRemove--;

        // The walk goes backwards and rechecks the count, because one RemoveBuffer call drops
        // every buffer with that id and can shrink the list by more than one.
        for (int i = m_bufferList.Count - 1; i >= 0; --i)
        {
            if (i < m_bufferList.Count && m_bufferList[i] != null && m_bufferList[i].IsNeedRemove())
            {
                RemoveBuffer(m_bufferList[i].m_configId);
            }
        }
    }

    /// <summary>
    /// Only flags the buffers; they leave the list in the sweep at the end of the next
    /// OnFixedUpdate.
    /// </summary>
    void ReleaseAllBuffer()
    {
        for (int i = 0; i < m_bufferList.Count; i++)
        {
            ActorBuffer buffer = m_bufferList[i];
            if (buffer == null)
                continue;
            buffer.MarkRemoved();
        }
    }

    /// <summary>
    /// Returns if the owner is gone. Otherwise it collects into hurtActorsList the id of each actor
    /// that IsCanAttack accepts. IsCanAttack only rejects dead actors, so the owner itself and
    /// actors at any distance are included.
    /// </summary>
    public void BufferMadeAreaDamage(int bufferId, int ownerId)
    {
        Vector3 newPoint, ownerPos;
        CastTargetHelper helper = new CastTargetHelper(0, 0);
        List<int> hurtActorsList = new List<int>();

        Actor owner = ActorManager.Instance.Lookup(ownerId);
        if (owner == null)
        {
            return;
        }
        ownerPos = owner.Pos;

        for (int i = 0; i < ActorManager.Instance.AllActors.Count; i++)
        {
            Actor actor = ActorManager.Instance.AllActors[i];

            newPoint = actor.Pos;
            if (owner.AProps.IsCanAttack(actor))
            {
                hurtActorsList.Add(actor.ID);
            }
        }
    }

    /// <summary>
    /// The coroutine runs on MainGame.Singleton, because this class has no way to run one itself.
    /// </summary>
    public void AsyncLoadAnimatorPrefab(int bufferID, Actor target, FinishedCallback callback = null)
    {
        MainGame.Singleton.StartCoroutine(Cor_AsyncLoad(bufferID, target, callback));
    }

    /// <summary>
    /// Loads the base effect once per buffer id, or replays it if the actor already has it. It then
    /// loads the hit effect if the actor lacks one. Each load steps the loader's enumerator and
    /// yields its values, so the load runs inside this coroutine. The actor may die during a load;
    /// then the new instance is destroyed instead of attached. rd is released after both loads.
    /// </summary>
    IEnumerator Cor_AsyncLoad(int bufferID, Actor actor, FinishedCallback callback = null)
    {
        if (actor == null)
        {
            yield break;
        }

        string prefabName = string.Empty;
        // The literal text "null" means no prefab, the same as an empty name.
        if (prefabName != "null" && !string.IsNullOrEmpty(prefabName))
        {
            ResourceManager.AsyncLoadObjectData rd = ResourceManager.AsyncLoadObjectData.Create();

            UnityEngine.Object res_animPrefab = null;

            GameObject animPrefab = null;
            GameObject model = null;
            Transform bindBone = null;
            string bindBoneName = string.Empty;

            //是否已经加载了动作编辑器定义的基础特效
            if (!actor.IsHaveBufferEffect(bufferID, AnimatorAddPrefabType.enBaseType))
            {
                IEnumerator ator = ResourceManager.Instance.LoadResourceAsync(prefabName, rd, null, true, 0.0f);
                while (ator.MoveNext())
                    yield return ator.Current;

                res_animPrefab = rd.m_obj;
                bindBoneName = string.Empty;
                if (res_animPrefab != null)
                {
                    animPrefab = UnityEngine.Object.Instantiate(res_animPrefab) as GameObject;
                    if (!actor.IsActorDead())
                    {
                        actor.AddBufferEffect(bufferID, animPrefab, AnimatorAddPrefabType.enBaseType); //与人物绑定

                        //节点绑定
                        model = actor.m_body;
                        if (model != null)
                        {
                            // Falls back to the model root when the named bone is missing.
                            bindBone = UnityUtil.FindChild(model.transform, bindBoneName);
                            if (bindBone == null)
                            {
                                bindBone = model.transform;
                            }
                        }

                        if (bindBone == null)
                        {
                            bindBone = model.transform;
                        }
                        if (bindBone == null)
                        {
                            yield break;
                        }
                        animPrefab.transform.parent = bindBone;
                        Vector3 position = bindBone.position;
                        // Setting the parent keeps the world position, so only the local rotation
                        // is reset here.
                        animPrefab.transform.localRotation = Quaternion.identity;

                        //第一个动作和动作name
                        string animator = string.Empty;
                        Animator kAnimator = animPrefab.GetComponent<Animator>();
                        if (kAnimator == null)
                        {
                            yield break;
                        }
                        // The text "null" marks no animation. Otherwise the animation plays at
                        // once, and a follow-up is scheduled after the current clip length.
                        if (animator != "null")
                        {
                            kAnimator.CrossFade(animator, 0f);
                            AnimatorStateInfo currInfo = kAnimator.GetCurrentAnimatorStateInfo(0);
                            MainGame.Singleton.StartCoroutine(CoroutineAnimatiorEnd(currInfo.length, actor, AnimatorENTYPE.enPlayType, bufferID, string.Empty));
                        }
                        else
                        {
                            animator = string.Empty;
                            if (animator != "null")
                            {
                                kAnimator.CrossFade(animator, 0.0f);
                            }
                        }
                    }//end if(!actor.IsActorDead())
                    else
                    {
                        UnityUtil.DestroyGameObject(animPrefab);
                    }
                }
            }//end if(!actor.IsHaveBufferEffect(bufferID, AnimatorAddPrefabType.enBaseType))
            else
            {
                PlayAnimatorPrefabByType(bufferID, actor, AnimatorAddPrefabType.enBaseType);
            }
            //被击中的效果
            if (!actor.IsHaveBufferEffect(bufferID, AnimatorAddPrefabType.enHitType))
            {
                prefabName = string.Empty;
                if (prefabName != "null")
                {
                    rd.Reset();
                    IEnumerator ator = ResourceManager.Instance.LoadResourceAsync(prefabName, rd, null, true, 0.0f);
                    while (ator.MoveNext())
                        yield return ator.Current;

                    res_animPrefab = rd.m_obj;
                    if (res_animPrefab != null)
                    {
                        animPrefab = null;
                        animPrefab = UnityEngine.Object.Instantiate(res_animPrefab as UnityEngine.Object) as GameObject;
                        if (!actor.IsActorDead())
                        {
                            animPrefab.transform.parent = actor.transform;
                            bindBone = null;
                            model = actor.m_body;
                            if (model != null)
                            {
                                bindBone = UnityUtil.FindChild(model.transform, bindBoneName);
                                if (bindBone == null)
                                {
                                    bindBone = model.transform;
                                }
                            }
                            animPrefab.transform.parent = bindBone;
                            // The hit effect stays hidden until PlayAnimatorPrefabByType activates
                            // it on a hit.
                            animPrefab.SetActive(false);

                            actor.AddBufferEffect(bufferID, animPrefab, AnimatorAddPrefabType.enHitType);
                        }
                        else
                        {
                            UnityUtil.DestroyGameObject(animPrefab);
                        }
                    }
                }
            }

            rd.Release();

            if (callback != null)
                callback(animPrefab, actor);
        }//end if(prefabName != "null" && !string.IsNullOrEmpty(prefabName))
    }

    /// <summary>
    /// Receives the last prefab Cor_AsyncLoad instantiated (the hit effect if one was made, else
    /// the base effect, or null) and the actor.
    /// </summary>
    public delegate void FinishedCallback(GameObject model, Actor actor);

    //buffer结束
    public void RemoveAnimatorPrefab(int bufferID, Actor target)
    {
        // Lets the base effect's current clip finish before removing the effects, so a 1.5 s clip
        // delays removal by 1.5 s. Without a base effect the effects are removed at once. Without
        // an Animator the wait is 0 seconds.
        if (target == null)
            return;

        GameObject animPrefab = target.GetBufferEffectObj(bufferID, AnimatorAddPrefabType.enBaseType);
        if (animPrefab != null)
        {
            float timelength = 0;
            Animator kAnimator = animPrefab.GetComponent<Animator>();
            if (kAnimator != null)
            {
                timelength = kAnimator.GetCurrentAnimatorStateInfo(0).length;
            }

            MainGame.Singleton.StartCoroutine(CoroutineAnimatiorEnd(timelength, target, AnimatorENTYPE.enRemoveType, bufferID, string.Empty));
        }
        else
        {
            RemoveBufferEffect(target, bufferID);
        }
    }

    /// <summary>
    /// Chooses what CoroutineAnimatiorEnd does after its wait.
    /// </summary>
    enum AnimatorENTYPE
    {
        enPlayType,//播放类型
        enRemoveType,//移除类型
    }

    /// <summary>
    /// Waits timeLength seconds, then removes the buffer's effects or plays animatonName. The name
    /// is cross-faded only when it is neither empty nor "null" and the base effect still exists.
    /// </summary>
    private IEnumerator CoroutineAnimatiorEnd(float timeLength, Actor actor, AnimatorENTYPE type, int bufferId, string animatonName)
    {
        yield return new WaitForSeconds(timeLength);

        if (type == AnimatorENTYPE.enRemoveType)//移除
        {
            RemoveBufferEffect(actor, bufferId);
        }
        else if (type == AnimatorENTYPE.enPlayType)//播放动作
        {
            GameObject animPrefab = actor.GetBufferEffectObj(bufferId, AnimatorAddPrefabType.enBaseType);
            if (animatonName != string.Empty && animPrefab != null && animatonName != "null")
            {
                Animator animator = animPrefab.GetComponent<Animator>();
                if (animator == null)
                {
                    yield break;
                }
                animator.CrossFade(animatonName, 0.0f);
            }
        }
    }

    void RemoveBufferEffect(Actor actor, int bufferId)
    {
        if (actor == null)
            return;
        // If a buffer with the same id was added again during the wait, it keeps its effects.
        if (LookupBufferByID(bufferId) != null)
        {
            return;
        }
        actor.RemoveBufferEffect(bufferId, AnimatorAddPrefabType.enAllType);

        RemoveTransformation(actor, bufferId);
    }


    void RemoveTransformation(Actor actor, int bufferId)
    {
    }

    /// <summary>
    /// Position and rotation are captured before LoadBody and applied again after it.
    /// </summary>
    void Transformation(Actor actor)
    {
        if (actor == null)
            return;
        Vector3 newPos = new Vector3(actor.Pos.x, actor.Pos.y, actor.Pos.z);
        Vector3 rotateBody = actor.transform.localEulerAngles;
        actor.LoadBody(string.Empty);
        actor.Pos = newPos;
        actor.transform.localEulerAngles = rotateBody;
    }


    //播放
    public void PlayAnimatorPrefabByType(int bufferID, Actor target, AnimatorAddPrefabType type)
    {
        // Animation names that are empty or "null" end the call before the effect is activated.
        // Otherwise the effect is shown, since hit effects start hidden, and then cross-faded.
        // Base effects also get a play-type follow-up after the current clip length.
        if (target == null)
        {
            return;
        }

        GameObject animPrefab = target.GetBufferEffectObj(bufferID, type);
        if (animPrefab == null)
            return;
        string animatorr = string.Empty;
        if (type == AnimatorAddPrefabType.enHitType)
        {
            animatorr = string.Empty;
        }
        if (type == AnimatorAddPrefabType.enBaseType)
        {
        }
        if (animatorr == string.Empty || animatorr == "null")
        {
            return;
        }
        animPrefab.SetActive(true);
        Animator kAnimator = animPrefab.GetComponent<Animator>();
        if (kAnimator == null)
        {
            return;
        }
        kAnimator.CrossFade(animatorr, 0f);
        if (type == AnimatorAddPrefabType.enBaseType)
        {
            AnimatorStateInfo currInfo = kAnimator.GetCurrentAnimatorStateInfo(0);
            MainGame.Singleton.StartCoroutine(CoroutineAnimatiorEnd(currInfo.length, target, AnimatorENTYPE.enPlayType, bufferID, string.Empty));
        }
    }

    private enum TheEnum
    {
        ENBATTLEIDLEBUFFER = 1101,  //战斗待机buffer
        ENDIZZYBUFFER = 1102,       //眩晕buffer
    };
}
