using UnityEngine;

/// <summary>
/// Rows are held in a plain list, so a repeated ID is neither rejected nor logged.
/// </summary>
public class DailyTaskDropConfig
{
    //ID
    public int ID;
    //需要积分值
    public int Integral;
    //对应掉落库
    public int DropId;
    //数量1
    public int ValueMin;
    //数量2
    public int ValueMax;
    //物品1
    public int ItemId1;
    //物品2
    public int ItemId2;
    //物品3
    public int ItemId3;
    //物品4
    public int ItemId4;
    //物品5
    public int ItemId5;
    //物品6
    public int ItemId6;
    //物品7
    public int ItemId7;
    //物品8
    public int ItemId8;
}
