/*
 * Declares the sale-list row and a table that indexes rows by ID into upDic and then releases
 * upList. Each row carries limits, original and current prices, up to eight item ID and count
 * pairs, an activity ID, and start and end times. The times are split into separate year, month,
 * day and hour integers, so any code comparing them must first reassemble these parts into a date.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SaleListTableconfig 
{
    public Int32 ID;
    public Int32 SaleName;
    public Int32 BuyNum;
    public Int32 VIPLimit;
    public Int32 PriceOriginal;
    public Int32 PriceCurrent;
    /// <summary>
    /// Items come in numbered ID and count pairs from 1 to 8, and each ItemNID goes with its
    /// ItemNNum.
    /// </summary>
    public Int32 Item1ID;
    public Int32 Item1Num;
    public Int32 Item2ID;
    public Int32 Item2Num;
    public Int32 Item3ID;
    public Int32 Item3Num;
    public Int32 Item4ID;
    public Int32 Item4Num;
    public Int32 Item5ID;
    public Int32 Item5Num;
    public Int32 Item6ID;
    public Int32 Item6Num;
    public Int32 Item7ID;
    public Int32 Item7Num;
    public Int32 Item8ID;
    public Int32 Item8Num;
    public Int32 ActivityId;
    /// <summary>
    /// The start and end moments are stored as separate integer parts rather than a single date
    /// value.
    /// </summary>
    public Int32 StartYear;
    public Int32 StartMonth;
    public Int32 StartDay;
    public Int32 StartHour;
    public Int32 EndYear;
    public Int32 EndMonth;
    public Int32 EndDay;
    public Int32 EndHour;
}
public class SaleListTable 
{
    public List<SaleListTableconfig> upList = new List<SaleListTableconfig>();
    public Dictionary<int, SaleListTableconfig> upDic = new Dictionary<int, SaleListTableconfig>();

    public SaleListTable()
    {
        
    }

    public void RefreshData()
    {
        for (int i = 0; i < upList.Count; i++)
        {
            if (this.upDic.ContainsKey(this.upList[i].ID))
            {
                // The first row with a given ID wins, and later duplicates are logged with this
                // table's own message.
                Debug.LogError("SaleListTableTable has duplicates : " + this.upList[i].ID);
                continue;
            }
            this.upDic.Add(this.upList[i].ID, this.upList[i]);
        }

        this.upList.Clear();
        // After this, only upDic holds the rows, and a second RefreshData call throws on the null
        // upList.
        this.upList = null;
    }
}
