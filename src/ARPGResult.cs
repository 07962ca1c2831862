/*
 * Defines the result objects that ResultTree keeps one shared instance of per class id and runs by
 * calling Exec after reading each id from a received buffer. ARPGResult carries the source and
 * target actor ids plus an enable flag that ResultTree checks before calling Exec. Subclasses for
 * skill commands, deaths, damage, healing, mana, buffers, cooldowns and relives override Exec.
 * Those Exec bodies resolve actor ids through ActorManager.Instance.Lookup and stop when the actor
 * is not present. Because one instance per id is reused, field values persist from one execution
 * to the next.
 */
using System.IO.Compression;
using System.Collections.Generic;

public class ARPGResult
{
	/// <summary>
	/// ResultTree sets this from the byte read off the stream just before it returns or executes
	/// the instance; the broadcast parser does not assign it.
	/// </summary>
	public ENResultClassID ClassID;

    public int m_srcActorID = 0; //消息起始actorid
    public int m_targetActorID = 0;// 消息接受者 actorid

	 //是否生效, 默认为(true), 需要得到其他对象的结果, 可设置false,
    //相应的命令包也会设置,在Fire这个命令后不发送此结果
	public bool m_isEnable = true;

	public ARPGResult() 
	{
	}

	//派生类需要实现
	public virtual void Exec()
    {
    }

	// 服务器端用
	public int GetSrcActorId()
    {
        return m_srcActorID;
    }

	public int GetTargetActorId() 
	{
		return m_targetActorID;
	}
}

/// <summary> 命令类结果 
/// ////////////////////////////////////////////////
/// </summary>
public class ARPGCommand : ARPGResult
{
	/// <summary>  有些命令包也会包含目标Actor ID </summary>
	protected List<int> m_targetList;

	/// <summary>
	/// m_targetList is left null here; CSkillCmd.Exec creates it on first use.
	/// </summary>
	public ARPGCommand() // 空构造，序列化用
	{
	}
}

/// <summary> 技能相关的命令
/// //////////////////////////////////////
/// </summary>
public class SkillCommonResult : ARPGResult
{
	/// <summary> 技能ID, 非技能上的基本攻击也用里的接口: phy_attack </summary>
	public int m_skillID;
	public SkillCommonResult() // 空构造函数，序列化用
	{
	}
}

/// <summary> 这里包含技能/热键技能/组合键技能
/// </summary>
public class CSkillCmd : ARPGCommand
{
	/// <summary> 技能ID, 非技能上的基本攻击也用里的接口: phy_attack </summary>
	public int m_skillID;
    private UnityEngine.Vector3 m_blinkMovePosition; //瞬移位置,当瞬移技能时用

    private int m_time;
    private int m_leadCount;
    

	//////////////////////////////////////////////////////////////////////
	public CSkillCmd() // 空构造函数，序列化用
	{
	}

	/// <summary>
	/// Replaces the source actor's attackAC_HitList with the ids in m_targetList, keeping their
	/// order and any duplicates; for example, targets [7, 9] leave the hit list as exactly [7, 9]
	/// whatever it held before.
	/// </summary>
	public override void Exec()
    {
        // An empty list is created when none was set, so an Exec with no targets still clears the
        // hit list instead of throwing.
        if (m_targetList == null)
        {
            m_targetList = new List<int>();
        }

        // When the source id resolves to nothing, the hit list is left untouched.
        Actor srcActor = ActorManager.Instance.Lookup(m_srcActorID);
        if (null != srcActor && null != m_targetList)
        {
            // Clearing first keeps ids from an earlier command out of the list.
            srcActor.AData.attackAC_HitList.Clear();
            for (int i = 0; i < m_targetList.Count; ++ i)
            {
                srcActor.AData.attackAC_HitList.Add(m_targetList[i]);
            }
        }
        // ARPGResult.Exec has no body, so this call adds no effect here.
        base.Exec();
    }
}

public class CDeadResult : ARPGResult
{
	private int m_hpChange;
	private int m_SkillID;
    private int m_remainOriginReliveCount;
    private int m_totalOriginReliveCount;
	private List<int> m_treasureList;

	public CDeadResult() // 空构造函数，序列化用
	{
	}

