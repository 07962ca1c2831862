/*
 * Turns awarded items into localized "name +amount" lines and passes them to the encounter item
 * alert; HideReward tears that alert down.
 */
using System.Collections.Generic;
using GameServer_Player_Messages;
using UnityEngine;

public class ShowReward
{

    public static void ShowItemsStr(List<ItemInfo> items)
    {
        List<string> strs = new List<string>();
        foreach (var item in items)
        {
            // ItemDic is indexed directly, so an ItemID missing from the item table throws rather
            // than being skipped.
            ItemConfig itemConfig = TableManager.ItemTable.ItemDic[(int)item.ItemID];
            string str = string.Format("{0} +{1}", TableManager.LangTable.GetLang(itemConfig.Name), item.ItemAmount);
            strs.Add(str);
        }

        UI_EncounterItemAlert.LoadSelf().ShowText(strs);
    }

    public static void HideReward()
    {
        UI_EncounterItemAlert.Cleanup();
    }
}
