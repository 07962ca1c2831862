/// <summary>
/// Server result codes the academy (society) replies carry in RetCode.
/// </summary>
public enum ResultID : uint
{
    res_succeed = 0,
    res_lack_user_level = 769,
    res_item_num_not_enough = 774,
    res_user_not_in_team = 800,
}

/// <summary>How a SocietyJoinTeam ended (SocietyJoinTeamReply.Status): joined a free seat, or won or lost the challenge for a held seat.</summary>
public enum JoinResultT
{
    join_suc = 0,
    fit_suc = 1,
    fit_fail = 2,
}