	/// <summary>
	/// Either defers the target's death to the attacker's damage collection or requests it
	/// immediately; nothing happens when the target id does not resolve.
	/// </summary>
	public override void Exec()
    {
        Actor ac = ActorManager.Instance.Lookup(m_targetActorID);
        if(null == ac)
        {
            return;
        }

        Actor pAttack = ActorManager.Instance.Lookup(m_srcActorID);
        // Death is deferred only when the attacker exists, is running an attack action and has
        // attackAC_isCollectDamage set; AddDeadResultForDamage then receives the target id.
        if (null != pAttack && pAttack.ActionControl.IsActionRunning(ActorAction.ENType.enAttackAction) && pAttack.AData.attackAC_isCollectDamage)
        {
            //延迟死亡
            pAttack.AData.AddDeadResultForDamage(m_targetActorID);
        }
        else
        {
            // When ac.AI is null, the immediate path makes no request at all.
            if(ac.AI != null)
            {
                ac.AI.RequestDead(ac, m_srcActorID);
            }
            
        }
    }
}

public class CWarDamageResult : SkillCommonResult
{
	//伤害信息
	public int m_damage; // 扣血值
	public int m_damageType; // 伤害类型, magic可能移到CAddBufferViewResult
	public bool m_isCrit; // 是否暴击
    public bool m_isDodge; // 是否格挡
    public bool m_isCounteract;//是否抵挡（已弃用）
    public bool m_isIgnoreArmor;//是否破防（已弃用）
    public bool m_isRebound;//是否会弹（已弃用）
    public bool m_isInvalidate;//是否失效（已弃用）
    public bool m_isLuckyHit;//是否幸运一击
    public bool m_isExcellentHit;//是否卓越一击

    public int m_menaceValue;//威胁值

    public int m_time;
  
    private int m_beforeDamageHp;

    public CWarDamageResult() // 空构造函数，序列化用
    {
    }

    public override void Exec()
    {
        Actor pActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == pActor)
        {
            return;
        }
    }
}

public class CEnterCDResult : SkillCommonResult
{
	private int m_level;

	public CEnterCDResult() // 空构造函数，序列化用
	{
	}

	public override void Exec()
	{
    }
}

public class CReliveResult : ARPGResult
{
    private UnityEngine.Vector3 m_relivePosition;
    private int m_reliveHp;

    public CReliveResult() // 空构造函数，序列化用
    {
    }

    public override void Exec()
    {
        // This result checks m_isEnable itself as well, so a disabled relive stops here even when
        // Exec is called directly rather than through ResultTree.
        if (false == m_isEnable)
        {
            return;
        }

        Actor pActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == pActor)
        {
            return;
        }

    }
}

public class CDamageToHpResult : SkillCommonResult
{
	private int m_hpAdd;

	public CDamageToHpResult() // 空构造函数，序列化用
	{
	}

	public override void Exec()
    {
        Actor pActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == pActor)
        {
            return;
        }
        if (m_hpAdd == 0)
        {
            return;
        }
	}
}

public class CSkillCureResult : SkillCommonResult
{
	private int m_hpAdd;
    public CSkillCureResult() // 空构造函数，序列化用
    {
    }

    public override void Exec()
    {
        Actor pActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == pActor)
        {
            return;
        }
        if (m_hpAdd == 0)
        {
            return;
        }
    }
}

public class CAddMpResult : SkillCommonResult
{
    private int m_mpAdd; // 不更新，如果有技能叠加，取最高的值
    private int m_mppAdd;

    public CAddMpResult() // 空构造函数，序列化用
    {
    }

    public override void Exec()
    {
        Actor pActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == pActor)
        {
            return;
        }
    }
}

/// <summary>
/// 添加buffer
/// </summary>
public class CAddBufferResult : SkillCommonResult
{
    private int m_bufferID;
    private int m_bufferLevel;
    private int m_replaceBufferID;

    public CAddBufferResult() // 空构造函数，序列化用
    {
    }

    public override void Exec()
    {
        Actor addActor = ActorManager.Instance.Lookup(m_targetActorID);
        if (null == addActor)
        {
            return;
        }
    }

}

/// <summary> buffer伤害
/// //////////////////////////////////////////////////////////
/// </summary>
public class CBufferDamageResult : ARPGResult
{
    private int m_targetListCount;
    private int m_buffID;

    /// <summary>
    /// Unlike ARPGCommand.m_targetList, this list is created with the object and is never
    /// reassigned, so it is not null.
    /// </summary>
    private List<int> m_targetList = new List<int>();

    /// <summary>
    /// 空构造函数，序列化用 
    /// </summary>
    public CBufferDamageResult() 
	{
	}

	public override void Exec()
	{
	}
}
