/*
 * Holds achievement rows and derives an ID index and per-type groups from them. RefreshData
 * indexes AchievementList by ID, logging and skipping repeated IDs, and keeps the list.
 * CreatGrouping reads the shared TableManager.AchievementTable instance rather than this one: it
 * collects rows with IsStart 1 and then, for each of them, every row of the same Type in list
 * order.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class AchievementTable
{
	public List<AchievementConfig> AchievementList  = new List<AchievementConfig>();
	public Dictionary<int, AchievementConfig> AchievementDic = new Dictionary<int, AchievementConfig>();
	public Dictionary<int, List<AchievementConfig>> achGroupDic = new Dictionary<int, List<AchievementConfig>>();
	public List<AchievementConfig> typeList = new List<AchievementConfig>();
	/// <summary>
	/// One badge tracker shared by all instances through the static field.
	/// </summary>
	public static AchievementRedNoti achievementRedNoti = new AchievementRedNoti();

	// Condition types counted by the stage-clear event (UI_LevelFight counts the same event as 5).
	public enum ConditionType
	{
		/// <summary>
		/// Both members share the value 5, so they name the same condition.
		/// </summary>
		DailyGuanQiaNum = 5,
		AchievementGuanQiaNum = 5,
	}
	public AchievementTable(){}

	public void RefreshData()
	{  
        for (int i = 0; i < AchievementList.Count; i++)
		{
			if (AchievementDic.ContainsKey(AchievementList[i].ID))
			{
				Debug.LogError("Langkey has duplicates : " + AchievementList[i].ID);
				continue;
			}
            AchievementDic.Add(AchievementList[i].ID, AchievementList[i]);
		}
	}
    public void CreatGrouping ()
    {
        typeList.Clear();
        for (int i = 0; i < TableManager.AchievementTable.AchievementList.Count; i++)
        {
            AchievementConfig ac = TableManager.AchievementTable.AchievementList[i];
            if (ac.IsStart == 1)
            {
                typeList.Add(ac);
            }
        }
        for (int j = 0; j < typeList.Count; j++)
        {
            List<AchievementConfig> achL = new List<AchievementConfig>();
            for (int k = 0; k < TableManager.AchievementTable.AchievementList.Count; k++)
            {
                AchievementConfig ac2 = typeList[j];
                AchievementConfig ac3 = TableManager.AchievementTable.AchievementList[k];
                if (ac3.Type == ac2.Type)
                {
                    achL.Add(ac3);
                }
            }
            AchievementConfig ac1 = typeList[j];
            // Groups keep list order, so index 0 is the first row of that Type, which
            // AchievementRedNoti takes as the chain start; two start rows with one Type rewrite
            // the key with the same list.
            achGroupDic[ac1.Type] = achL;
        }
    }

}
