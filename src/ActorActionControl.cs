/*
 * Keeps an actor's active actions in one slot per ActorAction.ENType, indexed by the enum value,
 * and runs their lifecycle. AddAction first clears any enabled slot that CheckRelation says the
 * new type replaces, then enables the slot with a shared action instance taken from an ms_action
 * field. FixedUpdate then calls OnEnter on the first tick and OnUpdate on every tick, and once
 * OnUpdate returns true it calls OnExit and clears the slot. Per-slot DisableCount values block
 * AddAction while positive; they rise and fall as actions start and stop, and RecalcDisableCount
 * rebuilds them from scratch. Slots are structs, so edits copy a slot, change it and write it
 * back.
 */
using UnityEngine;

/// <summary>
/// 角色Action控制
/// </summary>
public class ActorActionControl
{
    public ActorActionControl(Actor actor)
    {
        mActor = actor;
    }

    public Actor mActor { get; private set; }

    /// <summary>
    /// 动作列表
    /// </summary>
    private int m_actionCount;
    private ActorAction.ENType m_lastAddAction;
    public ActionDataItem[] ActionList { get { return m_actionList; } }
    /// <summary>
    /// Sized by ENType.Count, so every enum value from enNone to enCastForbidMove has a slot.
    /// </summary>
    ActionDataItem[] m_actionList = new ActionDataItem[(int)ActorAction.ENType.Count];

    /// <summary>
    /// Set when AddDisableCount meets a negative count, so the counts are rebuilt at the end of
    /// that add.
    /// </summary>
    bool m_needRecalcDisableCount;

