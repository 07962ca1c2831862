/*
 * Tracks one buffer on an actor: who owns it, who applied it, its level and remaining time, and
 * the BufferResult objects that carry its effects. ActorBufferControl creates it and calls Reset
 * and the setters. It then drives Update on each fixed tick and checks GetBufferResidualTime and
 * IsEffect. When removing it, the control calls OnLost and then ReleaseAllBufferResult. Times are
 * real milliseconds from TimeWrap, although SetDuration takes seconds. Removal has two steps:
 * MarkRemoved only flags the buffer, and the owning control drops it later.
 */
using System.Collections.Generic;

//buffer类型
public class ActorBuffer
{
    public int m_configId;
    public int m_ownerActorID;
    public int m_addBufferActorID;
    public int m_bufferType; //暂时不用
    public int m_bufferLevel;
    public bool m_isMarkRemoved;
    public bool m_isNeedSlot;
    public bool m_isRefreshed;
    /// <summary>
    /// Remaining time in milliseconds. Update subtracts elapsed real time from it, so it goes to
    /// zero or below once time runs out.
    /// </summary>
    public int m_duration;
    /// <summary>
    /// Minimum gap in milliseconds between result ticks in Update; Reset sets it to 1000.
    /// </summary>
    public int m_bufferInterval;
    /// <summary>
    /// Only SetDuration sets this, and only for a positive time. Untimed buffers report 0 residual
    /// time and are never expired by ActorBufferControl.
    /// </summary>
    public bool m_isNeedTime;
    /// <summary>
    /// Stamp of the last result tick. While it is 0, the next Update ticks the results at once.
    /// </summary>
    public int m_lastTickResultTime;
    public int m_lastEffectTime;
    /// <summary>
    /// Stamp of the previous Update, used to measure how much time to take off m_duration.
    /// </summary>
    public int m_lastTickTime;
    public bool m_isAlphaFull;
    /// <summary>
    /// Gap in milliseconds between IsEffect hits; 0 turns IsEffect off.
    /// </summary>
    public int m_interval = 0;

    /// <summary>
    /// AddBufferResult keeps nulls out of this list, and ReleaseAllBufferResult resets and empties
    /// it.
    /// </summary>
    public List<BufferResult> m_bufferResultList = new List<BufferResult>();

    /// <summary>
    /// Puts the fields back to their defaults so the instance can be set up again. m_configId is
    /// left as it is, because SetBufferCfgID sets it. m_isNeedSlot goes back to true and
    /// m_bufferInterval to 1000.
    /// </summary>
    public virtual void Reset()
    {
        m_isMarkRemoved = false;
        m_ownerActorID = 0;
        m_addBufferActorID = 0;
        m_bufferType = 0;
        m_isNeedSlot = true;
        m_isRefreshed = false;
        m_bufferLevel = 0;
        m_isNeedTime = false;
        m_bufferInterval = 1000;
        m_duration = 0;
        m_lastTickResultTime = 0;
        m_lastEffectTime = 0;
        m_lastTickTime = 0;
        m_isAlphaFull = false;
        m_bufferResultList.Clear();
        m_interval = 0;
    }

    public bool IsAlphaFull()
    {
        return m_isAlphaFull;
    }

    /// <summary>
    /// Passes the gain to each non-null result in list order and returns false whatever the results
    /// do.
    /// </summary>
    public bool OnGot()
    {
        for (int i = 0; i < m_bufferResultList.Count; i++)
        {
            BufferResult result = m_bufferResultList[i];
            if (result == null)
                continue;
            result.OnGot();
        }
        return false;
    }

    public virtual bool OnLost()
    {
        for (int i = 0; i < m_bufferResultList.Count; i++)
        {
            BufferResult result = m_bufferResultList[i];
            if (result == null)
                continue;
            result.OnLost();
        }
        return false;
    }

