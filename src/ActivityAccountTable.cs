/*
 * Loads activity account rows, indexes them by ID and finds a row by its ActivityUi string.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityAccountConfig
{
    public int ID;
    public int Index;
    public int IsOpen;
    public string PicType;
    public int Name;
    public string ActivityUi;
}
#endregion
[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityAccountTable
{
    public List<ActivityAccountConfig> upList = new List<ActivityAccountConfig>();

    public Dictionary<int, ActivityAccountConfig> upDic = new Dictionary<int, ActivityAccountConfig>();
    public ActivityAccountTable()
    {
    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (upDic.ContainsKey(upList[i].ID))
            {
                Debug.LogError("ActivityAccount has duplicates : " + upList[i].ID);
                continue;
            }
            upDic.Add(upList[i].ID, upList[i]);
        }
        // The list is dropped after indexing, so RefreshData runs once; a second call would hit a
        // null upList.
        upList.Clear();
        upList = null;
    }

    /// <summary>
    /// Scans upDic values and returns the first row whose ActivityUi equals the argument, or null
    /// when none does; a null argument matches nothing.
    /// </summary>
    public ActivityAccountConfig GetConfigBy_ActivityUi(string ActivityUi)
    {
        ActivityAccountConfig config = null;
        foreach (var item in upDic.Values)
        {
            if (item.ActivityUi.Equals(ActivityUi))
            {
                config = item;
                break;
            }
        }
        return config;
    }
}