    /// <summary>
    /// IsInited false means OnEnter is still due. IsRemovedDisableCount set makes
    /// RemoveDisableCount skip the slot and makes RecalcDisableCount ignore its action.
    /// </summary>
    public struct ActionDataItem
    {
        public ActorAction m_action;
        public float ActionStartTime;
        public float ActionAutoEndTimeSpan;
        public bool IsEnable;
        public bool IsInited;
        public int DisableCount;
        public bool IsRemovedDisableCount;
        public void Reset()
        {
            m_action = null;
            ActionStartTime = 0.0f;
            ActionAutoEndTimeSpan = 0.0f;
            DisableCount = 0;
            IsEnable = false;
            IsInited = false;
            IsRemovedDisableCount = false;
        }
    }
    public bool IsActionEmpty()
    {
        for (int i = 0; i < m_actionList.Length; i++)
        {
            // An enabled slot without an action does not count as running.
            if (m_actionList[i].IsEnable && m_actionList[i].m_action != null)
            {
                return false;
            }
        }
        return true;
    }
    //取指定行为表现
    public bool IsActionRunning(ActorAction.ENType acType)
    {
        var item = m_actionList[(int)acType];
        return item.IsEnable && (item.m_action != null);
    }
    //取指定行为
    public ActorAction LookupAction(ActorAction.ENType acType)
    {
        var item = m_actionList[(int)acType];
        // Returns null for a disabled slot even if an action reference remains in it.
        return item.IsEnable ? item.m_action : null;
    }
    //从当前动作中将指定动作移除
    public void RemoveAction(ActorAction.ENType acType)
    {
        var item = m_actionList[(int)acType];
        if (item.m_action != null && item.IsEnable)
        {
            // Interrupts before releasing counts. The slot is read again afterwards because
            // RemoveDisableCount writes the array, and the earlier copy would overwrite its
            // changes.
            item.m_action.OnInterupt(mActor);
            RemoveDisableCount((int)acType);
            item = m_actionList[(int)acType];
            item.m_action = null;
            item.IsEnable = false;
            m_actionList[(int)acType] = item;
        }
    }
    //对角色和动作列表进行重置
    public void Reset(Actor actor)
    {
        mActor = actor;
        for (int i = 0; i < m_actionList.Length; i++)
        {
            var item = m_actionList[i];
            // Reset acts on the copy, so the copy must be assigned back.
            item.Reset();
            m_actionList[i] = item;
        }
    }
    //添加指定类型的动作
    public ActorAction AddAction(ActorAction.ENType newType)
    {
        // Fails when the target slot is blocked or the type has no shared action (enNone,
        // enStandAction); in that case it logs and returns null.
        if (!IsDisable(newType) && GetStaticAction(newType) != null)
        {
            //Replace old action
            //新来的动作type和之前的action的关系，如果Replace
            //那么先把之前的动作删除
            for (int i = m_actionList.Length - 1; i >= 0; i--)
            {
                var item = m_actionList[i];
                if (!item.IsEnable)
                {
                    continue;
                }
                // Because CheckRelation returns enReplace for every pair, each enabled slot is
                // cleared and interrupted here, including the new type's own slot.
                var ret = CheckRelation((int)newType, i);
                if (ret == ActorAction.ENRelation.enReplace)
                {
                    // The slot is cleared and its counts are released before the old action's
                    // OnInterupt is called.
                    ActorAction old = item.m_action;
                    RemoveDisableCount(i);
                    item = m_actionList[i];
                    item.IsEnable = false;
                    item.m_action = null;
                    m_actionList[i] = item;

                    old.OnInterupt(mActor);
                }
            }

            m_lastAddAction = newType;
            ActionDataItem item2 = m_actionList[(int)newType];
            // A fresh add clears the early-release flag, so its counts can be released again
            // later.
            item2.IsRemovedDisableCount = false;
            bool newAdd = false;
            // Only an action still enabled at this point is notified through OnAddByExist instead
            // of being fetched again; after the replace loop above, that needs a relation other
            // than enReplace.
            if (item2.m_action != null && item2.IsEnable)
            {
                item2.m_action.OnAddByExist(mActor);
            }
            else
            {
                newAdd = true;
                item2.m_action = GetStaticAction(newType);

            }
            item2.IsEnable = true;
            // IsInited false makes the next FixedUpdate run OnEnter again, even for an action that
            // already existed.
            item2.IsInited = false;
            m_actionList[(int)newType] = item2;
            if (newAdd)
            {
                // Only new adds raise blocking counts, so a re-add does not count twice.
                AddDisableCount((int)newType);
                if (m_needRecalcDisableCount)
                {
                    RecalcDisableCount();
                }
            }
            return item2.m_action;
        }
        Debug.LogError("Add action failed:" + newType.ToString() + " actor type:" + mActor);
        return null;
    }

    private ActorAction GetStaticAction(ActorAction.ENType newType)
    {
        // The returned instances are shared by all actors through static fields, so per-actor
        // values have to be kept elsewhere, such as in ActionData.
        switch (newType)
        {
            case ActorAction.ENType.enMoveAction:
                return MoveAction.ms_action;
            case ActorAction.ENType.enAttackAction:
                return AttackAction.ms_action;
            case ActorAction.ENType.enDeadAction:
                return DeadAction.ms_action;
            case ActorAction.ENType.enBehitAction:
                return BehitAction.ms_action;
            case ActorAction.ENType.enCastForbidMove:
                return ForbidMoveAction.ms_action;
            case ActorAction.ENType.enMovieAction:
                return MovieAction.ms_action;
            default:
                return null;
        }
    }

    //固定帧的更新行为
    public void FixedUpdate()
    {
        var adt = mActor.AData;

        // Walks from the highest type to the lowest; for example, enCastForbidMove updates before
        // enAttackAction, which updates before enMoveAction.
        for (int i = m_actionList.Length - 1; i >= 0; i--)
        {
            var item = m_actionList[i];
            ActorAction action = item.m_action;
            if (!item.IsEnable)
            {
                continue;
            }
            // OnEnter and the first OnUpdate run in the same tick. The start time is stored both
            // in the slot and in ActionData.m_actionStartTime.
            if (!item.IsInited)
            {
                item.ActionStartTime = TimeWrap.time;
                action.OnEnter(mActor);
                adt.m_actionStartTime[i] = TimeWrap.time;
                item.IsInited = true;
                m_actionList[i] = item;
            }
            // True means finished: OnExit runs, the slot is cleared and its blocking counts are
            // released.
            if (action.OnUpdate(mActor))
            {
                action.OnExit(mActor);
                item.m_action = null;
                item.IsEnable = false;
                m_actionList[i] = item;
                RemoveDisableCount(i);
            }
        }
    }


