using UnityEngine;

/// <summary>
/// Base of the game states (StateLogin, StateGame, StateGameEditor). MainGame.TranslateTo calls
/// OnExit on the old state and OnEnter on the new one, and forwards its per-frame calls to the
/// current state. Overrides call base, so every body here is empty.
/// </summary>
public abstract class State : IPropertyObject
{
    public virtual void OnEnter()
    {
    }

    public virtual void OnExit()
    {
    }

    public virtual void OnUpdate()
    {
    }

    public virtual void OnFixedUpdate()
    {
    }

    public virtual void OnGUI()
    {
    }

    public virtual void OnTap(Vector2 fingerPos)
    {
    }

    public virtual void OnDragMove(Vector2 fingerPos, Vector2 delta, Vector2 totalMove)
    {
    }

    public virtual void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
    {
    }

    public virtual void OnPause()
    {
    }

    public virtual void OnResume()
    {
    }
}
