/*
 * Keeps one shared list of actors, created on first use of Instance, plus an id map for lookup.
 * AddActor always appends to the list. An actor whose id is already mapped replaces the map entry,
 * and both stay in the list. Release removes from both and then calls DestroyActor; ReleaseAll
 * destroys every actor and clears both. FixedUpdate passes the fixed tick to each actor in list
 * order.
 */
using System.Collections.Generic;

public class ActorManager
{
    static ActorManager ms_instance;
    public static ActorManager Instance
    {
        get
        {
            if (ms_instance == null)
            {
                ms_instance = new ActorManager();
            }
            return ms_instance;
        }
    }

    List<Actor> m_actors = new List<Actor>();
    Dictionary<int, Actor> m_actorLookupMap = new Dictionary<int, Actor>();

    public List<Actor> AllActors
    {
        get
        {
            return m_actors;
        }
    }

    public void AddActor(Actor actor)
    {
        m_actors.Add(actor);
        if(m_actorLookupMap.ContainsKey(actor.ID))
        {
            m_actorLookupMap[actor.ID] = actor;
        }
        else
        {
            m_actorLookupMap.Add(actor.ID, actor);
        }
    }

    public void Release(Actor actor, bool checkLockForLive = true)
    {
        // Removes the map entry for this id, whichever actor it points to.
        m_actorLookupMap.Remove(actor.ID);
        m_actors.Remove(actor);

        actor.DestroyActor();
    }


    public void Release(int actorid)
    {
        Actor actor = Lookup(actorid);
        if(actor != null)
        {
            Release(actor);
        }
    }

    public void ReleaseAll()
    {
        for(int i = 0; i < m_actors.Count; ++i)
        {
            Actor actor = m_actors[i];

            actor.DestroyActor();
        
        }
        m_actorLookupMap.Clear();
        m_actors.Clear();
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public Actor Lookup(int sobid)
    {
        if (m_actorLookupMap.ContainsKey(sobid))
        {
            return m_actorLookupMap[sobid];
        }
        return null;
    }

    public void FixedUpdate()
    {
        for (int i = 0; i < m_actors.Count; ++i)
        {
            Actor actor = m_actors[i];

            actor.OnFixedUpdate();
        }
    }
}
