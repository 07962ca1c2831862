using UnityEngine;

/// <summary>
/// 基础行为类
/// 每个角色的基础行为类
///  a.继承此类，状态的react方法详细处理目标状态的改变。
///  b.具体执行每个帧循坏的update方法
/// </summary>
public abstract class ActorAction
{
    /// <summary>
    /// 本Action类的类型
    /// </summary>
    protected ENType m_acType;

    protected ActorAction()
    {

    }

    public virtual ENType GetActionType()
    {
        return m_acType;
    }

    /// <summary>
    /// 进入该Action时需要初始化的参数,在此设置
    /// </summary>
    public virtual void OnEnter(Actor actor)
    {
    }

    /// <summary>
    /// 行为被中断时调用的函数
    /// </summary>
    public virtual void OnInterupt(Actor actor)
    {
    }

    /// <summary>
    /// 退出Action时需要改变的变量，在此设置
    /// </summary>
    public virtual void OnExit(Actor actor)
    {
    }

    /// <summary>
    /// 行为Action，返回false会使action入栈并留待下一帧继续处理
    /// 返回true出栈
    /// </summary>
    public virtual bool OnUpdate(Actor actor)
    {
        // By default an action finishes after a single update.
        return true;
    }

    public virtual bool OnLateUpdate(Actor actor)
    {
        return true;
    }

    public virtual void OnAddByExist(Actor actor) { }
    /// <summary>
    /// The values index the per-action arrays, and Count sizes them. Keep the values contiguous
    /// from 0 and Count last.
    /// </summary>
    public enum ENType
    {
        enNone = 0x0,            //所有栈空时，保证有个NONE
        enStandAction = 0x1,     //待机
        enMoveAction = 0x2,      //移动
        enAttackAction = 0x3,    //攻击
        enDeadAction = 0x4,      //死亡
        enBehitAction = 0x5,     //受击
        enMovieAction = 0x6,     //过场
        enCastForbidMove = 0x7,  //释放技能时不能移动

        Count = 0x8,
    }

    public enum ENRelation
    {
        enUnable,     //两个action不能再一起做
        enBothCan,    //两个action可以同时做
        enReplace,  //新命令动作覆盖老的动作
    }
}
