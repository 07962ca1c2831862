/*
 * Keeps daily task drop rows as a list, without an ID index.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyTaskDropTable
{
    public List<DailyTaskDropConfig> dropList = new List<DailyTaskDropConfig>();
    
}
