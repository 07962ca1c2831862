/*
 * Buffer effect that marks the owner as dizzy by setting AProps.m_isDizzy when the buffer is
 * gained and clearing it when the buffer is lost.
 */
using UnityEngine;

public class CBufferVertigo : BufferResult
{
    /// <summary>
    /// Set only after a successful OnGot; OnLost leaves m_isDizzy unchanged unless this flag is
    /// true, so a buffer lost before it was ever gained changes nothing.
    /// </summary>
    private bool m_isAdded;

    public CBufferVertigo(ENBufferResultClassID bufferResultID) : base(bufferResultID)
    {
        m_isAdded = false;
    }

    public override bool OnGot()
    {
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }

        m_isAdded = true;
        ownerActor.AProps.m_isDizzy = true;

        return true;
    }

    public override bool OnLost()
    {
        if (m_isAdded == false)
        {
            return false;
        }
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }
        ownerActor.AProps.m_isDizzy = false;
        return true;
    }
}
