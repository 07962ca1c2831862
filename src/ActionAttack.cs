/*
 * Actor actions for casting skills, taking hits, dying, being held in place and moving, plus two
 * small object pools. Each action class has one shared static instance and keeps all per-actor
 * state in the actor's AData, so one object drives every actor. Static Prepare and Begin methods
 * write targets, speeds and flags into AData. OnEnter reads those fields to orient the actor and
 * start animations. OnUpdate then advances position, rotation and timers each frame and returns
 * true when that action reports it is done. MoveAction.FixYPos is the shared ground raycast; the
 * attack dash also uses it to keep non-flying actors on the ground.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

//============技能===============
public class AttackAction : ActorAction
{
    /// <summary>
    /// Shared instance: all state lives in actor.AData, so this one object serves every actor
    /// running the attack.
    /// </summary>
    public static AttackAction ms_action = new AttackAction();
    /// <summary>
    /// Selects how CalcDashMovePosition derives the dash destination; the numeric values are fixed
    /// explicitly.
    /// </summary>
    public enum DashMoveType
    {
        enMoveToTarget = 0,
        enMoveToPosition = 1,
        enMoveToForword = 2,
        enForwardTargetMoveDistance = 3,
    }
    /// <summary>
    /// Bits are combined with | and each one is tested separately with &amp;, so several behaviours
    /// can apply to one dash.
    /// </summary>
    [Flags]
    public enum DashMoveFlag
    {
        enFly = 1 << 0,                                 //飞行
	    enTeleport = 1 << 1,                            //瞬移
        enTargetOffsetTarget = 1 << 2,                  //目标位置偏移目标朝向
        enTargetOffsetTargetWithForward = 1 << 3,       //目标位置按朝向偏移
        enTargetPosSubDistance = 1 << 4,                //目标位置-距离
        enForwardTarget = 1 << 5,                       //朝向目标
    }
    public AttackAction()
    {
        m_acType = ENType.enAttackAction;
    }
    /// <summary>
    /// Turns the actor toward the target on the XZ plane, then starts the skill clip and arms a
    /// two-second real-time deadline. OnUpdate reads that deadline once.
    /// </summary>
    public override void OnEnter(Actor actor)
    {
        base.OnEnter(actor);
        ActionData data = actor.AData;
        Actor targetActor = ActorManager.Instance.Lookup(data.attackAC_targetID);
        if (targetActor != null)
        {
            Vector3 v_d = targetActor.Pos - actor.Pos;
            v_d.y = 0.0f;
            float mag = v_d.magnitude;
            // Target at the same spot: the current facing is kept and attackAC_moveVelo is left as
            // it was.
            if (mag < 0.01f)
            {
                v_d = actor.Forward;
            }
            else
            {
                v_d /= mag;
                // Unit direction times speed, e.g. target offset (3,0,4) with speed 5 gives
                // magnitude 5, direction (0.6,0,0.8) and velocity (3,0,4).
                data.attackAC_moveVelo = v_d * data.attackAC_moveSpeed;
            }
            data.attackAC_moveTargetForward = v_d;
            actor.Forward = data.attackAC_moveTargetForward;
        }

        if (data.attackAC_skillAnimation != null)
        {
            // The animation state is created once per ActionData and reused on every later entry,
            // so its callbacks are only registered here.
            if(data.attackAC_skillAnimationState == null)
            {
                data.attackAC_skillAnimationState = new SkillAnimationState();
                data.attackAC_skillAnimationState.SetKeyEventCallbacks(SkillAnimationClipManager.ms_skillReaction);
            }

            // These fields are reset on each entry because the state object is reused.
            data.attackAC_skillAnimationState.m_isTriggerGlobalEvent = false;
            data.attackAC_skillAnimationState.m_selfActor = actor;
            data.attackAC_skillAnimationState.Start(data.attackAC_skillAnimation, SkillAnimationState.PlayFlags.none);
           
            // Damage collection mirrors the clip's enCollectDamage bit and is turned off again in
            // Cleanup.
            if((data.attackAC_skillAnimation.SPFlag & SkillAnimationClip.Flags.enCollectDamage) != 0)
            {
                data.attackAC_isCollectDamage = true;
            }
            else
            {
                data.attackAC_isCollectDamage = false;
            }

            // Uses real time, not scaled game time, so the two seconds still pass when the game
            // clock is slowed or paused.
            data.attackAC_SkillCastEndTime = 2.0f + TimeWrap.realtimeSinceStartup;
        }
    }

    public override void OnExit(Actor actor)
    {
        Cleanup(actor);
        base.OnExit(actor);
    }

    public override void OnInterupt(Actor actor)
    {
        Cleanup(actor);
        base.OnInterupt(actor);
    }

    /// <summary>
    /// Shared by exit and interrupt so both paths stop the clip and flush damage. Collected damage
    /// is shown before the collect flag is cleared, then any delayed death result is applied.
    /// </summary>
    void Cleanup(Actor actor)
    {
        ActionData data = actor.AData;
        if(data.attackAC_skillAnimationState != null)
        {
            data.attackAC_skillAnimationState.Stop();
        }

        data.ShowCollectedDamage(1.0f);
        data.attackAC_isCollectDamage = false;
        data.DoDelayDeadResult();
    }

    /// <summary>
    /// Runs four steps in order: the one-shot cast deadline, dash movement, turning, then the skill
    /// clip. The result comes only from the clip: true when there is no clip state or its Update
    /// reports true.
    /// </summary>
    public override bool OnUpdate(Actor actor)
    {
        ActionData data = actor.AData;
        // The > 0 guard plus the reset to -1 makes this fire once per cast; a zero or negative
        // value means no deadline is armed.
        if (data.attackAC_SkillCastEndTime > 0.0f && TimeWrap.realtimeSinceStartup > data.attackAC_SkillCastEndTime)
        {
            data.attackAC_SkillCastEndTime = -1.0f;
            // The disable count is keyed by this action's type value.
            actor.ActionControl.JustRemoveDisableCount((int)m_acType);
            data.DoDelayDeadResult();
        }

        if (data.attackAC_DashMoving)
        {
            Vector3 curPos = actor.Pos;

            Vector3 now = curPos;
            // Squared distances from the dash start are compared, so no square roots are taken. A
            // frame can carry the actor past the target; the next frame sees travelled >= planned
            // and snaps to attackAC_moveTargetPos.
            float curDistance = (now - data.attackAC_moveStartPos).sqrMagnitude;
            float targetDistance = (data.attackAC_moveTargetPos - data.attackAC_moveStartPos).sqrMagnitude;
            bool isArrived = curDistance >= targetDistance;
            // A planned distance under 1e-5 (squared) counts as already arrived, so no step is
            // taken along a degenerate direction.
            if (!isArrived && targetDistance > 1e-5f)
            {
                Vector3 step = data.attackAC_moveVelo * TimeWrap.deltaTime;
                curPos += step;
            }
            else
            {
                curPos = data.attackAC_moveTargetPos;
                data.attackAC_DashMoving = false;
            }

            // Teleport skips the interpolation: the actor lands on the target in the first update
            // and the camera is refreshed at once.
            if ((data.attackAC_DashMoveFlag & AttackAction.DashMoveFlag.enTeleport) != 0)
            {
                data.attackAC_DashMoving = false;
                curPos = data.attackAC_moveTargetPos;
                MainGame.Singleton.CameraControl.UpdateImpl(false);
            }

            // Without enFly the height is replaced by the ground hit below the new XZ position.
            if ((data.attackAC_DashMoveFlag & AttackAction.DashMoveFlag.enFly) == 0)
            {
                curPos.y = MoveAction.FixYPos(curPos.x, curPos.z, curPos.y);
            }

            actor.Pos = curPos;
        }

        if (data.attackAC_Rotating)
        {
            // Degrees per frame, scaled by 3, e.g. RotateSpeed 120 and deltaTime 0.02 give 7.2
            // degrees.
            float rotate = data.attackAC_RotateSpeed * TimeWrap.deltaTime * 3.0f;
            float lastRot = Vector3.Angle(actor.Forward, data.attackAC_moveTargetForward);
            // Snapping when the remaining angle is below one step keeps the turn from overshooting
            // back and forth.
            if (lastRot < rotate)
            {
                actor.Forward = data.attackAC_moveTargetForward;
                data.attackAC_Rotating = false;
            }
            else
            {
                // Vector3.Angle is unsigned, so the sign of the cross product's y picks the turn
                // direction toward the target.
                if (Vector3.Cross(actor.Forward, data.attackAC_moveTargetForward).y > 0)
                {
                    actor.transform.Rotate(0.0f, rotate, 0.0f);
                }
                else
                {
                    actor.transform.Rotate(0.0f, -rotate, 0.0f);
                }
            }
        }

        if (data.attackAC_skillAnimationState == null)
        {
            return true;
        }
        else
        {
            if (data.attackAC_skillAnimationState.Update(actor))
            {
                return true;
            }
        }

        return false;
    }

    //flags: 1飞行 2瞬移
    public static void BeginDashMove(Actor actor, Vector3 targetPos, float spd, float maxTime, DashMoveFlag flag)
    {
        // Fills the dash fields that OnUpdate consumes: start and target position, flags, speed
        // and velocity. The speed is raised when needed so the dash fits in maxTime.
        ActionData data = actor.AData;
        data.attackAC_DashMoving = true;
        data.attackAC_moveTargetPos = targetPos;
        data.attackAC_moveStartPos = actor.Pos;
        data.attackAC_DashMoveFlag = flag;

        // Without enFly the direction is horizontal, but the stored target keeps its own y; the
        // arrival snap then lands on that y before ground correction.
        Vector3 forward = targetPos - data.attackAC_moveStartPos;
        if ((flag & DashMoveFlag.enFly) == 0)
        {
            forward.y = 0;
        }
        float mag = forward.magnitude;
        if (mag < 0.01f)
        {
            forward = actor.Forward;
        }
        else
        {
            forward /= mag;
        }
        // E.g. distance 6, spd 20, maxTime 0.2: 6/20 = 0.3 s exceeds 0.2, so spd becomes 30. A
        // maxTime of 0.01 or less disables the cap.
        if (mag / spd > maxTime && maxTime > 0.01f)
            spd = mag / maxTime;
        data.attackAC_moveSpeed = spd;
        data.attackAC_moveVelo = forward * spd;

        // A teleport has no travel time, so any pending turn is cancelled.
        if ((data.attackAC_DashMoveFlag & DashMoveFlag.enTeleport) != 0)
        {
            data.attackAC_Rotating = false;
        }

        // A dash shorter than 0.001 is cancelled before it starts; the stored target and velocity
        // stay set.
        if (mag < 0.001f)
        {
            data.attackAC_DashMoving = false;
        }
    }

    public static bool CalcDashMovePosition(Transform selfObj, DashMoveType moveType, AttackAction.DashMoveFlag flag, Transform targetObj, float distanceInput, Vector3 posParam, float spd, float maxTime, ref Vector3 targetPos)
    {
        // Always returns true, and writes targetPos only in the branches below. For the
        // target-based types with a null targetObj, and for any other type, targetPos is left
        // unchanged.
        Vector3 curPos = selfObj.localPosition;

        if (moveType == DashMoveType.enForwardTargetMoveDistance || moveType == DashMoveType.enMoveToTarget)
        {
            if (targetObj != null)
            {
                targetPos = targetObj.localPosition;

                // The offset is added either as-is in world axes or rotated and scaled by the
                // target's transform when enTargetOffsetTargetWithForward is set.
                bool offsetTarget = ((flag & DashMoveFlag.enTargetOffsetTarget) != 0);
                bool offsetTargetWithForward = ((flag & DashMoveFlag.enTargetOffsetTargetWithForward) != 0);
                if (offsetTarget || offsetTargetWithForward)
                {
                    if (offsetTargetWithForward)
                        targetPos += targetObj.TransformVector(posParam);
                    else
                        targetPos += posParam;
                }

                Vector3 forward = targetPos - curPos;
                // Without enFly the vertical part is dropped, so the computed destination keeps
                // the mover's own height.
                if ((flag & DashMoveFlag.enFly) == 0)
                {
                    forward.y = 0;
                }

                // Default stand-off of 0.1. E.g. self at origin, target at (0,0,5),
                // enMoveToTarget: newDst 4.9 gives (0,0,4.9). With enForwardTargetMoveDistance and
                // distance 3, newDst 2.9 gives (0,0,2.9).
                float targetDistance = 0.1f;
                float curDistance = forward.magnitude;
                float dst = curDistance;
                if (moveType == DashMoveType.enForwardTargetMoveDistance)
                {
                    dst = distanceInput;
                }
                else if ((flag & DashMoveFlag.enTargetPosSubDistance) != 0)
                {
                    targetDistance = distanceInput;
                }

                float newDst = (dst - targetDistance);
                // Mover and target coincide: it moves newDst along its own facing. With
                // enMoveToTarget, dst is about 0, so newDst is about -0.1.
                if (curDistance < 0.0001f && curDistance > -0.0001f)
                {
                    forward = selfObj.transform.forward;
                    targetPos = curPos + forward * newDst; // 原地动
                }
                else
                {
                    // Scaling the unnormalised offset by newDst/curDistance places the point
                    // newDst along the line toward the target.
                    targetPos = curPos + forward * (newDst / curDistance);
                }
                return true;
            }
        }

        if (moveType == DashMoveType.enMoveToPosition)
        {
            targetPos = posParam;
        }
        else if (moveType == DashMoveType.enMoveToForword)
        {
            // World-space forward is added to the local position.
            targetPos = selfObj.forward * distanceInput + selfObj.localPosition;
        }

        return true;
    }

    /// <summary>
    /// Records the skill, its target and its clip, and stores the actor's current position as the
    /// skill start. With autoDash and a live target it dashes to a point dashDistanceFromTarget
    /// short of the target. E.g. target 10 away with distance 2 gives an 8-unit dash; 8/20 = 0.4 s
    /// exceeds 0.2, so the speed becomes 40.
    /// </summary>
    public static void PrepareSkill(Actor actor, int skillid, int targetid, float waitingTimePlayIdle, bool autoDash, float dashDistanceFromTarget)
    {
        ActionData data = actor.AData;
        data.attackAC_waitingTimePlayIdle = waitingTimePlayIdle;
        data.attackAC_targetID = targetid;
        data.attackAC_SkillID = skillid;
        data.attackAC_skillAnimation = actor.GetSkillAnimation(skillid);

        data.attackAC_StartPosition = actor.Pos;

        if (autoDash)
        {
            Vector3 targetPos = Vector3.zero;
            float vDashSpeed = 20.0f;
            float vMaxDashTime = 0.2f;
            DashMoveFlag vDashFlag = DashMoveFlag.enForwardTarget;// 朝向目标
            Actor targetActor = ActorManager.Instance.Lookup(targetid);
            if (targetActor != null)
            {
                Vector3 targetF = targetActor.Pos - actor.Pos;
                targetF.y = 0.0f;
                float mag = targetF.magnitude;
                // Below 0.01 the direction is not normalised and stays tiny, so the dash point
                // ends up almost on the target.
                if (mag > 0.01f)
                {
                    targetF /= mag;
                }

                targetPos = targetActor.Pos - targetF * dashDistanceFromTarget;
                BeginDashMove(actor, targetPos, vDashSpeed, vMaxDashTime, vDashFlag);
            }
        }
    }

    /// <summary>
    /// Like PrepareSkill but dashes to an explicit point held at the actor's current height. The
    /// skill start position is set to that destination rather than the current position.
    /// </summary>
    public static void PrepareDashTargetSkill(Actor actor, int skillid, int targetid, float waitingTimePlayIdle, Vector3 dashTargetPos)
    {
        ActionData data = actor.AData;
        data.attackAC_waitingTimePlayIdle = waitingTimePlayIdle;
        data.attackAC_targetID = targetid;
        data.attackAC_SkillID = skillid;
        data.attackAC_skillAnimation = actor.GetSkillAnimation(skillid);

        float vDashSpeed = 20.0f;
        float vMaxDashTime = 0.2f;
        DashMoveFlag vDashFlag = DashMoveFlag.enForwardTarget;
        dashTargetPos.y = actor.Pos.y;
        BeginDashMove(actor, dashTargetPos, vDashSpeed, vMaxDashTime, vDashFlag);

        data.attackAC_StartPosition = dashTargetPos;
    }
}


//============HIT===============
public class BehitAction : ActorAction
{
    public static BehitAction ms_action = new BehitAction();
    public BehitAction()
    {
    }
    /// <summary>
    /// Defaults the clip name to "behit". The clip's length becomes the action's duration, with a
    /// one-second fallback when no clip is found.
    /// </summary>
    public override void OnEnter(Actor actor)
    {
        base.OnEnter(actor);
        ActionData data = actor.AData;
        if (string.IsNullOrEmpty(data.behitAC_playAnimation))
        {
            data.behitAC_playAnimation = "behit";
        }
        data.behitAC_immPlayAnimation = true;
        data.behitAC_aniLength = 1.0f;
        if (actor.animation != null)
        {
            AnimationClip ac = actor.animation.GetClip(data.behitAC_playAnimation);
            if (ac != null)
                data.behitAC_aniLength = ac.length;
        }

        bool isEnemyRole = (actor.m_roleType == ENRoleType.enEnemyRole);
        // An actor mid-attack keeps its attack facing, and enemy-role actors are never turned
        // toward the attacker.
        if (!actor.ActionControl.IsActionRunning(ENType.enAttackAction) && !isEnemyRole)
        {
            Actor srcActor = ActorManager.Instance.Lookup(actor.AData.behitAC_srcActorID);
            if(srcActor != null)
            {
                Vector3 forward = srcActor.Pos;
                forward -= actor.Pos;
                forward.y = 0;
                forward.Normalize();
                actor.Forward = forward;
            }
        }

        // Looked up again after the turning step; the effect below only touches the hit actor.
        Actor srcActor2 = ActorManager.Instance.Lookup(data.behitAC_srcActorID);
        PlayBehitEffect(srcActor2, actor);
    }

    /// <summary>
    /// Only flashes the struck actor.
    /// </summary>
    public void PlayBehitEffect(Actor srcActor, Actor dstActor)
    {
        dstActor.ShowHitFlash();
    }

    /// <summary>
    /// A repeat hit while this action is already running flags the hit animation to play again
    /// immediately.
    /// </summary>
    public override void OnAddByExist(Actor actor)
    {
        ActionData data = actor.AData;
        data.behitAC_immPlayAnimation = true;
        base.OnAddByExist(actor);
    }

    public override void OnExit(Actor actor)
    {
        base.OnExit(actor);
    }

    /// <summary>
    /// Reports done after the clip length has passed since the action's recorded start, e.g. start
    /// 10.0 and length 0.8 give true from the first update after 10.8.
    /// </summary>
    public override bool OnUpdate(Actor actor)
    {
        ActionData data = actor.AData;
        if (TimeWrap.time > (data.m_actionStartTime[(int)ENType.enBehitAction] + data.behitAC_aniLength))
        {
            return true;
        }

        return false;
    }
}



//============死亡===============
public class DeadAction : ActorAction
{
    public static DeadAction ms_action = new DeadAction();
    public DeadAction()
    {
    }
    /// <summary>
    /// Turns toward the killer before base entry. Unity's Normalize yields zero for a near-zero
    /// vector, so the sqrMagnitude check keeps the old facing when the killer stands on the same
    /// spot.
    /// </summary>
    public override void OnEnter(Actor actor)
    {
        Actor killer = ActorManager.Instance.Lookup(actor.AData.deadAC_killerID);
        if(killer != null)
        {
            Vector3 forward = killer.Pos;
            forward -= actor.Pos;
            forward.y = 0;
            forward.Normalize();
            if(forward.sqrMagnitude > 0.1f)
            {
                actor.Forward = forward;
            }
        }
        base.OnEnter(actor);
    }

    /// <summary>
    /// Never reports completion from its update.
    /// </summary>
    public override bool OnUpdate(Actor actor)
    {
        return false;
    }
}

//===========禁止移动==========
public class ForbidMoveAction : ActorAction
{
    public static ForbidMoveAction ms_action = new ForbidMoveAction();
    public ForbidMoveAction()
    {
    }

    /// <summary>
    /// Always returns false, so it never finishes through its own update.
    /// </summary>
    public override bool OnUpdate(Actor actor)
    {
        return false;
    }
}

//===========移动==========
public class MoveAction : ActorAction
{
    public static MoveAction ms_action = new MoveAction();

    /// <summary>
    /// Stored in moveAC_type. OnUpdate and RefreshNextPathNode branch on it.
    /// </summary>
    public enum Param
    {
        enMoveByPath = 0,           // 按路径进行移动
        enMoveByVelo = 1,           // 按速度进行移动
        enMoveEndToTarget = 2,      // 移动到指定点为止
        enMoveByBakedPath = 3,      // 按预设路径进行移动，美术预设
        enMoveByShadowPosition = 4, // 按指定位置跟踪移动
        enMoveTouchActor = 5,
    }

    /// <summary>
    /// 设定路径, 初始化移动数据
    /// </summary>
    /// <param name="speed">speed &lt; 0时 使用角色属性的速度</param>
    static public List<Vector3> PrepareMovePathData(Actor actor, float speed = -1.0f)
    {
        // Returns the actor's own path list for the caller to fill. It is not cleared here, so
        // earlier nodes stay. A negative speed falls back to the property speed.
        ActionData data = actor.AData;
        ActorPropertys prop = actor.AProps;
        data.moveAC_type = Param.enMoveByPath;
        data.moveAC_EnablePathStartTime = false;
        data.moveAC_Speed = speed;
        if (speed < 0.0f)
            data.moveAC_Speed = prop.Speed;
        data.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        data.moveAC_DashMoving = false;
        return data.moveAC_Path;
    }
    /// <summary>
    /// Appends the given nodes to the existing path list and records the start time. It does not
    /// set the first segment; Validate does that from the path.
    /// </summary>
    static public bool PrepareMovePathDataByStartTick(Actor actor, List<Vector3> path, float speed, float startTime)
    {
        ActionData ad = actor.AData;
        ad.moveAC_EnablePathStartTime = true;
        for (int i = 0; i < path.Count; ++i)
        {
            Vector3 v3_pos = path[i];
            ad.moveAC_Path.Add(v3_pos);
        }

        ad.moveAC_PathStartTime = startTime;
        ad.moveAC_Speed = speed;
        ad.moveAC_type = Param.enMoveByPath;

        ad.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        ad.moveAC_DashMoving = false;
        return true;
    }
	
	/// <summary>
	/// Velocity mode keeps a single path node at the current XZ position. Speed is the horizontal
	/// velocity's magnitude.
	/// </summary>
	static public void PrepareMoveByVelo(Actor actor, Vector3 velo)
	{
		Vector3 v3_pos = actor.Pos;
		v3_pos.y = 0.00f;
		velo.y = 0.00f;
		
		ActionData ad = actor.AData;
        ad.moveAC_type = Param.enMoveByVelo;
		ad.moveAC_Path.Clear();
		ad.moveAC_Path.Add(v3_pos);
		ad.moveAC_Speed = velo.magnitude;
		ad.moveAC_moveVelo = velo;
        ad.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        ad.moveAC_DashMoving = false;
	}

    /// <summary>
    /// Direction is in degrees around Y: 0 gives +Z and 90 gives +X.
    /// </summary>
    static public void PrepareMoveByDirSpeed(Actor actor, float direction, float speed)
    {
        ActionData ad = actor.AData;
        Quaternion qua = Quaternion.Euler(0.0f, direction, 0.0f);
        Vector3 v2_final_dst = qua * Vector3.forward;
        v2_final_dst *= 1.0f;
        v2_final_dst.y = 0.0f;

        ad.moveAC_type = Param.enMoveByVelo;
        ad.moveAC_Speed = speed;
        ad.moveAC_moveVelo = v2_final_dst * speed;

        ad.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        ad.moveAC_DashMoving = false;
    }

    /// <summary>
    /// Both ends are flattened. The speed is raised so the move takes at most maxTime, e.g.
    /// distance 10, spd 5, maxTime 1 gives spd 10. The single path node is the target, so
    /// RefreshNextPathNode ends the move on arrival.
    /// </summary>
    static public void PrepareMoveToTarget(Actor actor, Vector3 targetPos, float spd, float maxTime)
    {
        Vector3 curPos = actor.Pos;
        curPos.y = 0.0f;
        targetPos.y = 0.0f;

        ActionData data = actor.AData;
        data.moveAC_targetPos = targetPos;
        data.moveAC_startPos = curPos;
        Vector3 forward = targetPos - curPos;
        forward.y = 0;
        float mag = forward.magnitude;
        if (mag < 0.0001f)
        {
            forward = actor.Forward;
        }
        else
        {
            forward /= mag;
        }
        if (mag / spd > maxTime)
            spd = mag / maxTime;
        data.moveAC_moveVelo = forward * spd;
        data.moveAC_type = Param.enMoveEndToTarget;
        data.moveAC_Path.Clear();
        data.moveAC_Path.Add(targetPos);
        data.moveAC_Speed = spd;

        data.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        data.moveAC_DashMoving = false;
    }

    /// <summary>
    /// Unlike PrepareMoveToTarget, this has no time cap.
    /// </summary>
    static public void PrepareFastMoveToTarget(Actor actor, Vector3 targetPos, float spd)
    {
        Vector3 curPos = actor.Pos;
        curPos.y = 0.0f;
        targetPos.y = 0.0f;

        ActionData data = actor.AData;
        data.moveAC_targetPos = targetPos;
        data.moveAC_startPos = curPos;
        // Both ends are already flattened, so the direction needs no y reset.
        Vector3 forward = targetPos - curPos;
        float mag = forward.magnitude;
        if (mag < 0.0001f)
        {
            forward = actor.Forward;
        }
        else
        {
            forward /= mag;
        }
        data.moveAC_moveVelo = forward * spd;
        data.moveAC_type = Param.enMoveEndToTarget;
        data.moveAC_Path.Clear();
        data.moveAC_Path.Add(targetPos);
        data.moveAC_Speed = spd;
        data.moveAC_DashMoveFlag = AttackAction.DashMoveFlag.enTargetOffsetTarget;
        data.moveAC_DashMoving = false;
    }

    /// <summary>
    /// Order matters: PrepareMoveToTarget resets the dash flag and dash state, so they are
    /// overwritten afterwards.
    /// </summary>
    static public void PrepareDashMove(Actor actor, Vector3 targetPos, float spd, float maxTime, AttackAction.DashMoveFlag flag)
    {
        ActionData data = actor.AData;
        PrepareMoveToTarget(actor, targetPos, spd, maxTime);
        data.moveAC_DashMoveFlag = flag;
        data.moveAC_DashMoving = true;
    }

    public override ENType GetActionType()
    {
        return ENType.enMoveAction;
    }

    /// <summary>
    /// Clears the damped vertical velocity at the start of every move.
    /// </summary>
    public override void OnEnter(Actor actor)
    {
        actor.AData.moveAC_DampingYVelo = Vector3.zero;
        base.OnEnter(actor);
    }
	public override void OnInterupt(Actor actor)
	{
		base.OnInterupt(actor);
		ActionData data = actor.AData;
	}
    public override void OnExit(Actor actor)
    {
        ActionData data = actor.AData;
        base.OnExit(actor);
    }

    public override void OnAddByExist(Actor actor)
    {
        ActionData data = actor.AData;
        base.OnAddByExist(actor);
    }

    /// <summary>
    /// Shadow and touch modes use their own routines. Other modes step along moveAC_moveVelo, turn
    /// toward the segment direction while travelling, and on arrival fetch the next segment,
    /// carrying the leftover distance. Only running out of segments returns true.
    /// </summary>
    public override bool OnUpdate(Actor actor)
    {
        ActionData data = actor.AData;

		switch (data.moveAC_type)
		{
        case MoveAction.Param.enMoveByShadowPosition:
            return UpdateShadowMove(actor, TimeWrap.deltaTime);

        case MoveAction.Param.enMoveTouchActor:
            return UpdateTouchActorMove(actor);

        default:
            break;
		}

        Vector3 res = actor.Pos;

        #region 换算出目标方向速度
        // The step is applied before the arrival test, so overshoot is caught in the same frame.
        Vector3 deltaPos = data.moveAC_moveVelo * TimeWrap.deltaTime;
        res = actor.Pos + deltaPos;

        Vector3 now = res;
        // The height is dropped so the travelled distance is measured on the XZ plane against the
        // flattened segment start.
        now.y = 0;
        float curDistance = (now - data.moveAC_startPos).sqrMagnitude;
        float targetDistance = (data.moveAC_targetPos - data.moveAC_startPos).sqrMagnitude;
        bool isArrived = curDistance >= targetDistance;
        bool isEndMoving = false;

        if (!isArrived && targetDistance > 1e-5f) 
        {
            float rotate = data.moveAC_RotateSpeed * TimeWrap.deltaTime;
            float lastRot = Vector3.Angle(actor.Forward, data.moveAC_targetForward);
            if (lastRot < rotate)
            {
                actor.Forward = data.moveAC_targetForward;
            }
            else
            {
                if (Vector3.Cross(actor.Forward, data.moveAC_targetForward).y > 0)
                {
                    actor.transform.Rotate(0.0f, rotate, 0.0f);
                }
                else
                {
                    actor.transform.Rotate(0.0f, -rotate, 0.0f);
                }
            }
        }
        else
        {
            // Leftover distance carries into the next segment. E.g. a 4-unit segment travelled to
            // 4.3 leaves 0.3, added along the new direction from the new segment start (the
            // actor's flattened pre-step position).
            curDistance = (now - data.moveAC_startPos).magnitude;
            targetDistance = data.moveAC_moveDistance;
            float distanceLeft = curDistance - targetDistance;
            if (false == RefreshNextPathNode(actor))
            {
                // 不再累加多余的距离
                isEndMoving = true;

                // The last segment ends exactly on the target.
                res = data.moveAC_targetPos;
            }
            else
            {
                Vector3 mnors = data.moveAC_moveVelo_normalized;
                res = data.moveAC_startPos + mnors * distanceLeft;
            }
        }
        #endregion

        #region 校准线路(获取坐标Y)
        // Ground correction is skipped for flying moves.
        if ((data.moveAC_DashMoveFlag & AttackAction.DashMoveFlag.enFly) == 0)
        {
            bool needCorrectY = true;

            if(needCorrectY)
            {
                data.moveAC_CorrectYLastTime = TimeWrap.time;
                float y_fix = FixYPos(res.x, res.z, res.y);
                // A ground jump above 2 units cancels this frame's step for velocity moves, so
                // they do not climb or drop onto it; other modes accept the new height.
                if (Mathf.Abs(y_fix - actor.Pos.y) > 2.0f)
                {
                    if (data.moveAC_type == Param.enMoveByVelo)
                    {
                        res = actor.Pos;
                    }
                    else
                    {
                        res.y = y_fix;
                    }
                }
                else
                {
                    res.y = y_fix;
                }
            }
        }
        #endregion

        actor.Pos = res;

        if (isEndMoving)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Sets a position to chase at a given speed. The final facing is normalised, falling back to
    /// the current facing when its length is under 0.01.
    /// </summary>
    public static void PrepareShadowMove(Actor actor, Vector3 shadowPos, float shadowSpeed, Vector3 finalForward, bool needStopWhileEndMove)
    {
        ActionData ad = actor.AData;

        ad.moveAC_ShadowPosition = shadowPos;
        ad.moveAC_Speed = shadowSpeed;
        ad.moveAC_ShadowEndToStop = needStopWhileEndMove;

        float mag = finalForward.magnitude;
        if (mag < 0.01f)
        {
            ad.moveAC_ShadowFinalForward = actor.Forward;
        }
        else
        {
            ad.moveAC_ShadowFinalForward = finalForward / mag;
        }

        ad.moveAC_DashMoving = false;
        ad.moveAC_type = Param.enMoveByShadowPosition;
    }

    /// <summary>
    /// Chases the shadow on the XZ plane. Beyond 5 units (squared 25) it jumps straight there with
    /// the final facing. Closer, it walks toward it, with speed scaled by d²/10 when more than 1
    /// unit away: 3 units gives 0.9x and 5 units gives 2.5x. Reaching it returns true only when
    /// moveAC_ShadowEndToStop is set.
    /// </summary>
    public static bool UpdateShadowMove(Actor actor, float deltaTime)
    {
        ActionData ad = actor.AData;

        Vector3 shadowPosition = ad.moveAC_ShadowPosition;
        shadowPosition.y = 0;

        Vector3 lastPosition = actor.Pos;
        lastPosition.y = 0;

        Vector3 dirPosition = shadowPosition - lastPosition;
        float curDistance = dirPosition.sqrMagnitude;

        float targetDistance = 25;
        bool isEndMove = false;
        if (curDistance > targetDistance)
        {
            // setup final position
            shadowPosition.y = FixYPos(shadowPosition.x, shadowPosition.z, actor.Pos.y);
            actor.Pos = shadowPosition;
            actor.Forward = ad.moveAC_ShadowFinalForward;
        }
        else if (curDistance > 1e-5f)
        {
            Vector3 step = Vector3.zero;

            Vector3 mnors = shadowPosition - lastPosition;
            float mag = mnors.magnitude;
            mnors /= mag;
            float spd = ad.moveAC_Speed;
            if (curDistance > 1.0f)
            {
                float t = 2.5f * (1 - (targetDistance - curDistance) / targetDistance);
                spd = t * ad.moveAC_Speed;
            }
            // Clamping the step to the remaining distance marks arrival and prevents passing the
            // shadow.
            float currentDistance = deltaTime * spd;
            if (currentDistance > mag)
            {
                currentDistance = mag;
                isEndMove = true;
            }
            step = mnors * currentDistance;

            Vector3 res = actor.Pos + step;
            res.y = FixYPos(shadowPosition.x, shadowPosition.z, actor.Pos.y);
            actor.Pos = res;
            actor.Forward = mnors;
        }
        else if (curDistance < 1e-5f)
        {
            isEndMove = true;
        }

        return ad.moveAC_ShadowEndToStop && isEndMove;
    }

    /// <summary>
    /// Follows another actor by id, copying its current move speed.
    /// </summary>
    public static void PrepareTouchMove(Actor actor, Actor touchActor)
    {
        ActionData ad = actor.AData;
        ad.moveAC_TouchActorID = touchActor.ID;

        ad.moveAC_Speed = touchActor.AData.moveAC_Speed;
        ad.moveAC_type = Param.enMoveTouchActor;
    }
    /// <summary>
    /// Mirrors the followed actor's position and facing each frame and never reports completion. If
    /// the actor is gone, the follower stays put.
    /// </summary>
    public static bool UpdateTouchActorMove(Actor actor)
    {
        ActionData ad = actor.AData;

        Actor touchActor = ActorManager.Instance.Lookup(ad.moveAC_TouchActorID);
        if (touchActor != null)
        {
            actor.Pos = touchActor.Pos;
            actor.Forward = touchActor.Forward;
        }

        return false;
    }

    /// <summary>
    /// Defines a segment. The start is flattened and the target is kept as given. It stores the
    /// unit direction, segment length, velocity at the current speed and the facing to turn toward.
    /// A segment shorter than 0.0001 uses the actor's facing.
    /// </summary>
    void SetTargetStartVelo(Actor actor, Vector3 targetPos, Vector3 startPos, bool isSyncMoveDirChanged)
    {
        startPos.y = 0.0f;
        ActionData data = actor.AData;
        data.moveAC_targetPos = targetPos;
        data.moveAC_startPos = startPos;
        Vector3 forward = targetPos - startPos;
        forward.y = 0;
        float mag = forward.magnitude;
        if (mag < 0.0001f)
        {
            forward = actor.Forward;
        }
        else
        {
            forward /= mag;
        }
        data.moveAC_moveVelo_normalized = forward;
        data.moveAC_moveDistance = mag;
        data.moveAC_moveVelo = forward * data.moveAC_Speed;

        data.moveAC_targetForward = forward;
    }

    /// <summary>
    /// 根据移动速度和运行时间获取坐标
    /// 从缓存的路径节点下标开始搜索坐标位置
    /// </summary>
    /// <param name="path">待搜索的路径</param>
    /// <param name="deltaTime">等同于runTime</param>
    /// <param name="cacheStartIndex">缓存的路径节点下标(搜索输出)</param>
    /// <param name="currentPos">当前路线的坐标(搜索输出)</param>
    /// <param name="currentForward">当前的朝向(搜索输出)</param>
    public static bool FastSearchPathCurrentPos(List<Vector3> path, float deltaTime, float speed, ref int cacheStartIndex, ref Vector3 currentPos, ref Vector3 currentForward)
    {
        // Walks the path from cacheStartIndex, spending deltaTime*speed starting from currentPos.
        // E.g. nodes (0,0,0),(0,0,2),(0,0,5) from the origin with 3 units to spend: the first
        // segment uses 2, index becomes 1, then it stops at (0,0,3) and returns false. Returns
        // true when the end is reached.
        float distanceLeft = deltaTime * speed;
        // The path must be non-empty here: the index is past the end, so the position snaps to the
        // last node.
        if (cacheStartIndex >= path.Count)
        {
            // 已经跑到来终点了
            currentPos = path[path.Count - 1];
            return true;
        }

        Vector3 v3_mnors = Vector3.zero;
        for (int i = cacheStartIndex; (i + 1) < path.Count; ++i)
        {
            Vector3 branchPoint = path[i + 1]; // 目标坐标

            v3_mnors = branchPoint - currentPos;

            float mag = v3_mnors.magnitude;
            // Segments of 0.01 or less leave the previous forward in place.
            if (mag > 0.01f)
            {
                currentForward = v3_mnors / mag;
            }

            if (distanceLeft >= mag)// 时间足够跑完这一段路
            {
                distanceLeft -= mag;
                // 累计往下一个节点进行搜索
                cacheStartIndex = i + 1;
                currentPos = branchPoint;
            }
            else// 在中间的某个位置
            {
                currentPos = currentPos + ((v3_mnors / mag) * distanceLeft);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Starts the first segment for the current mode. Path mode heads to node 0 and target mode to
    /// Path[0]; velocity mode aims half a second ahead.
    /// </summary>
    public void Validate(Actor actor)
    {
        ActionData data = actor.AData;
        if (data.moveAC_type == Param.enMoveByPath)
        {
            data.moveAC_curPathNodeIdx = 0;
            if (data.moveAC_curPathNodeIdx < data.moveAC_Path.Count)
            {
                SetTargetStartVelo(actor, data.moveAC_Path[data.moveAC_curPathNodeIdx], actor.Pos, true);
            }
        }
        else if (data.moveAC_type == Param.enMoveByVelo)
        {
            Vector3 pos = actor.Pos;
            // A half-second look-ahead, e.g. velocity (4,0,0) gives a target 2 units ahead.
            // RefreshNextPathNode extends it on each arrival, so velocity moves never end by
            // themselves.
            SetTargetStartVelo(actor, pos + data.moveAC_moveVelo * 0.5f, actor.Pos, false);
        }
        else if (data.moveAC_type == Param.enMoveEndToTarget)
        {
            // Speed is recovered from the stored velocity, so the time cap applied in
            // PrepareMoveToTarget carries over.
            data.moveAC_Speed = data.moveAC_moveVelo.magnitude;
            SetTargetStartVelo(actor, data.moveAC_Path[0], actor.Pos, true);
        }
    }

    /// <summary>
    /// Keeps the direction. A zero velocity stays zero because its normalized form is zero.
    /// </summary>
    public void ChangeSpeed(Actor actor, float spd)
    {
        ActionData data = actor.AData;
        data.moveAC_Speed = spd;
        data.moveAC_moveVelo = data.moveAC_moveVelo.normalized * data.moveAC_Speed;
    }

    /// <summary>
    /// Advances to the next path node and returns true if one exists. Velocity mode always returns
    /// true with a new look-ahead segment. Every other mode returns false, which ends the move.
    /// </summary>
    bool RefreshNextPathNode(Actor actor)
    {
        ActionData data = actor.AData;

        if (data.moveAC_type == Param.enMoveByPath)
        {
            data.moveAC_curPathNodeIdx++;
            if (data.moveAC_curPathNodeIdx < data.moveAC_Path.Count)
            {
                SetTargetStartVelo(actor, data.moveAC_Path[data.moveAC_curPathNodeIdx], actor.Pos, true);
                return true;
            }
        }
        else
        {
            if (data.moveAC_type == Param.enMoveByVelo)
            {
                SetTargetStartVelo(actor, actor.Pos + data.moveAC_moveVelo * 0.5f, actor.Pos, false);
                return true;
            }
        }

        return false;
    }

    //===========方便调用的静态函数=====
    static int ms_FixYPosColMask = 0;
    /// <summary>
    /// FixYPos mutates this shared ray and origin on every call.
    /// </summary>
    static Ray ms_FixYRay = new Ray();
    static Vector3 ms_FixYOrigin = Vector3.zero;
    /// <summary>
    /// Casts straight down from 800 above y for 2000 units, so it finds surfaces from y+800 down to
    /// y-1200. It returns the hit height, or y unchanged when nothing is hit. The layer mask is
    /// built on first use, with 0 meaning not yet built, and ignores the Player and UI layers.
    /// </summary>
    public static float FixYPos(float x, float z, float y)
    {
        ms_FixYOrigin.x = x;
        ms_FixYOrigin.y = y + 800;
        ms_FixYOrigin.z = z;
        ms_FixYRay.origin = ms_FixYOrigin;
        ms_FixYRay.direction = Vector3.down;
        if (ms_FixYPosColMask == 0)
        {
            ms_FixYPosColMask = ~(1 << LayerMask.NameToLayer("Player"));
            ms_FixYPosColMask &= ~(1 << LayerMask.NameToLayer("UI"));
        }
        RaycastHit rayhit;
        if (Physics.Raycast(ms_FixYRay, out rayhit, 2000.0f, ms_FixYPosColMask))
        {
            return rayhit.point.y;
        }
        
        return y;
    }

	/// <summary>
	/// Always returns true, whatever the coordinates.
	/// </summary>
	public static bool IsStandable(float x, float z)
    {
        return true;
    }

    /// <summary>
    /// Returns 0 when already within the squared XZ radius of the target. Returns 1 when a path
    /// move is running whose last node matches the target, and -1 otherwise. The default 0.01 means
    /// within 0.1 units.
    /// </summary>
    public static int IsNearlyOrMoveToPositionXZ(Actor actor, Vector3 targetPos, float checkDistanceSqr = 0.01f)
    {
        targetPos.y = 0;
        Vector3 cur_pos = actor.Pos;
        cur_pos.y = 0;

        Vector3 v3_dis = targetPos - cur_pos;
        if (v3_dis.sqrMagnitude < checkDistanceSqr)
        {
            // 已经在坐标附近了
            return 0;
        }

        ActionData ad = actor.AData;
        if (actor.ActionControl.IsActionRunning(ENType.enMoveAction) && ad.moveAC_type == Param.enMoveByPath)
        {
            if(ad.moveAC_Path.Count > 0)
            {
                Vector3 final = ad.moveAC_Path[ad.moveAC_Path.Count - 1];
                final.y = 0;
                v3_dis = final - targetPos;
                if (v3_dis.sqrMagnitude < checkDistanceSqr)
                {
                    // 在移动中并且搜索路径是一样的
                    return 1;
                }
            }
        }

        // 需要移动到
        return -1;
    }

    /// <summary>
    /// Same squared XZ test as the first check of IsNearlyOrMoveToPositionXZ, as a bool.
    /// </summary>
    public static bool IsNearlyPosition(Actor actor, Vector3 targetPos, float checkDistanceSqr)
    {
        targetPos.y = 0;
        Vector3 cur_pos = actor.Pos;
        cur_pos.y = 0;

        Vector3 v3_dis = targetPos - cur_pos;
        if(v3_dis.sqrMagnitude < checkDistanceSqr)
        {
            return true;
        }

        return false;
    }
}

/// <summary>
/// Keeps one LIFO stack of spare objects per key. Taking from a missing or empty key returns null.
/// Releasing past maxCount for that key is refused with false, and the caller keeps the object.
/// </summary>
public class AnyObjectPool
{
    private Dictionary<object, Stack<object>> m_pool = new Dictionary<object, Stack<object>>();
    public AnyObjectPool()
    {}

    public object GetObjectFromPool(object id)
    {
        Stack<object> stk;
        if (m_pool.TryGetValue(id, out stk))
        {
            if(stk.Count > 0)
            {
                object obj = stk.Pop();
                return obj;
            }
        }

        return null;
    }

    public bool ReleaseObject(object id, object obj, int maxCount)
    {
        Stack<object> stk;
        // The stack for a new key is created even when the release is then refused.
        if (!m_pool.TryGetValue(id, out stk))
        {
            stk = new Stack<object>();
            m_pool.Add(id, stk);
        }

        // A maxCount of zero or less refuses every release.
        if(stk.Count >= maxCount)
        {
            return false;
        }

        stk.Push(obj);
        return true;
    }

    /// <summary>
    /// Only empties the stacks and forgets the keys; the pooled objects themselves are not
    /// disposed.
    /// </summary>
    public void DestroyAll()
    {
        foreach(var kv in m_pool)
        {
            var stk = kv.Value;
            stk.Clear();
        }
        m_pool.Clear();
    }
}

/// <summary>
/// An unbounded single LIFO stack. Taking from it returns null when empty, and releasing the same
/// object twice stores it twice.
/// </summary>
public class SimpleObjectPool
{
    Stack<object> m_pool = new Stack<object>();
    public SimpleObjectPool()
    { }

    public object GetObjectFromPool()
    {
        if (m_pool.Count > 0)
        {
            object obj = m_pool.Pop();
            return obj;
        }

        return null;
    }

    public void ReleaseObject(object obj)
    {
        m_pool.Push(obj);
    }

    public void DestroyAll()
    {
        m_pool.Clear();
    }
}
