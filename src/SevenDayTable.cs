/*
 * Declares the seven-day reward row and a table that keeps rows only in a list, with no ID index
 * or RefreshData step.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds nine reward slots, each made of a Type, an ItemId and a Num field sharing the same suffix.
/// </summary>
public class SevenDayConfig
{
    public Int32 ID;
    public Int32 Type1;
    public Int32 ItemId1;
    public Int32 Num1;
    public Int32 Type2;
    public Int32 ItemId2;
    public Int32 Num2;
    public Int32 Type3;
    public Int32 ItemId3;
    public Int32 Num3;
    public Int32 Type4;
    public Int32 ItemId4;
    public Int32 Num4;
    public Int32 Type5;
    public Int32 ItemId5;
    public Int32 Num5;
    public Int32 Type6;
    public Int32 ItemId6;
    public Int32 Num6;
    public Int32 Type7;
    public Int32 ItemId7;
    public Int32 Num7;
    public Int32 Type8;
    public Int32 ItemId8;
    public Int32 Num8;
    public Int32 Type9;
    public Int32 ItemId9;
    public Int32 Num9;
}
public class SevenDayTable 
{
    /// <summary>
    /// Lookups by ID must scan this list, since nothing builds a dictionary for it.
    /// </summary>
    public List<SevenDayConfig> upList = new List<SevenDayConfig>();
    
    public SevenDayTable()
    {
        
    }
}
