/*
 * Base class for buffer effects. It holds the owner actor id, buffer id and level, the configured
 * parameters and a computed account value, and exposes virtual hooks that subclasses override.
 * OnGot and OnLost report through their bool whether the effect applied; the base versions return
 * false. Update forwards to PerformerTick on each call. Reset zeroes the instance's state so it
 * can be reused, and subclasses extend it for their own fields.
 */
using UnityEngine;

public class BufferResult
{
    public ENBufferResultClassID m_bufferResultID;
    private int m_level;
    private int m_ownerID;
    private int m_bufferID;
    private ActorBuffer m_buffer;
    private int m_paramType;
    private float m_baseValue;
    private float m_upgradeQuotiety;
    private int m_accountLogic;
    private float m_bufferAccountValue;
    private int m_interval;

    public BufferResult(ENBufferResultClassID bufferResultID)
    {
        m_bufferResultID = bufferResultID;
    }

    public virtual bool OnGot()
    {
        return false;
    }

    public virtual bool OnLost()
    {
        return false;
    }

    public virtual void PerformerTick()
    {
    }

    /// <summary>
    /// Both arguments are unused in the base version; only PerformerTick runs.
    /// </summary>
    public virtual void Update(ActorBufferControl bufferControl, ActorBuffer buffer)
    {
        PerformerTick();
    }

    /// <summary>
    /// The base version discards the value; CBufferNotUseSkill overrides it to collect forbidden
    /// skill types.
    /// </summary>
    public virtual void SetFirstParam(int param)
    {
    }

    /// <summary>
    /// Unlike the third and fourth setters, this one stores the raw value, exactly as SetParamType
    /// does.
    /// </summary>
    public virtual void SetSecondParam(int param)
    {
        m_paramType = param;
    }

    public virtual void SetThredParam(float param)
    {
        // Divides by 10000, so a configured 2500 becomes a base value of 0.25; SetBaseValue
        // instead stores its argument unscaled.
        m_baseValue = param / 10000f;
    }

    public virtual void SetFourthParam(float param)
    {
        // Uses the same scaling as the third parameter, so 15000 becomes 1.5; SetUpgradeQuotiety
        // stores its argument unscaled.
        m_upgradeQuotiety = param / 10000f;
    }

    /// <summary>
    /// Returns the same field as GetBufferAccountValue, but subclasses may override it.
    /// </summary>
    public virtual float AccountValue()
    {
        return m_bufferAccountValue;
    }

    /// <summary>
    /// m_bufferResultID is not reset, so an instance keeps its kind across resets.
    /// </summary>
    public virtual void Reset()
    {
        m_level = 0;
        m_ownerID = 0;
        m_bufferID = 0;
        m_buffer = null;
        m_paramType = 0;
        m_baseValue = 0f;
        m_upgradeQuotiety = 0f;
        m_accountLogic = 0;
        m_bufferAccountValue = 0f;
        m_interval = 0;
    }

    public int GetLevel()
    {
        return m_level;
    }

    public void SetLevel(int val)
    {
        m_level = val;
    }

    public ENBufferResultClassID GetBufferResultID()
    {
        return m_bufferResultID;
    }

    public void SetBufferResultID(ENBufferResultClassID val)
    {
        m_bufferResultID = val;
    }

    public int GetOwnerID()
    {
        return m_ownerID;
    }

    public void SetOwnerID(int val)
    {
        m_ownerID = val;
    }

    public int GetBufferID()
    {
        return m_bufferID;
    }

    public void SetBufferID(int val)
    {
        m_bufferID = val;
    }

    public ActorBuffer GetBuffer()
    {
        return m_buffer;
    }

    public void SetBuffer(ActorBuffer val)
    {
        m_buffer = val;
    }

    public int GetParamType()
    {
        return m_paramType;
    }

    public void SetParamType(int val)
    {
        m_paramType = val;
    }

    public float GetBaseValue()
    {
        return m_baseValue;
    }

    public void SetBaseValue(float val)
    {
        m_baseValue = val;
    }

    public float GetUpgradeQuotiety()
    {
        return m_upgradeQuotiety;
    }

    public void SetUpgradeQuotiety(float val)
    {
        m_upgradeQuotiety = val;
    }

    public int GetAccountLogic()
    {
        return m_accountLogic;
    }

    public virtual void SetAccountLogic(int val)
    {
        m_accountLogic = val;
    }

    public float GetBufferAccountValue()
    {
        return m_bufferAccountValue;
    }

    public void SetBufferAccountValue(float val)
    {
        m_bufferAccountValue = val;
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
