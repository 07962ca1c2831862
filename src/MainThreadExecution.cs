using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues actions from any thread (SDK callbacks) and runs them on the main thread when
/// MainGame.Update drains the queue.
/// </summary>
public class MainThreadExecution
{
    static MainThreadExecution s_instance = new MainThreadExecution();

    readonly Queue<Action> m_actions = new Queue<Action>();

    public static MainThreadExecution GetInstance()
    {
        return s_instance;
    }

    public void AddExecution(Action action)
    {
        lock (m_actions)
        {
            m_actions.Enqueue(action);
        }
    }

    /// <summary>
    /// Runs what is queued now; actions queued while these run wait for the next frame.
    /// </summary>
    public void Update()
    {
        Action[] actions;
        lock (m_actions)
        {
            if (m_actions.Count == 0)
            {
                return;
            }
            actions = m_actions.ToArray();
            m_actions.Clear();
        }
        for (int i = 0; i < actions.Length; i++)
        {
            try
            {
                actions[i]();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
