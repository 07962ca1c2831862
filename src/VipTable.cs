/*
 * Holds VIP config rows. GetVipCfg scans upList linearly and returns the first row whose Level
 * equals vip, or null. RefreshData does nothing, so dic is not filled here.
 */
using System.Collections.Generic;
using UnityEngine;


public class VipTable
{
    public List<VipConfig> upList = new List<VipConfig>();
    public Dictionary<int, VipConfig> dic = new Dictionary<int, VipConfig>();

    public VipConfig GetVipCfg(ushort vip)
    {
        var it = upList.GetEnumerator();
        while (it.MoveNext())
        {
            if (it.Current.Level == vip)
                return it.Current;
        }

        return null;
    }

    public void RefreshData()
    {
    }

}
