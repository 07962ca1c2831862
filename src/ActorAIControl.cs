/*
 * Drives an actor's decisions on a fixed interval. Each tick reads the actor's current command and
 * then handles a tap or slide move, steers by the on-screen joystick, or fires an automatic
 * attack. Joystick state lives in static fields of ActorAICmd and is shared by all instances; a
 * touch clears the actor's command so manual input wins. Moves and attacks go through the actor's
 * ActorActionControl after MoveAction or AttackAction has been primed with parameters. Death
 * requests, as sent by ActionData.DoDelayDeadResult, are only stored as a command.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 角色AI
/// </summary>
public class ActorAIControl
{
    /// <summary>
    /// Seconds between AI ticks; at 0.1 the decision logic runs at most ten times per second,
    /// whatever the frame rate.
    /// </summary>
    public float m_tickInterval = .1f;  //ai处理的时间间隔
    private float m_lastTickTime;
    public bool m_enableAutoAttack;
    private float m_lastJoystickAngel;
    /// <summary>
    /// Real-time milliseconds of the last automatic skill; 0 means no stamp has been taken yet.
    /// </summary>
    private int m_fireSkillLastTime = 0;   

    private bool m_pauseAutoAttack = false;
    public Actor actor;

    public ActorAIControl(Actor _actor)
    {
        actor = _actor;
    }

    //执行更新
    public void Update()
    {
        // Skips until m_tickInterval has passed since the last processed tick; the new stamp is
        // the current time, so lateness is not carried over to the next tick.
        if (TimeWrap.time < m_tickInterval + m_lastTickTime)
        {
            return;
        }
        m_lastTickTime = TimeWrap.time;
        UpdateImpl();
    }


    public virtual bool UpdateImpl()
    {
        ActorAICmd cmd = actor.Cmd;
        ActorActionControl actionControl = actor.ActionControl;
        ActionData actionData = actor.AData;

        Vector3 curPos = actor.Pos;
        // Flattened to the ground plane before being handed to the checks.
        curPos.y = 0.0f;

        if ((cmd.m_type == EnAICmd.enSkill) &&
            (CheckSkillCmd(actor, ref cmd, ref curPos)))
        {
            return true;
        }

        // A move command always ends the tick here, because CheckTapMove returns true. Without
        // one, joystick input takes precedence over auto attack, and a skill command that
        // CheckSkillCmd does not consume also falls through to these branches.
        if (cmd.m_type == EnAICmd.enMove)
        {
            if (CheckTapMove(actor, ref cmd, ref curPos))
            {
                Debug.LogError("Tap has happen~!");
                return true;
            }
        }
        else if (CheckJoystickMove(actor, ref cmd, ref curPos))
        {
            Debug.LogError("Joystick has happen~!");
        }
        else if (m_enableAutoAttack && !m_pauseAutoAttack)
        {
            AutoAttack(actor.skillControl.m_currentAutoAttackType);
        }       

        return true;
    }

    /// <summary>
    /// 死亡请求，从伤害结果中发出的死亡请求，进入待机状态，下一帧进入死亡
    /// </summary>
    /// <param name="actor"></param>
    /// <param name="killerID"></param>
    public virtual void RequestDead(Actor actor, int killerID)
    {
        // Only records the command with the killer ID; no death handling happens in this method.
        ActorAICmd cmd = actor.Cmd;
        cmd.m_type = EnAICmd.enServerCallDead;
        cmd.m_intParam = killerID;
        actor.Cmd = cmd;
    }

    //打开或者关闭移动开关。
    public void EnableAutoAttack(bool bEnable)
    {
        m_enableAutoAttack = bEnable;
        if (!bEnable)
        {
            // Disabling also resets the attack type that UpdateImpl passes to AutoAttack to
            // EN_NONE.
            actor.skillControl.m_currentAutoAttackType = EnAutoAttackType.EN_NONE;
        }
    }

    public bool GetEnableAutoAttack()
    {
        return m_enableAutoAttack;
    }

    /// <summary>
    /// Returns the squared XZ distance with no square root, so it must be compared against squared
    /// ranges; for example, (0,0) to (3,4) gives 25.
    /// </summary>
    float GetDistance(Vector3 curPos, Vector3 targetPos)
    {
        float s = (float)Math.Pow(curPos.x - targetPos.x,2);
        float z = (float)Math.Pow(curPos.z - targetPos.z,2);
        float d = s + z;
        return d;
    }

    /// <summary>
    /// 自动攻击
    /// </summary>
    void AutoAttack(EnAutoAttackType type)
    {
        if (m_pauseAutoAttack)
        {
            return;
        }
        //执行技能攻击		
        int skillId = actor.skillControl.FindNextSkillId();
	    // A zero skill ID means no skill is available, and stationary actors never auto attack.
	    if (skillId == 0)
	    {
		    return;
	    }
	    if (actor.AProps.bStationary)
	    {
		    return;
	    }
        //为了防止并发ai操作，每个攻击cmd时间间隔至少50ms
        if (m_fireSkillLastTime == 0)
        {
            // The first eligible call only sets the stamp, so it returns below. Example: with the
            // stamp at 1000 ms, calls at 1040 and 1050 wait, and a call at 1051 fires and
            // restamps.
            m_fireSkillLastTime = TimeWrap.realMilliSecondtimeSinceStartup;
        }
        if ((TimeWrap.realMilliSecondtimeSinceStartup - m_fireSkillLastTime) <= 50)
        {
            return;
        }
        m_fireSkillLastTime = TimeWrap.realMilliSecondtimeSinceStartup;
        FireSkill(skillId);
    }

    void FireSkill(int skillId)
    {
        Vector3 actorPosition = actor.Pos;
        actorPosition.y = 0.0f;

        // The skill is issued with target ID 0.
        int targetId = 0;
        Vector3 targetPosition = actorPosition;
        Actor target = ActorManager.Instance.Lookup(targetId);
        if (target != null)
        {
            targetPosition = target.Pos;
        }
        DoSkill(actor, skillId, targetId);
     }

    private bool CheckSkillCmd(Actor actor, ref ActorAICmd cmd, ref Vector3 curPos)
    {
        var skillId = cmd.m_intParam;
        return false;
    }

    /// <summary>
    /// 执行该角色的技能攻击
    /// </summary>
    protected bool DoSkill(Actor actor, int skillid, int targetid)
    {
        ActorActionControl control = actor.ActionControl;
        ActionData dest = actor.AData;

        var oldAttack = (AttackAction)control.LookupAction(ActorAction.ENType.enAttackAction);
        // Attack requests are refused while the attack slot's disable count is positive.
        if (control.IsDisable(ActorAction.ENType.enAttackAction))
        {
            return false;
        }

        float accumulateTime = 0.0f;
        bool continuousCast = false;
        // Primes AttackAction's shared parameters first, since AddAction only enables the action
        // and its OnEnter runs on the next ActorActionControl.FixedUpdate.
        AttackAction.PrepareSkill(actor, skillid, targetid, accumulateTime, continuousCast, 0.0f);

        // AddAction replaces enabled actions according to CheckRelation, so a running move is
        // interrupted by the attack.
        control.AddAction(ActorAction.ENType.enAttackAction);
        return true;
    }

    private bool CheckTapMove(Actor actor, ref ActorAICmd cmd, ref Vector3 curPos)
    {
        // A new joystick touch wipes the tap command so joystick steering takes over.
        if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enStartTouch || ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enTouched)
        {
            if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enStartTouch)
            {
				actor.ClearCmd();
            }
        }
        if (cmd.m_intParam == 0)//判断是否是滑动，如果是滑动，那么不能进入下面的寻路逻辑。
        {
            if (!actor.ActionControl.IsDisable(ActorAction.ENType.enMoveAction))
            {
                // The list returned by MoveAction.PrepareMovePathData is emptied, which leaves no
                // path to follow; this is skipped while movement is disabled.
                List<Vector3> find = MoveAction.PrepareMovePathData(actor);
                find.Clear();
            }
        }
        else if (cmd.m_intParam == 1)//滑动，当滑动停下指令后，如果寻路已经没有了，那么判定角色停止运动。
        {
            // Once the move action is no longer running, the command is reset to idle and written
            // back to the actor.
            if (!actor.ActionControl.IsActionRunning(ActorAction.ENType.enMoveAction))
            {
                cmd.m_type = EnAICmd.enIdle;
                cmd.m_intParam = 0;
                actor.Cmd = cmd;
            }
        }
        // Always reports handled, so UpdateImpl never reaches joystick or auto attack while a move
        // command is set.
        return true;
    }

    bool CheckJoystickMove(Actor actor, ref ActorAICmd cmd, ref Vector3 curPos)
    {
        float angelXZ = ActorAICmd.ms_moveJoystickAngel;
        {
            bool isMove = false;
            float moveAngel = 0;
            // enStartTouch advances to enTouched here, so the enTouched branch below also runs in
            // the same tick.
            if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enStartTouch)
            {
                isMove = true;
                ActorAICmd.ms_joyStickState = ActorAICmd.JoystickState.enTouched;
                Vector3 cameraAngle = MainGame.Singleton.CameraControl.MainCamera.transform.eulerAngles;
                // The joystick angle is relative to the camera, and adding the camera yaw gives
                // world yaw; for example, 90 plus a yaw of 45 heads along 135 degrees.
                moveAngel = angelXZ + cameraAngle.y;

                actor.ClearCmd();
            }
            if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enTouched)
            {
                Vector3 cameraAngle = MainGame.Singleton.CameraControl.MainCamera.transform.eulerAngles;
                moveAngel = angelXZ + cameraAngle.y;
                {
                    isMove = true;
                }

                actor.ClearCmd();
            }
            else if (ActorAICmd.ms_joyStickState == ActorAICmd.JoystickState.enReleased)
            {
                // Release stops movement once and returns the joystick to idle. isMove stays
                // false, so the method returns false and UpdateImpl may auto attack in this same
                // tick.
                m_lastJoystickAngel = 0;
                ActorAICmd.ms_joyStickState = ActorAICmd.JoystickState.enIdle;
                actor.ActionControl.RemoveAction(ActorAction.ENType.enMoveAction);
            }

            if (isMove)
            {
                m_lastJoystickAngel = moveAngel;

                var rot = Quaternion.Euler(0, moveAngel, 0);
                var dir = rot * Vector3.forward;//移动的方向
                dir *= 1.0f;
                dir.y = 0;

                var curPosXZ = curPos;
                curPosXZ.y = 0;

                ActorActionControl control = actor.ActionControl;
                // Primes MoveAction with the world angle and the actor's speed before the move
                // action is validated or added.
                MoveAction.PrepareMoveByDirSpeed(actor, moveAngel, actor.AProps.Speed);

                MoveAction old = control.LookupAction(ActorAction.ENType.enMoveAction) as MoveAction;
                // An existing move action is revalidated in place rather than re-added through
                // AddAction, which would interrupt it.
                if (old != null)
                {
                    old.Validate(actor);
                }
                else
                {
                    old = control.AddAction(ActorAction.ENType.enMoveAction) as MoveAction;
                    if (old != null)
                    {
                        old.Validate(actor);
                    }
                }
                return true;//完成执行指令
            }
        }
        return false;
    }

}
