/*
 * Provides rank config lookup plus static helpers that turn a rank ID into localized text or a
 * sprite name. GetRankOnRankId searches the loaded rankList. The other helpers depend only on the
 * ID, with GetRankStrOnId also using the language table. The two icon helpers clamp large IDs to
 * 7, while the tag helper does not clamp.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankTable
{
	public List<RankConfig> rankList = new List<RankConfig>();

    public RankTable()
    {
        
    }

	/// <summary>
	/// Uses List.Find, which returns the first matching row. If nothing matches, it falls back to
	/// the first row, so an empty rankList makes a miss throw ArgumentOutOfRangeException.
	/// </summary>
	public RankConfig GetRankOnRankId(int id)
	{
		RankConfig rank = rankList.Find((RankConfig item) =>
		{
			return item.ID == id;
		});

		if (rank != null)
		{
			return rank;
		}

		return rankList[0];
	}

	/// <summary>
	/// IDs from RankType_1 to RankType_7 map to language keys. Any other ID gets the no-rank
	/// language text in the default branch.
	/// </summary>
	public static string GetRankStrOnId(int id)
	{
		string langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankNone);
		switch (id)
		{
		case (int)RankType.RankType_1:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankNanJue);
			break;
		case (int)RankType.RankType_2:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankZiJue);
			break;
		case (int)RankType.RankType_3:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankBoJue);
			break;
		case (int)RankType.RankType_4:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankHouJue);
			break;
		case (int)RankType.RankType_5:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankGongJue);
			break;
        case(int)RankType.RankType_6:
            langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankWangJue);
			break;
		case (int)RankType.RankType_7:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankShiXiWangJue);
			break;
		default:
			langRank = TableManager.LangTable.GetLang(LangKey.UIHero_RankNone);
			break;
		}

		return langRank;
	}

	public static string GetRankIconStrOnId(int id)
	{
        // IDs up to 7 are formatted as given and anything larger collapses to 7: 3 gives
        // "mengkepinzhi_3" and 9 gives "mengkepinzhi_7". Zero and negative IDs are not clamped, so
        // 0 gives "mengkepinzhi_0".
        if (id <= 7)
        {
		    string strName = string.Format("mengkepinzhi_{0}",id);

		    return strName;
        }
        else
        {
            return "mengkepinzhi_7";
        }
	}

    public static string GetRankSmallIconStr(int id)
    {

        // Uses the same clamp as the rank icon but a prefix without an underscore: 5 gives
        // "juese_kuang5" and 12 gives "juese_kuang7".
        if(id<=7)
        {
            string strName = string.Format("juese_kuang{0}", id);
            return strName;
        }
        else
        {
            return "juese_kuang7";
        }
    }

	public static string GetRankTagIconStrOnId(int id)
	{
		// There is no clamp here, so any ID, including one above 7, is formatted directly, for
		// example 9 to "shenfenpinzhi_9".
		string strName = string.Format("shenfenpinzhi_{0}", id);
			
		return strName;
	}
}
