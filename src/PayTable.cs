/*
 * Holds pay config rows in upList. Because RefreshData has an empty body, lookups go through the
 * linear scan in GetPayCfgById.
 */
using UnityEngine;
using System.Collections.Generic;

public class PayTable 
{
    public List<PayConfig> upList = new List<PayConfig>();

	public Dictionary<int,PayConfig> dic = new Dictionary<int, PayConfig> ();
    
    public PayTable()
    {
        
    }

    /// <summary>
    /// Returns the first row whose ID matches, or null when none does.
    /// </summary>
    public PayConfig GetPayCfgById(int id)
    {
        foreach (var item in upList)
        {
            if (item.ID == id)
            {
                return item;
            }
        }
        return null;
    }

	public void RefreshData()
	{
	}
}
