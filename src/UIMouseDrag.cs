/*
 * Turns drag messages into callbacks. With m_isDrag set, each drag delta goes to MouseEventSelf
 * until the drag ends. Without it, MouseEvent fires once, on the first drag of each press, and is
 * armed again on release.
 */
using UnityEngine;

public class UIMouseDrag :
    UIMouseEvent
{
    public UIMouseDrag()
    {
    }
    bool isPressd = true;

    void OnDrag(Vector2 delta)
    {
        if (m_isDrag)
        {
            if (MouseEventSelf != null && isPressd)
            {
                MouseEventSelf(gameObject, null, delta);
            }
        }
        else
        {
            if (MouseEvent != null && isPressd)
            {
                isPressd = false;
                MouseEvent(gameObject, null);
            }
        }
    }

    void OnPress(bool isDown)
    {
        if (!isDown)
        {
            if (!m_isDrag)
            {
                isPressd = true;
            }
        }
    }
    void OnDragStart()
    {
        if (m_isDrag)
        {
           isPressd = true; 
        }
    }

    void OnDragEnd()
    {
        if (m_isDrag)
        {
            isPressd = false;
        }
    }

    void OnDragOut()
    {}

}
