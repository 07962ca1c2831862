/*
 * Declares the quality level-up row and its table. RefreshData indexes rows by ID into upDic but,
 * unlike the other tables, keeps upList, which QuaLvUpForQuaType scans by QuaType and QuaStar.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class QuaLvUpConfig
{
    public Int32 ID;
    public Int32 QuaType;
    public Int32 QuaStar;
    public Int32 ItemId1;
    public Int32 Number1;
    public Int32 Value;
    public Int32 BookExp;
    public Int32 ItemId2;
    public Int32 Number2;
}
public class QuaLvUpTable 
{
    public List<QuaLvUpConfig> upList = new List<QuaLvUpConfig>();

    public Dictionary<int, QuaLvUpConfig> upDic = new Dictionary<int, QuaLvUpConfig>();

    public QuaLvUpTable()
    {

    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            // When IDs repeat, the first row stays in upDic and the duplicate is logged; it still
            // remains in upList.
            if (this.upDic.ContainsKey(this.upList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + this.upList[i].ID);
                continue;
            }
            this.upDic.Add(this.upList[i].ID, this.upList[i]);
        }
    }

    /// <summary>
    /// Returns the first row in list order matching both QuaType and QuaStar. With no match it
    /// returns a fresh config whose fields are all zero or null, never null itself; for example, a
    /// call with quaType 2 and quaStar 3 and no such row yields ID 0.
    /// </summary>
    public QuaLvUpConfig QuaLvUpForQuaType(int quaType, int quaStar)
    {
        QuaLvUpConfig qualvup = new QuaLvUpConfig();
        for (int i = 0; i < upList.Count; i++)
        {
            QuaLvUpConfig qualvupc = this.upList[i];
            if (qualvupc.QuaType == quaType && qualvupc.QuaStar == quaStar)
            {
                qualvup = qualvupc;
                break;
            }
        }
        return qualvup;
    }
}
