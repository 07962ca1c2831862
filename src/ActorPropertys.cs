/*
 * Holds an actor's state flags, hero stats and config entry, and answers attack and distance
 * questions about other actors. Distances are measured on the ground plane and compared squared,
 * with other actors found through ActorManager. DisposeBufferAreaDamageInfo passes area damage
 * from a buffer to the actor's ActorBufferControl.
 */
using UnityEngine;


public class ActorPropertys
{
    #region variable
    public Actor m_actor;

    public bool m_isDizzy = false;
    //由以下几类状态组成

    //条件状态，条件达到就产生的（由以前的硬直状态演变而来，主要用于与角色的控制相关的状态）
    //1、控制状态不可移动类：冰冻、风定，网束 2、只能使用特定技能类：恐惧（移动时替代特定技能）
    public bool bTaunted = false;       //嘲讽
    public bool bSilented = false;     //沉默
    public bool bKnockedBack = false; //击飞
    public bool bFeared = false;       //恐惧
    public bool bFreezed = false;      //冰冻
    public bool bFakeDeath = false;    //假死
    public bool bStationary = false;	//定身
    //特殊属性
    public float Speed;
    public int energy = 0;
    public HeroConfig heroData;
    #region 属性
    //1、配置表中读取 
    //heroConfig
    //英雄编号
    public int ConfigID;

    //英雄名字，读字符串表
    public int Name;

    //职业
    public int Job;

    //小卡图片(资源名)
    public string HeroCard;

    //模型文件名
    public string Skin;

    //品质
    public int Quality;

    //星级
    public int CurStar;

    //等级
    public int CurLevel;

    //开局攻击力
    public int BaseAtt;

    //开局生命值
    public int BaseHp;

    //开局防御力
    public int BaseDef;

    //开局暴击率
    public int BaseCri;

    //开局暴击强度
    public int BaseCriDamege;

    //抗暴
    public int Resist;

    public int m_transformationState;

    #endregion


    #endregion    

    public ActorPropertys(Actor actor)
    {
        m_actor = actor;
        // ConfigID is still 0 at this point, so this reads the hero entry for key 0, and heroData
        // stays null when the table has no such key.
        TableManager.HeroTable.heroDic.TryGetValue(ConfigID, out heroData);
    }

    #region 函数
    public void ActorPropInit()
    {
    }

    /// <summary>
    /// 目标是否可攻击
    /// </summary>
    /// <param name="actor"></param>
    /// <returns></returns>
    public bool IsCanAttack(Actor actor)
    {
        // Accepts any non-null actor whose m_isActorDead is not 1; team and range are not checked.
        if(actor == null)
        {
            return false;        
        }
        //是否死亡
        if (actor.m_isActorDead == 1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Ids of 0 or less are ignored; the actor passes its own id as the damage owner.
    /// </summary>
    public void DisposeBufferAreaDamageInfo(int bufferId)
    {
        if(bufferId <= 0)
        {
            return;
        }
        m_actor.m_bufferControl.BufferMadeAreaDamage(bufferId, m_actor.ID);
    }

    /// <summary>
    /// Returns false when the id is unknown.
    /// </summary>
    public bool IsAppropriateDistance(int npcId, float range = 2.0f)
    {
        Actor actor = ActorManager.Instance.Lookup(npcId);

        if (actor != null)
        {
            return IsAppropriateDistance(actor, range);
        }
        return false;
    }

    /// <summary>
    /// Compares squared ground distance with range squared, strictly less. With range 2, an actor
    /// offset by (1, 5, 1) gives 1 + 1 = 2, which is below 4, so it is in range; the height
    /// difference does not count.
    /// </summary>
    public bool IsAppropriateDistance(Actor other, float range = 2.0f)
    {
        float dis = CalDistance(other);

        if (dis >= 0 && dis < (range * range))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns 0 for an unknown id, the same value as for an actor on the same spot.
    /// </summary>
    private float CalDistance(int actorId)
    {
        Actor actor = ActorManager.Instance.Lookup(actorId);

        if (actor == null)
        {
            return 0f;
        }

        return CalDistance(actor.Pos);
    }

    private float CalDistance(Actor targetActor)
    {
        float dist = 0;

        if(targetActor != null)
        {
            dist = CalDistance(targetActor.Pos);
        }
        return dist;
    }

    /// <summary>
    /// Sets y to 0 on both points and returns the squared length, so height is ignored and no
    /// square root is taken.
    /// </summary>
    public float CalDistance(Vector3 pos)
    {
        Vector3 srcPos = pos;
        Vector3 destPos = m_actor.Pos;
        srcPos.y = 0f;
        destPos.y = 0f;
        return (srcPos - destPos).sqrMagnitude;
    }
    #endregion
}
