/*
 * Handles click and press messages on a UI object: a click plays the button sound and raises
 * MouseEvent, and a press or release raises MouseEventTwoParam with the pressed state.
 */
using UnityEngine;

public class UIMouseClick :
    UIMouseEvent
{
    public UIMouseClick()
    {
    }
    void OnClick()
    {
        if (MouseEvent != null)
        {
            SoundManage.Instance.PlaySound("Audio/button.mp3", false, 1, 0);
            MouseEvent(gameObject, null);
        }
    }
    void OnPress(bool isPressed)
    {
        if (MouseEventTwoParam != null)
        {
            MouseEventTwoParam(gameObject, isPressed);
        }
    }
    bool m_isDestory;
    void OnDestroy()
    {
        m_isDestory = true;
    }
}
