/*
 * Defines one YaMen config row and a table that indexes the deserialized rows by ID in YanmenDic.
 * RefreshData walks YamenList in order, so for a repeated ID the first row wins and each later one
 * is logged and skipped. The list is kept afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class YamenConfig
{
    public int ID;
    public int LvType;
    public int Name;
    public int Des;
    public int AttrType;
    public int Value;
    public int CurType;
    public int Number;
    public int Probability;
    public string Icon;
}

public class YaMenTable
{
    public List<YamenConfig> YamenList = new List<YamenConfig>();
    public Dictionary<int, YamenConfig> YanmenDic = new Dictionary<int, YamenConfig>();

    public void RefreshData()
    {
        for(int i = 0; i < YamenList.Count; i++)
        {
            if(YanmenDic.ContainsKey(YamenList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + YamenList[i].ID);
                continue;
            }


            YanmenDic.Add(YamenList[i].ID, YamenList[i]);
        }
    }
}
