/*
 * Holds guild level rows with experience, cost and per-rank member counts, and turns the loaded
 * list into an ID lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildExpConfig
{
    /// <summary>
    /// Key used by RefreshData for dic.
    /// </summary>
    public int ID;
    //升级经验
    public int Exp;
    //扣除金额
    public int Number;
    //可建造总人数
    public int BuildOpenLv;

    //创建君主数
    public int PresidentNum;
    //创建副君主数
    public int VicePresidentNum;
    //创建精英数
    public int EliteNum;
    //创建成员数
    public int MemberNum;

}
public class GuildExpTable
{
    public List<GuildExpConfig> upList = new List<GuildExpConfig>();
    public Dictionary<int, GuildExpConfig> dic = new Dictionary<int, GuildExpConfig>();

    public GuildExpTable() { }

    /// <summary>
    /// Indexes upList by ID, keeping the first row for a repeated ID and logging the rest.
    /// </summary>
    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (dic.ContainsKey(upList[i].ID))
                Debug.LogError("Langkey has duplicates : " + upList[i].ID);
            else
                dic.Add(upList[i].ID, upList[i]);
        }

		// After indexing, upList is cleared and set to null, so RefreshData must run only once and
		// later reads go through dic; a second call would throw on upList.Count.
		upList.Clear();
        upList = null;
    }
}
