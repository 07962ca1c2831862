/*
 * Data row for one cabinet reward; CabinetRewardTable indexes rows by ID.
 */
using UnityEngine;

public class CabinetRewardConfig
{
    //ID
    public int ID;
    public int RewardType;
    public int Ranking;
    public int ItemId1;
    public int Number1;
    public int ItemId2;
    public int Number2;
}
