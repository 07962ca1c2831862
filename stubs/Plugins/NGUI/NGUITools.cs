// Stand-in for NGUI's NGUITools: the helpers the code calls (DestroyChildren, GetActive, SetActive,
// soundVolume). DestroyChildren takes the children off at once, so that a list rebuilt in the same
// frame does not count the ones being destroyed.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Volume NGUI's own sounds play at (the code keeps it with its sound setting).</summary>
    public static float soundVolume = 1f;

    public static void DestroyChildren(this Transform t)
    {
        for (int i = t.childCount; i > 0;)
        {
            Transform child = t.GetChild(--i);
            child.parent = null;
            Object.Destroy(child.gameObject);
        }
    }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }
}
