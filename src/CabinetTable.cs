/*
 * Indexes loaded cabinet rows by ID in cabinetDic; cabinetList keeps its rows afterward.
 */
using System.Collections.Generic;
using UnityEngine;

public class CabinetTable
{
    public List<CabinetConfig> cabinetList = new List<CabinetConfig>();
    public Dictionary<int, CabinetConfig> cabinetDic = new Dictionary<int, CabinetConfig>();

    public void RefreshData()
    {
        for (int i = 0; i < cabinetList.Count; i++)
        {
            // The first row with an ID is kept; later ones are logged and skipped.
            if (cabinetDic.ContainsKey(cabinetList[i].ID))
            {
                Debug.LogError("Langkey has duplicates : " + cabinetList[i].ID);
                continue;
            }
            cabinetDic.Add(cabinetList[i].ID, cabinetList[i]);
        }
    }
}