    //检查动作之间是否有替代关系,替代关系有两种（权重和类型） 新插入的动作，如果和老的动作有权重关系 
    private ActorAction.ENRelation CheckRelation(int newAction, int oldAction)
    {
        // Takes the ENType indices of the new and the existing action; every pair yields
        // enReplace, so no pair counts as enUnable.
        return ActorAction.ENRelation.enReplace;
    }

    //check a actor do action is not disable
    public void AddDisableCount(int type)
    {
        // Raises the count of each type that cannot run alongside type. On meeting a negative
        // count it stops early and leaves the remaining types to RecalcDisableCount.
        for (int i = 0; i < m_actionList.Length; i++)
        {
            if (CheckRelation(i, type) == ActorAction.ENRelation.enUnable)
            {
                var item = m_actionList[i];
                if (item.DisableCount < 0)
                {
                    m_needRecalcDisableCount = true;
                    return;
                }
                item.DisableCount++;
                m_actionList[i] = item;
            }
        }
    }
    //because the same action type,the disable count wont matching.
    //so we use a flag to prevent the count dismatching
    private void RemoveDisableCount(int type)
    {
        // Skipped when the slot's flag shows its counts were already released, which prevents a
        // double decrement.
        var item = m_actionList[type];
        if (item.IsRemovedDisableCount)
        {
            return;
        }
        for (int i = 0; i < m_actionList.Length; i++)
        {
            if (CheckRelation(i, type) == ActorAction.ENRelation.enUnable)
            {
                var one = m_actionList[i];
                one.DisableCount--;
                // Besides having its count lowered, each matching slot is also disabled.
                one.IsEnable = false;
                m_actionList[i] = one;
            }
        }
    }
    /// <summary>
    /// 技能cd时间内可以做其他事情，此功能较特殊，减小DisableCount,让其他action可以斩断轻盈一斩，又额外响应不影响轻盈一斩表现
    /// </summary>
    /// <param name="actionType"></param>
    public void JustRemoveDisableCount(int actionType)
    {
        var item = m_actionList[actionType];
        if (item.IsRemovedDisableCount)
        {
            return;
        }
        for (int i = 0; i < m_actionList.Length; i++)
        {
            if (CheckRelation(i, actionType) == ActorAction.ENRelation.enUnable)
            {
                var one = m_actionList[i];
                one.DisableCount--;
                // Unlike RemoveDisableCount, it leaves the slots enabled and only marks them, so
                // later removal skips them and RecalcDisableCount ignores them.
                one.IsRemovedDisableCount = true;
                m_actionList[i] = one;
            }
        }
    }

    public bool IsDisable(ActorAction.ENType type)
    {
        var item = m_actionList[(int)type];
        // Only a positive count blocks; zero or a negative count allows the action.
        return item.DisableCount > 0;
    }

    public void RecalcDisableCount()
    {
        // Zeroes all counts, then re-applies them for each enabled action that has not released
        // its counts early.
        m_needRecalcDisableCount = false;
        for (int i = 0; i < m_actionList.Length; i++)
        {
            var item = m_actionList[i];
            item.DisableCount = 0;
            m_actionList[i] = item;
        }
        for (int i = 0; i < m_actionList.Length; i++)
        {
            var item = m_actionList[i];
            if (item.IsEnable && item.m_action != null && item.IsRemovedDisableCount == false)
            {
                AddDisableCount(i);
            }
        }
    }
}
