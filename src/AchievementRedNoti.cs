/*
 * Tracks a red-dot badge for each achievement group plus a count of shown badges. InitShowReds
 * must run first, because AchievementChanged reads ShowRedDic by group key without checking that
 * the key exists. Each change updates stored progress, finds the group's current target config,
 * raises or drops that group's badge, and reports the new count through NotifyChanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


/// <summary>
/// 成就系统红点
/// </summary>
public class AchievementRedNoti : IPropertyObject
{
    /// <summary>
    /// Number of groups whose ShowRedDic flag is true; decrements stop at zero so the unsigned
    /// value never wraps.
    /// </summary>
    public UInt16 RedCount = 0;

    public Dictionary<int, bool> ShowRedDic = new Dictionary<int, bool>();

    public AchievementRedNoti()
    {
        m_objectID = 22;
    }

    // 初始化数据
    public void InitShowReds()
    {
        ShowRedDic.Clear();
        foreach (var item in TableManager.AchievementTable.achGroupDic.Keys)
        {
            ShowRedDic[item] = false;
        }
    }

    public void AchievementChanged(int achKey, UInt64 Value)
    {
        AchievementData achData = PropStatic.propCollection.AchievementDic[achKey];
        // Key 3 stores the reported value as is, while every other key adds it to the stored
        // progress.
        if (achKey == 3)
        {
            achData.Value = Value;
        }
        else
        {
            achData.Value = achData.Value + Value;
        }

        // 获取成就数据
        AchievementConfig ach = TableManager.AchievementTable.achGroupDic[achKey][0];

        if (achData.Finished > 0)
        {
            AchievementConfig ach2 = TableManager.AchievementTable.AchievementDic[(int)achData.Finished];
            // E.g. Finished 101 with NextId 102 makes 102 the target; with NextId 0 the target
            // stays 101, Finished equals its ID, and the badge is cleared below.
            ach = (ach2.NextId == 0) ? ach2 : TableManager.AchievementTable.AchievementDic[ach2.NextId];
        }

        // 该成就任务没有完成
        if (achData.Finished < ach.ID)
        {
            // 判断是否符合条件
            if (achData.Value >= (UInt64)ach.Number)
            {
                // The badge is raised for every link in a chain, the last one included.
                if (!ShowRedDic[achKey])
                {
                    RedCount++;
                    ShowRedDic[achKey] = true;
                }
            }
            else if (ShowRedDic[achKey])
            {
                if (RedCount > 0)
                {
                    RedCount--;
                }

                ShowRedDic[achKey] = false;
            }
           
            // Listeners are notified while the target is still unfinished.
            NotifyChanged(achKey, RedCount);
           
        }
        else if (ShowRedDic[achKey])
        {
            // The last link of a chain, once taken, drops its badge.
            if (RedCount > 0)
            {
                RedCount--;
            }

            ShowRedDic[achKey] = false;
            NotifyChanged(achKey, RedCount);
        }

    }

}
