/*
 * Picks and plays an actor's base animation each fixed tick from the actions that are running,
 * then layers a hit reaction on top. The base choice follows a fixed priority: death, then
 * non-dash movement, then attack, then a movie clip window, and finally idle, dizziness or an
 * occasional relax clip. Attack, movie and hit clips start only when their immPlay flag in
 * ActionData is set, and clearing the flag keeps the clip from restarting every tick. Which
 * optional clips exist is cached once from the actor's Animation component.
 */
using System;
using UnityEngine;

/// <summary>
/// 每个角色上此组件仅在FixedUpdate调用，播放动画只关心几大动作类型的切换，
/// 是不是当前动作，是先Stop再play其他动作还是CrossFade过去,ResT在此点
/// </summary>
public class ActorAnimControl
{
    public ActorAnimControl(Actor _actor)
    {
        actor = _actor;
    }
    private static string s_idle = "idle";
    private static string s_die = "die";
    private static string walk = "walk";
    private static string s_run = "run";
    private static string s_relax = "relax";
    private static string s_dizziness = "dizziness";

    private static float ms_actorWalkSpeed = 2.5f;
    private static float ms_actorRunSpeed = 4.9f;

    /// <summary>
    /// Stays false until an Animation component is found, so the clip check is retried on later
    /// ticks.
    /// </summary>
    private bool m_isCheckAnimExist = false;
    private bool m_haveIdle = false;
    private bool m_haveDie = false;
    private bool m_haveRelax = false;
    private bool m_haveDizziness = false;

    /// <summary>
    /// The window in which idle is swapped for relax; it is scheduled each time idle is cross-faded
    /// in.
    /// </summary>
    private float m_relaxAnimTime = 0.0f;
    private float m_relaxAnimEndTime = 0.0f;
    private float m_relaxClipTimeLength = 0.0f;

    
    Actor actor;

    public void CheckAnimExist()
    {
        Animation anim = actor.animation;
        if (anim != null)
        {
            m_isCheckAnimExist = true;
            m_haveIdle = (anim.GetClip(s_idle) != null);
            m_haveDie = (anim.GetClip(s_die) != null);
            AnimationClip relax = anim.GetClip(s_relax);
            if (relax != null)
            {
                m_haveRelax = true;
                m_relaxClipTimeLength = relax.length;
            }
            else
            {
                m_haveRelax = false;
            }
            m_haveDizziness = (anim.GetClip(s_dizziness) != null);
        }
    }

