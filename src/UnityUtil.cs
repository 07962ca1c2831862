/*
 * Static helpers for Unity objects: applying a layer to a whole Transform subtree, depth-first
 * child searches, lifetime calls that behave differently in the editor outside play mode,
 * comma-separated text conversion for Vector3, and setters that report whether they changed
 * anything. The methods share no state and can be called in any order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class UnityUtil
{
    public static void ChangeLayerRecursively(Transform t,int layer)
    {
        // The node gets the layer before its children, so the whole subtree, root included, ends
        // up on the same layer.
        t.gameObject.layer = layer;
        for (int i = 0; i < t.childCount; i++)
        {
            Transform tt = t.GetChild(i);
            ChangeLayerRecursively(tt,layer);
        }
    }
    public static void DontDestroyOnLoad(GameObject obj)
    {
        // In the editor outside play mode the call is skipped, so only running scenes keep the
        // object.
        if (Application.isEditor && !Application.isPlaying)
            return;

        MonoBehaviour.DontDestroyOnLoad(obj);
    }

    public static void DestroyGameObject(GameObject obj)
    {
        // Destroy is not allowed in edit mode, so the object is removed at once there; in play
        // mode removal is deferred to the end of the frame.
        if (Application.isEditor && !Application.isPlaying)
        {
            MonoBehaviour.DestroyImmediate(obj);
        }
        else
        {
            MonoBehaviour.Destroy(obj);
        }

    }

    // 找到指定名字的子节点（递归）; a name found nowhere is last asked of parent.Find, which
    // under a blank placeholder prefab makes the child.
    public static Transform FindChild(Transform parent, string objName)
    {
        Transform found = SearchChild(parent, objName);
        return found != null ? found : parent.Find(objName);
    }

    static Transform SearchChild(Transform parent, string objName)
    {
        // This is a pre-order search, so a parent named objName returns itself, and the first
        // match in child order wins over any deeper or later match.
        if (parent.name == objName)
        {
            return parent;
        }
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            Transform destiny = SearchChild(child, objName);
            if (null != destiny)
            {
                return destiny;
            }
        }
        return null;
    }

    public static void SearchAllChild(Transform parent, List<Transform> allChild)
    {
        // Only descendants are added, not parent itself. The caller's list is appended to and
        // never cleared.
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            allChild.Add(child);
            SearchAllChild(child, allChild);
        }
    }
    public static Vector3 String2Vector3Slow(string s)  //慢的版本
    {
        string[] pos = s.Split(',');
        Vector3 v = Vector3.zero;
        // With fewer than three parts the result is zero, and parts past the third are ignored. A
        // failed parse yields 0, so "1.5,abc,2" gives (1.5, 0, 2).
        if (pos.Length >= 3)
        {
            float z = 0;
            float.TryParse(pos[0], NumberStyles.Float, CultureInfo.InvariantCulture, out z);
            v.x = z;
            float.TryParse(pos[1], NumberStyles.Float, CultureInfo.InvariantCulture, out z);
            v.y = z;
            float.TryParse(pos[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z);
            v.z = z;
        }
        return v;
    }
    //Vector3 转换为指定格式的string  x,y,z
    public static string Vector32String(Vector3 v)
    {
        // Invariant culture keeps "." as the decimal separator, so the text parses back in
        // String2Vector3Slow.
        return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", v.x, v.y, v.z);
    }

    public static bool ActiveGameObject(GameObject obj, bool active)
    {
        // Returns true only when the state actually changed. A null object or an unchanged state
        // returns false.
        if (null != obj && obj.activeSelf != active)
        {
            obj.SetActive(active);
            return true;
        }
        return false;
    }
    public static bool SetUILabelText(UILabel label, string value)
    {
        if (null != label && label.text != value)
        {
            label.text = value;
            return true;
        }
        return false;
    }

    public static void DontDestroyTexture2D(Texture tex)
    {
    }
    public static int GetOSCode()
    {
        return 2;
    }
}
