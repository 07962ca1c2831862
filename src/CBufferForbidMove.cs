/*
 * Buffer effect that adds the enCastForbidMove action to the owner actor when the buffer is gained
 * and removes it when the buffer is lost, looking the owner up by id each time. Both hooks return
 * false without acting when the owner no longer resolves.
 */
using UnityEngine;

public class CBufferForbidMove : BufferResult
{
    public CBufferForbidMove(ENBufferResultClassID bufferResultID) : base(bufferResultID)
    {
    }

    public override bool OnGot()
    {
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }

        ownerActor.ActionControl.AddAction(ActorAction.ENType.enCastForbidMove);
        return true;
    }

    public override bool OnLost()
    {
        Actor ownerActor = ActorManager.Instance.Lookup(GetOwnerID());
        if (ownerActor == null)
        {
            return false;
        }
        ownerActor.ActionControl.RemoveAction(ActorAction.ENType.enCastForbidMove);
        return true;
    }
}
