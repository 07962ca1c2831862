/*
 * Runs queued enumerators one at a time, in order, from a single Unity coroutine started on
 * MainGame. Only the head of m_runningCoroutine is stepped. When it finishes or throws it is
 * dropped and the next one starts in the same frame. The driver clears m_selfCoroutine once the
 * queue is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SingletonCoroutine
{
    private Coroutine m_selfCoroutine;

    private List<IEnumerator> m_runningCoroutine = new List<IEnumerator>();

    public void RunCoroutine(IEnumerator cor)
    {
        m_runningCoroutine.Add(cor);
        // A routine that ran out inside StartCoroutine cleared m_selfCoroutine before the handle
        // was stored; with nothing else queued, none is running.
        if (m_selfCoroutine == null || m_runningCoroutine.Count == 1)
        {
            m_selfCoroutine = MainGame.Singleton.StartCoroutine(InternalRoutine());
        }
    }

    /// <summary>
    /// Cancels only the enumerator at the head of the queue; a call for one still waiting does
    /// nothing.
    /// </summary>
    public void RemoveCoroutine(IEnumerator cor)
    {
        if (m_runningCoroutine.Count > 0 && m_runningCoroutine[0].Equals(cor) && m_selfCoroutine != null)
        {
            MainGame.Singleton.StopCoroutine(m_selfCoroutine);
            m_selfCoroutine = null;
            m_runningCoroutine.RemoveAt(0);
            if (m_runningCoroutine.Count > 0)
            {
                m_selfCoroutine = MainGame.Singleton.StartCoroutine(InternalRoutine());
            }
        }
    }

    public IEnumerator InternalRoutine()
    {
        while (m_runningCoroutine.Count > 0)
        {
            IEnumerator coroutine = m_runningCoroutine[0];
            try
            {
                if (!coroutine.MoveNext())
                {
                    m_runningCoroutine.RemoveAt(0);
                    continue;
                }
            }
            catch (Exception e)
            {
                DebugLog.LogError(GetType().Name + ": caught Coroutine exception! " + e.Message + "\n" + e.StackTrace);
                m_runningCoroutine.RemoveAt(0);
                continue;
            }
            yield return coroutine.Current;
        }
        m_selfCoroutine = null;
    }

    /// <summary>
    /// Empties the queue without stopping the driver, which ends at its next step.
    /// </summary>
    public void Clear()
    {
        m_runningCoroutine.Clear();
    }
}
