/*
 * Holds an actor's skills and picks which one to cast next. FindNextSkillId returns the first
 * skill in m_skillList that is off cooldown and allowed. It honours the public cooldown and limits
 * taunted or silenced actors to the normal attack. Cooldowns are absolute end times in real
 * milliseconds, compared with TimeWrap. StartAutoAttack turns on the actor's AI auto attack and
 * records where it began.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActorSkillControl
{
    private SkillObj NormalSkill;    //普攻技能
    private SkillObj InitiativeSkill;    //主动技
    /// <summary>
    /// Absolute real-time end of the shared cooldown in milliseconds, not a duration.
    /// </summary>
    public int PublicSkillCDTime;   //技能公共冷却

    //自动攻击参数
    public Vector3 m_autoAttackPos, m_skillFireLocation;
    public EnAutoAttackType m_currentAutoAttackType = EnAutoAttackType.ENAutomatic;

    /// 高优先级的技能可以先放，当技能可以释放的时候是按照技能顺序释放的所以需要把低优先级的技能放在前面
    public List<SkillObj> m_skillList = new List<SkillObj>();

    private List<UnionSkillData> m_unionSkillList = new List<UnionSkillData>();

    /// <summary>
    /// 由slow赋值，在received中使用
    /// </summary>
    public Vector3 m_lastRandomPos = Vector3.zero;

    private List<int> m_hitTargets = new List<int>();

    public ActorSkillControl(Actor actor)
    {
        mActor = actor;
    }


    #region 属性
    public Actor mActor { get; private set; }
    #endregion

    #region function
    public void OnFixedUpdate()
    {

    }

    public bool IsCanUseSkill(int skillid, out int errorId)
    {
        errorId = 0;


        errorId = 0;
        return true;
    }


    public bool CheckTargetValid(int castTargetType, out int errorInfo, Actor target, Actor mainActor)
    {
        errorInfo = 0;

        errorInfo = 155;
        return false;
    }

    public bool CanCastSkill(int skillid, int targetid, bool useDashAttack = false)
    {


        return true;
    }

    //SearchTargetForSkill
    public bool SearchTargetForSkill(Actor actor, int skillid)
    {
        return false;
    }

    //自动攻击
    public void StartAutoAttack(EnAutoAttackType type = EnAutoAttackType.ENAutomatic)
    {
        // The start position is recorded and m_lastRandomPos cleared on every call. This happens
        // even when auto attack is already on with the same type and the method returns early.
        m_autoAttackPos = mActor.Pos;
        m_lastRandomPos = Vector3.zero;

        if (mActor.AI.GetEnableAutoAttack() && type == m_currentAutoAttackType)
        {
            return;
        }
        mActor.AI.EnableAutoAttack(true);
        m_currentAutoAttackType = type;
    }
    
    /// <summary>
    /// 非目标相关的可用技能，搜索的结果是第一个
    /// </summary>
    public int FindNextSkillId()
    {
        // Returns 0 during the public cooldown or when no skill is ready. Example: with
        // PublicSkillCDTime 5000 and real time 4000, the result is 0.
        if (!IsInPublicSkillCD())
        {
            //当前处于沉默状态
            if (mActor.AProps.bTaunted || mActor.AProps.bSilented)
            {
                // Only the normal attack is allowed here; 0 if it is cooling down.
                if (!NormalSkill.IsInCD() && NormalSkill.CanDoSkill())
                {
                    return NormalSkill.m_skillCfgId;
                }
                else
                    return 0;
            }

            for (int i = 0; i < m_skillList.Count; ++i)
            {
                SkillObj obj = m_skillList[i];
                if(!obj.IsInCD() && obj.CanDoSkill())
                {
                    return obj.m_skillCfgId;
                }
            }
        }
        return 0;
    }
    
    public void TransmationSetNewSkill(int transmationId)
    {

    }

    public void FinishTransmation(int transmationId)
    {

    }

    public bool IsInPublicSkillCD()
    {
        return PublicSkillCDTime > TimeWrap.realMilliSecondtimeSinceStartup;
    }

    /// <summary>
    /// Returns the first skill with that id, or null.
    /// </summary>
    public SkillObj GetSkillDataBySkillId(int skillId)
    {
        for (int i = 0; i < m_skillList.Count; i++)
        {
            if (m_skillList[i].m_skillCfgId == skillId)
                return m_skillList[i];
        }
        return null;
    }
    #endregion

    /// <summary>
    /// Orders higher skill ids first.
    /// </summary>
    private static int SortCompare(SkillObj a, SkillObj b)
    {
        return a.m_skillCfgId > b.m_skillCfgId ? -1 : 1;
    }
}
