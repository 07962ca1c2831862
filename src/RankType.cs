//门客爵位: the value is RankConfig.ID
public enum RankType
{
	RankType_1 = 1,
	RankType_2 = 2,
	RankType_3 = 3,
	RankType_4 = 4,
	RankType_5 = 5,
	RankType_6 = 6,
	RankType_7 = 7,
}
