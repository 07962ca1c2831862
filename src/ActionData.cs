/*
 * Holds one actor's working state for each kind of action (move, attack, hit, movie and death), so
 * the shared action objects can keep their per-actor values here. It also runs a deferred damage
 * display for attacks. AddCollectDamage queues damage numbers, and ShowCollectedDamage shows them
 * in fractions. AddDeadResultForDamage holds the attack's deaths in a list until DoDelayDeadResult
 * asks each victim's AI to die. A fraction that arrives before any damage is queued is remembered
 * and replayed when damage is added.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Action数据记录表，每个角色有一份记录
/// </summary>
public class ActionData
{
    public ActionData(Actor actor)
    {
        m_actor = actor;
    }

    public Actor m_actor;
    /// <summary>
    /// Indexed by ActorAction.ENType value; ActorActionControl.FixedUpdate writes the time at which
    /// each action type ran its first update after being added.
    /// </summary>
    public float[] m_actionStartTime = new float[(int)ActorAction.ENType.Count];


    #region 移动
    public Vector3 moveAC_moveVelo = Vector3.zero;
    public Vector3 moveAC_moveVelo_normalized = Vector3.zero;
    public Vector3 moveAC_targetPos = Vector3.zero;
    public Vector3 moveAC_targetForward = Vector3.zero;

    public List<Vector3> moveAC_Path = new List<Vector3>();
    public Vector3 moveAC_PathTarget
    {
        get
        {
            // The last path node is the destination; an empty path yields the origin instead of
            // throwing.
            return moveAC_Path.Count > 0 ? moveAC_Path[moveAC_Path.Count - 1] : Vector3.zero;
        }
    }
    public int moveAC_curPathNodeIdx;
    public MoveAction.Param moveAC_type;
    public float moveAC_PathStartTime;

    public bool moveAC_EnablePathStartTime;
    public float moveAC_moveDistance;
    public Vector3 moveAC_startPos = Vector3.zero;
    public float moveAC_Speed;
    public float moveAC_LastTime;
    public float moveAC_RotateSpeed = 360.0f;

    public Vector3 moveAC_DampingYVelo = Vector3.zero;
    public float moveAC_CorrectYLastTime;
    public bool moveAC_DashMoving;
    public AttackAction.DashMoveFlag moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;


    public Vector3 moveAC_ShadowPosition;
    public bool moveAC_ShadowEndToStop;
    public Vector3 moveAC_ShadowFinalForward;
    public int moveAC_TouchActorID;
    #endregion

    #region 攻击
    public float attackAC_moveSpeed;
    public Vector3 attackAC_moveVelo = Vector3.zero;
    public Vector3 attackAC_moveTargetForward = Vector3.forward;
    public Vector3 attackAC_moveStartPos = Vector3.zero;
    public float attackAC_RotateSpeed = 360.0f;
    public Vector3 attackAC_moveTargetPos = Vector3.zero;
    public Vector3 attackAC_StartPosition = Vector3.zero;
    public string attackAC_playAnimation = string.Empty;
    public SkillAnimationClip attackAC_skillAnimation = null;
    public SkillAnimationState attackAC_skillAnimationState = null;
    public float attackAC_playSpeed = 1.0f;
    public int attackAC_aniWrapMode;
    public bool attackAC_immPlayAnimation;//是否立即播放动画

    public int attackAC_targetID;
    public int attackAC_SkillID;

    public float attackAC_SkillCastEndTime;
    public List<int> attackAC_HitList = new List<int>(); //优化内存Crash

    public bool attackAC_DashMoving;
    public bool attackAC_Rotating;
    public AttackAction.DashMoveFlag attackAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;

    public float attackAC_waitingTimePlayIdle;

    public bool attackAC_isCollectDamage;
    /// <summary>
    /// 集中伤害，伤害被集中起来，等待被分成多段并显示，
    /// 如果传奇发生转移，可以减少还需要显示的伤害数字
    /// </summary>
    public List<DamageShowWithTarget> attackAC_collectedDamage
    {
        get
        {
            // Created on first read; ShowCollectedDamage tests the backing field directly, so
            // checking for emptiness allocates nothing.
            if (_attackAC_collectedDamage == null)
            {
                _attackAC_collectedDamage = new List<DamageShowWithTarget>();
            }
            return _attackAC_collectedDamage;
        }
    }
    public List<DamageShowWithTarget> _attackAC_collectedDamage;
    /// <summary>
    /// 伤害段，显示第几段伤害后发生传奇转移
    /// </summary>
    public List<int> _attackAC_deadList;
    private List<float> _attackAC_SplitDamage;
    public List<float> attackAC_SplitDamage
    {
        get
        {
            if (_attackAC_SplitDamage == null)
            {
                _attackAC_SplitDamage = new List<float>();
            }
            return _attackAC_SplitDamage;
        }
    }

    /// <summary>
    /// A value type: code that edits an element of the list must write the changed copy back into
    /// the list.
    /// </summary>
    public struct DamageShowWithTarget
    {
        public int m_targetID;
        public HUDTextManager.DamageShow m_dmg;
    }
    /// <summary>
    /// 显示集中起来等待显示的伤害
    /// </summary>
    /// <param name="percent">传化的百分比</param>
    /// <returns></returns>
    public bool ShowCollectedDamage(float percent)
    {
        // Each call shows percent of what is still unshown for every queued entry. Example: value
        // 100 with percent 0.3 shows 30 and keeps 70; a following call with percent 1.0 shows 70,
        // leaves 0 and drops the entry.
        if ((_attackAC_collectedDamage != null) &&
            (_attackAC_collectedDamage.Count > 0))
        {
            for (int i = 0; i < _attackAC_collectedDamage.Count; )
            {
                var dmg = _attackAC_collectedDamage[i];
                var absValue = dmg.m_dmg.value;
                var percentValue = dmg.m_dmg.value * percent;
                var left = (absValue - percentValue);
                // A remainder within 0.001 counts as fully shown, so the entry is removed and the
                // held deaths are applied.
                if (left <= 0.001f)
                {
                    // Removing shifts the next entry into index i, so the loop continues without
                    // advancing i.
                    _attackAC_collectedDamage.RemoveAt(i);
                    dmg.m_dmg.value = percentValue;
                    HUDTextManager.Instance.ShowWarDamage(dmg.m_targetID, dmg.m_dmg);
                    DoDelayDeadResult();
                    continue;
                }
                else
                {
                    // dmg is a copy: the remainder is stored back into the list first, then the
                    // copy's value is changed to the portion to display.
                    dmg.m_dmg.value = left;
                    _attackAC_collectedDamage[i] = dmg;
                    dmg.m_dmg.value = percentValue;
                    HUDTextManager.Instance.ShowWarDamage(dmg.m_targetID, dmg.m_dmg);
                    i++;
                    continue;
                }
            }
            if (_attackAC_SplitDamage != null)
            {
                // Remembered fractions are discarded once damage has been shown.
                _attackAC_SplitDamage.Clear();
            }
            return true;
        }
        else
        {
            // With nothing collected, a full fraction ends collection and applies held deaths at
            // once, while a partial one is remembered for AddCollectDamage to replay.
            if (percent >= 0.99999f)
            {
                attackAC_isCollectDamage = false;
                DoDelayDeadResult();
            }
            else
            {
                attackAC_SplitDamage.Add(percent);
            }
            return false;
        }
    }
    public void AddCollectDamage(int targetid, HUDTextManager.DamageShow dmg)
    {
        DamageShowWithTarget item;
        item = new DamageShowWithTarget();
        item.m_dmg = dmg;
        item.m_targetID = targetid;
        attackAC_collectedDamage.Add(item);
        // Replays remembered fractions against the new entry. A successful show clears the queue,
        // so the loop ends after the first fraction it applies. For example, queued 0.3 and 0.6
        // with new damage 100 shows 30 and keeps 70.
        for (int i = 0; (_attackAC_SplitDamage != null) && (i < _attackAC_SplitDamage.Count); i++)
        {
            var p = _attackAC_SplitDamage[i];
            if (!ShowCollectedDamage(p))
            {
                break;
            }
        }
    }
    /// <summary>
    /// 通过攻击造成的dead要在攻击进入某分段后进行，参见前端集中伤害显示的需求
    /// 此函数用于描绘被分段的dead点
    /// </summary>
    /// <param name="deadActorID"></param>
    public void AddDeadResultForDamage(int deadActorID)
    {
        // Created on first use; the recorded IDs are only acted on in DoDelayDeadResult.
        if (_attackAC_deadList == null)
        {
            _attackAC_deadList = new List<int>();
        }
        _attackAC_deadList.Add(deadActorID);
    }
    /// <summary>
    /// 集中的伤害显示完成，进行dead处理
    /// 这是由于前端希望集中伤害的表现下传奇转移，避免额外表现，
    /// 则需要将攻击造成的dead进行延时，攻击往下执行的段数也
    /// 要保持和伤害显示的逻辑一致，ShowCollectedDamage函数中调用。
    /// </summary>
    public void DoDelayDeadResult()
    {
        // The killer is this record's actor, or ID 0 when the record has no actor.
        int killID = m_actor != null ? m_actor.ID : 0;
        if (_attackAC_deadList != null)
        {
            for (int i = 0; i < _attackAC_deadList.Count; i++)
            {
                var actorID = _attackAC_deadList[i];
                // IDs that no longer resolve, and actors without an AI, are skipped.
                Actor actor = ActorManager.Instance.Lookup(actorID);
                if (actor != null)
                {
                    if (actor.AI != null)
                    {
                        actor.AI.RequestDead(actor, killID);
                    }
                }
            }
            // Cleared after one pass, so each recorded death is requested once.
            _attackAC_deadList.Clear();
        }
    }
    #endregion

    #region 受击
    public int behitAC_srcActorID;

    public string behitAC_playAnimation = string.Empty;
    public float behitAC_aniLength = 2.0f;
    public bool behitAC_immPlayAnimation;//是否立即播放动画
    #endregion

    #region 播放动画
    public string movieAC_playAnimation = string.Empty;
    public int movieAC_aniWrapMode;
    public float movieAC_playSpeed = 1.0f;
    public bool movieAC_immPlayAnimation;//是否立即播放动画
    public float movieAC_loopTime;
    public float movieAC_endAnimationTime;
    #endregion

    #region 死亡

    public int deadAC_killerID;
    #endregion
}
