/*
 * Forwards a double-click message to MouseEvent, with this GameObject as sender.
 */
using UnityEngine;

public class UIMouseDoubleClick :
    UIMouseEvent
{
    public UIMouseDoubleClick()
    {
    }
    void OnDoubleClick()
    {
        if (MouseEvent != null)
        {
            MouseEvent(gameObject, null);
        }
    }
}
