/*
 * Holds activity list rows, with no index, and finds one by ActivityID.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

#region Excel

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityListConfig
{
    public int ID;
    public int ActivityID;
    public int TypeID;
    public string ActivityBg;
    public string Title;
    public string TaskId;
}
#endregion

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ActivityListTable
{
    public List<ActivityListConfig> upList = new List<ActivityListConfig>();

    public ActivityListTable()
    { }

    /// <summary>
    /// Looks up by ActivityID, not ID, and returns the first matching row in table order, or null
    /// when none matches.
    /// </summary>
    public ActivityListConfig GetConfig(int aid)
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (upList[i].ActivityID == aid)
            {
                return upList[i];
            }
        }
        return null;
    }
}