    //在每一帧结束，统一播放一个动画，
    //注意，入站的时候也会调用，只播放栈顶
    public void OnFixedUpdate()
    {
        Animation anim = actor.animation;
        if (anim == null)
        {
            return;
        }

        if (!m_isCheckAnimExist)
        {
            CheckAnimExist();
        }

        if (anim.GetClipCount() == 0)
        {
            return;
        }

        var adt = actor.AData;
        ActorActionControl control = actor.ActionControl;

        //先设定待机状态，后面判断是否死亡，移动状态或战斗状态防止
        //待机状态覆盖其他动作
        bool isMoveState = false; //在行走切换到待机后，如果没有其他动作执行，那么不再进行连续播放待机动作的处理
        if (control.IsActionRunning(ActorAction.ENType.enDeadAction))
        {
            if (m_haveDie && !anim.IsPlaying(s_die))
            {
                anim.CrossFade(s_die);
            }
        }
        else if (control.IsActionRunning(ActorAction.ENType.enMoveAction) && !adt.moveAC_DashMoving)
        {
           float speed = actor.AData.moveAC_Speed;
           isMoveState = true;

           string playAC = string.Empty;
           float aniplaySpeed = 1.0f;
           // Above 4.9 the run clip plays at speed/4.9, otherwise the walk clip plays at
           // speed/2.5, capped at 1.5. Speed 6 gives run at about 1.22; speed 4.5 gives walk at
           // 1.8, capped to 1.5.
           if (speed > ms_actorRunSpeed * 1.0f)
           {
               aniplaySpeed = speed / ms_actorRunSpeed;
               playAC = s_run;
           }
           else
           {
               aniplaySpeed = speed / ms_actorWalkSpeed;
               playAC = walk;
           }
           if (aniplaySpeed > 1.5f)
           {
               aniplaySpeed = 1.5f;
           }

           if (anim.GetClip(playAC))
           {
               AnimationState playState = anim[playAC];
               // Restarts only when the state is off or its rate has changed, so a steady speed
               // keeps the loop playing without resetting it.
               if (!playState.enabled || playState.speed != aniplaySpeed)
               {
                   anim.Play(playAC);
                   playState.wrapMode = WrapMode.Loop;
                   playState.speed = aniplaySpeed;
               }
           }
        }
        else if (control.IsActionRunning(ActorAction.ENType.enAttackAction))
        {
            // Stops every clip, then plays the attack clip once per flag. Wrap mode and speed are
            // set only if the clip is actually playing, which requires that it exists.
            if (adt.attackAC_immPlayAnimation)
            {
                adt.attackAC_immPlayAnimation = false;
                anim.Stop();//这里是否使用stop值得商榷
                anim.Play(adt.attackAC_playAnimation);
                if (anim.IsPlaying(adt.attackAC_playAnimation))
                {
                    AnimationState playState = anim[adt.attackAC_playAnimation];
                    playState.wrapMode = (WrapMode)adt.attackAC_aniWrapMode;
                    playState.speed = adt.attackAC_playSpeed;
                }
            }
        }
        else if (TimeWrap.time < adt.movieAC_endAnimationTime)
        {
            // Movie clips play only before movieAC_endAnimationTime, with the same one-shot flag
            // handling as attacks.
            if (adt.movieAC_immPlayAnimation)
            {
                adt.movieAC_immPlayAnimation = false;
                anim.Stop();//这里是否使用stop值得商榷
                anim.Play(adt.movieAC_playAnimation);
                if (anim.IsPlaying(adt.movieAC_playAnimation))
                {
                    AnimationState playState = anim[adt.movieAC_playAnimation];
                    playState.wrapMode = (WrapMode)adt.movieAC_aniWrapMode;
                    playState.speed = adt.movieAC_playSpeed;
                }
            }
        }
        else
        {
            string curState = s_idle;
            // Dizziness needs both the actor's flag and the clip; relax replaces plain idle only
            // inside the scheduled window.
            curState = actor.AProps.m_isDizzy && m_haveDizziness ? s_dizziness : curState;

            if (TimeWrap.time > m_relaxAnimTime && TimeWrap.time < m_relaxAnimEndTime
                && curState == s_idle && m_haveRelax)
            {
                curState = s_relax;
            }
            // Without an idle clip nothing is cross-faded, even when dizziness or relax clips
            // exist.
            if (m_haveIdle && !anim.IsPlaying(curState))
            {
                anim.CrossFade(curState);
                if (curState == s_idle)
                {
                    // Each return to idle schedules relax to start at a random time between the
                    // relax clip's length and 8 seconds later, lasting one clip length; for
                    // example, a 3 s clip starts 3 to 8 s later.
                    m_relaxAnimTime = TimeWrap.time + UnityEngine.Random.Range(m_relaxClipTimeLength, 8.0f);
                    m_relaxAnimEndTime = m_relaxAnimTime + m_relaxClipTimeLength;
                }
            }
        }

        // Checked independently of the base choice, so a hit plays over move, attack or idle.
        if (control.IsActionRunning(ActorAction.ENType.enBehitAction))
        {
            if (adt.behitAC_immPlayAnimation &&
                anim.GetClip(adt.behitAC_playAnimation))
            {
                // The flag is cleared only when the clip exists, so a missing clip leaves it set.
                adt.behitAC_immPlayAnimation = false;
                //采用加层的形式播放
                anim.Stop(adt.behitAC_playAnimation);
                // The hit clip was stopped first so that Blend restarts it from the beginning. It
                // plays once, additively on layer 2, with the base clip still playing beneath it.
                anim.Blend(adt.behitAC_playAnimation);
                var anaState = anim[adt.behitAC_playAnimation];
                anaState.layer = 2;
                anaState.wrapMode = WrapMode.Once;
                anaState.blendMode = AnimationBlendMode.Additive;
            }
        }
    }
}
