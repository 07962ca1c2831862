/*
 * Holds guild permission rows, one per position, and builds an id lookup from the loaded list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildRightConfig
{
    /// <summary>
    /// Lowercase id is the key RefreshData uses, unlike the ID fields of the other tables.
    /// </summary>
    public int id;
    //职位
    public int PersonType;
    //任命审批权限控制
    public int Assign;
    //任命删除审批移除权限
    public int DeletePer;
    //成员接受请求
    public int AddPer;
    //缺席攻打boss钻石数量
    public int BossDiamond;
    //解散工会
    public int Dissolve;
    //缺席攻打资金
    public int BossAsset;
}
public class GuildRightTable
{
    public List<GuildRightConfig> upList = new List<GuildRightConfig>();
    public Dictionary<int, GuildRightConfig> dic = new Dictionary<int, GuildRightConfig>();

    public GuildRightTable() { }

    /// <summary>
    /// Moves rows from upList into dic; for a repeated id the first row stays and the rest are
    /// logged.
    /// </summary>
    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (dic.ContainsKey(upList[i].id))
                Debug.LogError("Langkey has duplicates : " + upList[i].id);
            else
                dic.Add(upList[i].id, upList[i]);
        }

        // Once upList is released only dic stays usable, and a second RefreshData call would throw
        // a NullReferenceException.
        upList.Clear();
        upList = null;
    }
}
