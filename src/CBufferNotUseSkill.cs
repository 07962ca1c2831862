/*
 * Buffer effect that keeps a set of forbidden skill types for its owner. Each value passed as the
 * first parameter adds a type, and IsForbid answers whether a given type is in the set. OnGot and
 * OnLost only report whether the owner actor resolves.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBufferNotUseSkill : BufferResult
{
    /// <summary>
    /// AddParam2List keeps this list free of duplicates, so RemoveParamFromList, which removes only
    /// the first match, takes a type out entirely.
    /// </summary>
    private List<int> m_forbidTypeList = new List<int>();

    public CBufferNotUseSkill(ENBufferResultClassID bufferResultID) : base(bufferResultID)
    {
    }

    public override bool OnGot()
    {
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }
        return true;
    }

    public override bool OnLost()
    {
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Values accumulate rather than overwrite: calling this with 3 and then with 5 forbids both
    /// types.
    /// </summary>
    public override void SetFirstParam(int param)
    {
        AddParam2List(param);
    }

    public void AddParam2List(int param)
    {
        for (int i = 0; i < m_forbidTypeList.Count; ++i)
        {
            if (m_forbidTypeList[i] == param)
                return;
        }
        m_forbidTypeList.Add(param);
    }

    /// <summary>
    /// A value that is not in the list is ignored.
    /// </summary>
    public void RemoveParamFromList(int param)
    {
        for (int i = 0; i < m_forbidTypeList.Count; ++i)
        {
            if (m_forbidTypeList[i] == param)
            {
                m_forbidTypeList.RemoveAt(i);
                return;
            }
        }
    }

    //禁止使用某种技能
    public bool IsForbid(int skillType)
    {
        for (int i = 0; i < m_forbidTypeList.Count; ++i)
        {
            if (m_forbidTypeList[i] == skillType)
                return true;
        }
        return false;
    }

    /// <summary>
    /// The base fields and the forbidden types are cleared, so a reused result starts empty.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        m_forbidTypeList.Clear();
    }

}
