/*
 * A value-type AI command: a type tag plus two vectors and two integers whose meaning depends on
 * the type. The factories start from a copy of cmdIdle and fill in the fields. The struct also
 * holds global static joystick UI state, and equality compares all five instance fields.
 */
using UnityEngine;
using System;

public struct ActorAICmd
{
    public EnAICmd m_type;
    public Vector3 m_vec;
    public Vector3 m_vec2;
    public int m_intParam;
    public int m_intParam2;

    #region UI
    public enum JoystickState
    {
        enIdle = 0,       //初始状态
        enStartTouch,       //刚按下
        enTouched,          //已按下
        enReleased,         //离开
    }
    public static JoystickState ms_joyStickState = JoystickState.enIdle;
    public enum JoystickSource
    {
        none,
        joystick,
        virtualUI,
    }
    public static JoystickSource ms_moveJoystickSource = JoystickSource.none;
    public static float ms_moveJoystickAngel;
    #endregion

    /// <summary>
    /// Shared idle template; Actor.ClearCmd assigns it. Because this is a struct, the factories
    /// modify their own copy and never change this field.
    /// </summary>
    public static ActorAICmd cmdIdle = new ActorAICmd(EnAICmd.enIdle);
    public ActorAICmd(EnAICmd i)
    {
        m_type = i;
        m_vec = Vector3.zero;
        m_vec2 = Vector3.zero;
        m_intParam = 0;
        m_intParam2 = 0;
    }

    public static ActorAICmd Make_SkillCmd(int skillid, int targetid, Vector3 targetPos, Vector3 selfPos)
    {
        ActorAICmd cmd = cmdIdle;
        cmd.m_type = EnAICmd.enSkill;
        cmd.m_intParam = skillid;
        cmd.m_intParam2 = targetid;
        cmd.m_vec = targetPos;
        cmd.m_vec2 = selfPos;
        return cmd;
    }

    /// <summary>
    /// Packs the start point and velocity into the x and z of the two vectors, with y left at 0.
    /// For example, arguments (1,2,0.5,-0.5) give m_vec (1,0,2) and m_vec2 (0.5,0,-0.5); reusing v
    /// is harmless since m_vec already holds its own copy.
    /// </summary>
    public static ActorAICmd Make_SyncMoveByVeloCmd(float startPosX, float startPosZ, float velox, float veloy)
    {
        ActorAICmd cmd = cmdIdle;
        cmd.m_type = EnAICmd.enSyncMoveByVelo;
        Vector3 v = Vector3.zero;
        v.x = startPosX;
        v.z = startPosZ;
        cmd.m_vec = v;
        v.x = velox;
        v.z = veloy;
        cmd.m_vec2 = v;
        return cmd;
    }

    /// <summary>
    /// Compares type, both ints, and both vectors using Unity's Vector3 ==, which treats nearly
    /// equal vectors as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        ActorAICmd cmd = (ActorAICmd)obj;
        if (m_type == cmd.m_type)
        {
            if (m_intParam == cmd.m_intParam && m_intParam2 == cmd.m_intParam2)
            {
                if (m_vec == cmd.m_vec && m_vec2 == cmd.m_vec2)
                    return true;
            }
        }
        return false;
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Delegates to Equals, so a comparison such as cmd == cmdIdle checks every field, not just the
    /// type.
    /// </summary>
    public static bool operator ==(ActorAICmd cmd1, ActorAICmd cmd2)
    {
        return cmd1.Equals(cmd2);
    }

    public static bool operator !=(ActorAICmd cmd1, ActorAICmd cmd2)
    {
        return !cmd1.Equals(cmd2);
    }
}
