/*
 * Defines item IDs used in code and holds item rows. RefreshData builds ItemDic, puts rows of Type
 * 2 into HeChengItemList and rows of Type 3 into TitleItemList, then drops itemList so later reads
 * use the dictionary and those lists.
 */
using System.Collections.Generic;
using UnityEngine;
public class ItemTable
{
    public const int ItemID_Gold = 1;//黄金
    public const int ItemID_Food = 2;//粮食
    public const int ItemID_Soldier = 3;//士兵
    public const int ItemID_Diamond = 4;	/*钻石*/
    public const int ItemID_PlayerExp = 6;	/*君主经验*/
    public const int ItemID_Levy = 11;		/*征收时间(声望) */
    public const int ItemID_Affairs = 12; 	/*政务(功勋) */
    public const int ItemID_Energy = 26;		/*能量(活力) */
    public const int ItemID_Strength = 27;	/*将领体力*/
    public const int ItemID_vitality = 45; /**武将活力**/

    public List<ItemConfig> itemList = new List<ItemConfig>();
    public Dictionary<int, ItemConfig> ItemDic = new Dictionary<int, ItemConfig>();

    //合成类道具
    public List<ItemConfig> HeChengItemList = new List<ItemConfig>();

    //冠号
    public List<ItemConfig> TitleItemList = new List<ItemConfig>();
    public ItemTable() { }

    public void RefreshData()
    {
        // Only HeChengItemList is reset before filling; TitleItemList keeps whatever it already
        // holds.
        HeChengItemList.Clear();
        for (int i = 0; i < itemList.Count; i++)
        {
            if (ItemDic.ContainsKey(itemList[i].ID))
                Debug.LogError("Langkey has duplicates : " + itemList[i].ID);
            else
                ItemDic.Add(itemList[i].ID, itemList[i]);

            // The type checks run for every row, duplicates included, so a repeated ID still lands
            // in the type lists.
            if (itemList[i].Type == 2)
            {
                HeChengItemList.Add(itemList[i]);
            }
            if (itemList[i].Type == 3)
            {
                TitleItemList.Add(itemList[i]);
            }
        }
        itemList.Clear();
        itemList = null;
    }


    //根据道具ID 从道具表获取道具对象

    public ItemConfig MyItemForId(int Id)
    {
        if (ItemDic.ContainsKey(Id))
        {
            return ItemDic[Id];
        }
        else
        {
            // A missing Id returns a fresh default ItemConfig, not null.
            return new ItemConfig();
        }
    }

    //获取道具表

    public Dictionary<int, ItemConfig> GetItemDic()
    {
        // Returns the live dictionary, so changes made by callers affect this table.
        return ItemDic;
    }



}
