/*
 * Base for objects that publish property change events through PropertyNotifyManager under an ID
 * set by SetPropertyObjectID; NotifyChanged forwards events and ReleaseNotifys drops every
 * receiver for that ID.
 */
#define CAN_SEND_MSG_ONLY_ONCE

using UnityEngine;

public abstract class IPropertyObject
{
    /// <summary>
    /// Stays 0 until SetPropertyObjectID runs, so earlier events go out under ID 0.
    /// </summary>
    protected int m_objectID;
    protected IPropertyObject() { }

    public int ObjectPropertyID
    {
        get { return m_objectID; }
    }
    #region ObjectMessage handle

    #region BaseMethod

    /// <summary>
    /// Notify when property object called, or User internal
    /// </summary>
    public void NotifyChanged(int eventType, object eventObj)
    {
        PropertyNotifyManager.Singleton.NotifyChange(m_objectID, eventType, this, eventObj);
    }

    public void ReleaseNotifys()
    {
        PropertyNotifyManager.Singleton.RemoveAllReceiver(m_objectID);
    }

    #endregion
    #endregion

    protected void SetPropertyObjectID(int objID)
    {
        m_objectID = objID;
    }
}
