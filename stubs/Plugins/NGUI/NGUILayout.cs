// Stand-in for NGUI's layout parts: UIGrid, UIScrollView, UICenterOnChild, UIFollowTarget.
// Kept: UIGrid.Reposition lays its (active) children out in cells, in child order or sorted as the
// grid's sorting says, on Start, on Reposition and on repositionNow. The scroll view, centering and
// follow-target keep their values and the centred object; nothing is drawn or dragged.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public OnReposition onReposition;
    /// <summary>Used when sorting is Custom, or when the code sets it and sorting was left at None
    /// (the grid's settings came with the art, which is missing).</summary>
    public Comparison<Transform> onCustomSort;

    bool mReposition;

    public bool repositionNow { set { if (value) { mReposition = true; enabled = true; } } }

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (!mReposition) return;
        mReposition = false;
        Reposition();
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }

        if (sorting == Sorting.Alphabetic) Sort(list, (a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) Sort(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) Sort(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        else if (onCustomSort != null && (sorting == Sorting.Custom || sorting == Sorting.None)) Sort(list, onCustomSort);
        return list;
    }

    /// <summary>A stable sort, so equal children keep their order.</summary>
    static void Sort(List<Transform> list, Comparison<Transform> cmp)
    {
        List<Transform> copy = new List<Transform>(list);
        list.Sort((a, b) => { int c = cmp(a, b); return c != 0 ? c : copy.IndexOf(a).CompareTo(copy.IndexOf(b)); });
    }

    /// <summary>Puts child n at cell (x, y): left to right then down (Horizontal), or top to bottom then
    /// right (Vertical), maxPerLine cells to a line (0: one line).</summary>
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        if (onReposition != null) onReposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public bool disableDragIfFits;
    /// <summary>A project addition to NGUI's scroll view: an offset to its content bounds.</summary>
    public float boundsOffset;
    UIPanel mPanel;

    /// <summary>The scroll view's panel (NGUI requires one on the same object).</summary>
    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
                if (mPanel == null) mPanel = gameObject.AddComponent<UIPanel>();
            }
            return mPanel;
        }
    }

    public void ResetPosition() { }
    public bool RestrictWithinBounds(bool instant) { return false; }
    public void Scroll(float delta) { }
}

/// <summary>Centres a scroll view on a child: CenterOn records the centred object and runs onCenter.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;
    public OnCenterCallback onCenter;
    public SpringPanel.OnFinished onFinished;
    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    public void CenterOn(Transform target)
    {
        mCenteredObject = target != null ? target.gameObject : null;
        if (onCenter != null) onCenter(mCenteredObject);
        if (onFinished != null) onFinished();
    }
}

/// <summary>Keeps a UI object over a world position (not projected here: the values are kept).</summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
    public bool disableIfInvisible = true;
    /// <summary>A project addition to NGUI's follow target: the world position followed.</summary>
    public Vector3 OffsetPosition;
}
