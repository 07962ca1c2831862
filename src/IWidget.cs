/*
 * Defines the widget lifecycle and a static pool per widget type: CreateObj reuses the most
 * recently released instance or constructs one, and calls Init either way; ReleaseObj calls
 * Release, then keeps the object or destroys it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///  组件接口
/// </summary>
public abstract class IWidget
{
    /// <summary>
    /// 当前组件是否可用
    /// </summary>
    public bool IsEnable { get; protected set; }

    protected IWidget() {}

    /// <summary>
    /// 仅在Init之后,Destroy之前调用
    /// </summary>
    public virtual void Update() { }

    /// <summary>
    /// 仅在Init之后,Destroy之前调用
    /// </summary>
    public virtual void FixedUpdate() { }

    /// <summary>
    /// 初始化(对象池调用)
    /// </summary>
    public virtual void Init() { }

    /// <summary>
    /// 释放(对象池回调)
    /// </summary>
    public virtual void Release() { }

    /// <summary>
    /// 销毁(对象池调用)
    /// </summary>
    public virtual void Destroy() { }

    /// <summary>
    /// 偶遇保留方法
    /// </summary>
    public virtual void Notify() { }
}

/// <summary>
/// 对象池
/// </summary>
/// <typeparam name="T"></typeparam>
public sealed class IPoolWidget<T> where T : IWidget, new()
{
    public static T CreateObj()
    {
        T result;
        if (m_pool.Count > 0)
        {
            // Takes from the tail where ReleaseObj appends, so the pool is last in, first out.
            result = m_pool.Last.Value;
            m_pool.RemoveLast();
        }
        else
        {
            result = new T();
        }
        result.Init();
        return result;
    }

    public static void ReleaseObj(T obj)
    {
        obj.Release();
        if (m_pool.Count < m_maxPoolCount)
        {
            m_pool.AddLast(obj);
        }
        else
        {
            obj.Destroy();
        }
    }

    private static LinkedList<T> m_pool = new LinkedList<T>();

    /// <summary>
    /// Each closed generic type has its own pool and limit; with ten stored, a further release
    /// calls Destroy and discards the object.
    /// </summary>
    private static int m_maxPoolCount = 10;

}
