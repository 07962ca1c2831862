/// <summary>
/// Child training outcomes (TrainChildReply Miracle): GoldMiracle is the rare best result.
/// </summary>
public enum MiracleState
{
    GoldMiracle = 1,
}
