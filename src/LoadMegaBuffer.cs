/*
 * Lazily yields array elements equal to a given kind through a predicate from GetFilter; Show logs
 * those equal to 3.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class LoadMegaBuffer
{
    private int kind;
    private int[] arr = new int[0];

    public Func<int , bool> GetFilter(int t)
    {
        // The lambda's kind is its own parameter, the array element, and hides the field of the
        // same name.
        return kind => kind == t;
    }

    IEnumerable<int> GetDataByKind(int k)
    {
        Func<int, bool> filter = GetFilter(k);
        for(int i = 0; i < arr.Length; ++i)
        {
            if (filter(arr[i])) yield return arr[i];
        }
    }

    public void Show()
    {
        foreach(int i in GetDataByKind(3))
        {
            Debug.Log(i);
        }
    }
}
