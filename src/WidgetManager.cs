/// <summary>
/// 控件管理类
/// </summary>
public class WidgetManager
{
    private System.Collections.Generic.List<IWidget> m_widgetList = new System.Collections.Generic.List<IWidget>();
    public WidgetManager()
    {
    }

    public void Update()
    {
        m_widgetList.ForEach((IWidget item) => { item.Update(); });
    }

    public void FixedUpdate()
    {
        // A widget whose IsEnable is false after its FixedUpdate is released here and then dropped
        // by RemoveAll, so each disabled widget is released once and removed in the same tick.
        m_widgetList.ForEach((IWidget item) => { item.FixedUpdate(); if (item.IsEnable == false) item.Release(); });
        m_widgetList.RemoveAll((IWidget item) => { return !item.IsEnable; });
    }

    public void Clear()
    {
        for (int i = 0; i < m_widgetList.Count; i++)
        {
            IWidget widget = m_widgetList[i];
            widget.Release();
        }
        m_widgetList.Clear();
    }

    public T AddWidget<T>() where T : IWidget, new()
    {
        // Created through IPoolWidget<T>.CreateObj rather than new T(), and released later by
        // FixedUpdate or Clear.
        T widget = IPoolWidget<T>.CreateObj();
        m_widgetList.Add(widget);
        return widget;
    }
}
