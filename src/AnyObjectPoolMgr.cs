/*
 * Keeps a list of every pool made through CreatePool, so DestroyAll can empty them all at once and
 * then force a garbage collection. Singleton creates one shared instance on first access.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 极简对象池
/// 本对象池只负责复用，不会动态增加，也不能自动清除
/// </summary>
public class AnyObjectPoolMgr
{
    static AnyObjectPoolMgr m_singleton;

    public static AnyObjectPoolMgr Singleton
    {
        get
        {
            if (m_singleton == null)
            {
                m_singleton = new AnyObjectPoolMgr();
            }
            return m_singleton;
        }
    }

    List<AnyObjectPool> m_allPool = new List<AnyObjectPool>();

    //初始化对象池
    public AnyObjectPoolMgr()
    {
    }

    // 创建对象池
    public AnyObjectPool CreatePool()
    {
        AnyObjectPool pool = new AnyObjectPool();
        m_allPool.Add(pool);
        return pool;
    }

    // 销毁所有对象池
    public void DestroyAll()
    {
        for (int i = 0; i < m_allPool.Count; i++)
        {
            AnyObjectPool pool = m_allPool[i];
            // Pools stay in m_allPool after this call, so a later DestroyAll destroys them again.
            pool.DestroyAll();
        }
        System.GC.Collect();
    }
}
