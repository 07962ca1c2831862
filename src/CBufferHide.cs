/*
 * Buffer effect whose hooks only confirm the owner actor: OnGot and OnLost return true when the
 * owner id resolves through ActorManager and false when it does not.
 */
using UnityEngine;

public class CBufferHide : BufferResult
{
    public CBufferHide(ENBufferResultClassID bufferResultID) : base(bufferResultID)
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
}
