/// <summary>
/// Keys of PropCollection.vipDic. Gift (key 1) is the award that the welfare tiers 2 to 15 do not show.
/// </summary>
public enum AwardType
{
    Gift = 1,
}
