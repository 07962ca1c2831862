/// <summary>
/// Score kinds of the shops' score lists (GetShopReply Score ScoreID).
/// </summary>
public enum ScoreEvent
{
    PARTY_SCORE = 1,
}
