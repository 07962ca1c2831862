using UnityEngine;

/// <summary>
/// Drag handler of UIMouseEvent.MouseEventSelf: the dragged object, no arguments, and the drag
/// delta of this frame.
/// </summary>
public delegate void EventHandlerSelf<T>(object sender, T e, Vector2 delta);

/// <summary>
/// Press handler of UIMouseEvent.MouseEventTwoParam: the pressed object and whether it is now
/// pressed (a bool).
/// </summary>
public delegate void EventHandlerTwoParam<T>(object sender, object arg);