    /// <summary>
    /// On the first call m_lastTickTime is set to now, so no time is taken off. Later calls
    /// subtract the real time since the previous call. Results tick on the first call, then only
    /// when strictly more than m_bufferInterval ms have passed. With interval 1000 and a tick at
    /// 5000, a call at 6000 does not tick and one at 6020 does. Returns true.
    /// </summary>
    public virtual bool Update(ActorBufferControl control)
    {
        int realtime = TimeWrap.realMilliSecondtimeSinceStartup;

        if (m_lastTickTime == 0)
            m_lastTickTime = realtime;

        // Example: m_duration 3000, previous tick at 10000 and now 10016 leave 2984.
        m_duration -= realtime - m_lastTickTime;

        m_lastTickTime = realtime;

        if (m_lastTickResultTime == 0 || (realtime - m_lastTickResultTime) > m_bufferInterval)
        {
            // 生效
            for (int i = 0; i < m_bufferResultList.Count; i++)
            {
                BufferResult result = m_bufferResultList[i];
                if (result == null)
                    continue;
                result.Update(control, this);
            }
            m_lastTickResultTime = realtime;
        }

        return true;
    }

    /// <summary>
    /// Returns true at most once per m_interval milliseconds and records when it did.
    /// m_lastEffectTime starts at 0. With interval 500, a call at real time 300 returns false and
    /// one at 800 returns true; the next true then needs 1300 or later.
    /// </summary>
    public bool IsEffect()
    {
        int realtime = TimeWrap.realMilliSecondtimeSinceStartup;
        if (GetInterval() == 0)
            return false;
        if (realtime - m_lastEffectTime >= GetInterval())
        {
            m_lastEffectTime = realtime;
            return true;
        }
        return false;
    }

    public void MarkRemoved()
    {
        m_isMarkRemoved = true;
    }

    public virtual void Refreshed()
    {
        m_isRefreshed = true;
    }

    //设置buffer的生效效果间隔
    public virtual void SetBufferInterval(int interval)
    {
        // Zero or negative intervals are ignored, so the previous value stays.
        if (interval > 0)
            m_bufferInterval = interval;
    }

    /// <summary>
    /// ActorBufferControl finds buffers by m_configId, so this is the id that lookups and removal
    /// match.
    /// </summary>
    public void SetBufferCfgID(int bufferCfgID)
    {
        m_configId = bufferCfgID;
        m_bufferType = 0;
    }

    private int GetBufferLevel()
    {
        return m_bufferLevel;
    }

    private void SetBufferLevel(int bufferLevel)
    {
        m_bufferLevel = bufferLevel;
    }

    public int GetOwner()
    {
        return m_ownerActorID;
    }

    public void SetOwner(int id)
    {
        m_ownerActorID = id;
    }

    public void SetAddBufferActor(int id)
    {
        m_addBufferActorID = id;
    }

    public int GetAddBufferActor()
    {
        return m_addBufferActorID;
    }

    private bool IsNeedSlot()
    {
        return m_isNeedSlot;
    }

    private bool IsRefreshed()
    {
        return m_isRefreshed;
    }

    public bool IsNeedRemove()
    {
        return m_isMarkRemoved;
    }

    public void AddBufferResult(BufferResult bufferResult)
    {
        if (bufferResult != null)
            m_bufferResultList.Add(bufferResult);
    }

    public virtual bool PerformerTick()
    {
        return false;
    }

    /// <summary>
    /// Takes seconds and stores milliseconds, so 5 becomes 5000. A zero or negative time does not
    /// clear m_isNeedTime. A buffer that was timed before therefore stays timed with m_duration at
    /// or below 0.
    /// </summary>
    public void SetDuration(int time)
    {
        m_duration = time * 1000;
        if (m_duration > 0)
            m_isNeedTime = true;
    }

    /// <summary>
    /// OnFixedUpdate tests m_isNeedTime before this, so the 0 returned for an untimed buffer does
    /// not remove it.
    /// </summary>
    public int GetBufferResidualTime()
    {
        return m_isNeedTime ? m_duration : 0;
    }

    /// <summary>
    /// Each result is reset before the list is emptied.
    /// </summary>
    public void ReleaseAllBufferResult(ActorBufferControl control)
    {
        for (int i = 0; i < m_bufferResultList.Count; ++i)
        {
            m_bufferResultList[i].Reset();
        }
        m_bufferResultList.Clear();
    }

    public int GetInterval()
    {
        return m_interval;
    }

    public void SetInterval(int val)
    {
        m_interval = val;
    }
}
