/*
 * Abstract base holding the three callback delegates and the m_isDrag switch that UIMouseDrag
 * reads to choose its mode.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public abstract class UIMouseEvent:MonoBehaviour
{
    public EventHandler<EventArgs> MouseEvent { get; set; }

    public EventHandlerSelf<EventArgs> MouseEventSelf { get; set; }

    public EventHandlerTwoParam<EventArgs> MouseEventTwoParam { get; set; }

    public bool m_isDrag = false;
}
