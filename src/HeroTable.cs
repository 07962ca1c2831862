/*
 * Holds hero rows in heroList and indexes them by ID in heroDic through RefreshData, which keeps
 * the list. Lookups read heroDic. The static helpers go through TableManager.HeroTable and
 * TableManager.QualificationsTabel, so both tables must be loaded first, and they total a hero's
 * qualification stars from its nonzero QuaId1 to QuaId36 slots.
 */
using System.Collections.Generic;
using UnityEngine;
public class HeroTable {
	
	public List<HeroConfig> heroList = new List<HeroConfig>();
	public Dictionary<int, HeroConfig> heroDic = new Dictionary<int, HeroConfig>();
	public HeroTable(){}
	
	/// <summary>
	/// Unlike most tables here, heroList is kept after indexing, and the fallback scan in
	/// GetHeroInfoOnId relies on that.
	/// </summary>
	public void RefreshData()
	{
		for (int i = 0; i < heroList.Count; i++)
		{
			if (heroDic.ContainsKey(heroList[i].ID))
				Debug.LogError("Langkey has duplicates : " + heroList[i].ID);
			else
				heroDic.Add(heroList[i].ID, heroList[i]);
		}
	}

	/// <summary>
	///获取HeroInfoBean 
	/// </summary>
	/// <param name="id"></param>
	public HeroConfig GetHeroInfoOnId(int id)
	{
		// If heroDic misses, heroList is scanned and the last matching row wins; with no match a
		// new default HeroConfig is returned rather than null.
		if (heroDic.ContainsKey(id))
			return heroDic[id];
		HeroConfig heroDb = new HeroConfig();
		foreach ( HeroConfig hero in heroList)
		{
			if (hero.ID == id)
				heroDb = hero;
		}
		return heroDb;
	}

	/// <summary>
	/// 根据将领ID获取皮肤ID
	/// </summary>
	public List<int> GetSkinListOnHeroId(int heroId)
	{
		// An unknown hero yields an empty list.
		if (!heroDic.ContainsKey(heroId))
			return new List<int>();

		List<int> idList = new List<int>();
		HeroConfig heroConfig = heroDic[heroId];

		int skinId = 0;
		int skinId2 = 0;

		skinId = heroConfig.HeroSkin1;
		skinId2 = heroConfig.HeroSkin2;
		// HeroSkin2 is added only when HeroSkin1 is positive; skins 0 and 7 give an empty list,
		// while 3 and 7 give [3, 7].
		if (skinId > 0)
		{
			idList.Add(skinId);

			if (skinId2 > 0)
				idList.Add(skinId2);
		}
		return idList;
	}


	public static List<int> CreatQuaList(int heroId)
	{
		// Indexes heroDic directly, so an unknown heroId throws a KeyNotFoundException.
		HeroConfig config = TableManager.HeroTable.heroDic[heroId];
		List<int> list = new List<int>();
		// Slots equal to 0 are skipped and the order follows slot number; QuaId1=5, QuaId2=0 and
		// QuaId3=9 give [5, 9].
		if (config.QuaId1 != 0)
			list.Add(config.QuaId1);
		if (config.QuaId2 != 0)
			list.Add(config.QuaId2);
		if (config.QuaId3 != 0)
			list.Add(config.QuaId3);
		if (config.QuaId4 != 0)
			list.Add(config.QuaId4);
		if (config.QuaId5 != 0)
			list.Add(config.QuaId5);
		if (config.QuaId6 != 0)
			list.Add(config.QuaId6);
		if (config.QuaId7 != 0)
			list.Add(config.QuaId7);
		if (config.QuaId8 != 0)
			list.Add(config.QuaId8);
		if (config.QuaId9 != 0)
			list.Add(config.QuaId9);
		if (config.QuaId10 != 0)
			list.Add(config.QuaId10);
		if (config.QuaId11 != 0)
			list.Add(config.QuaId11);
		if (config.QuaId12 != 0)
			list.Add(config.QuaId12);
		if (config.QuaId13 != 0)
			list.Add(config.QuaId13);
		if (config.QuaId14 != 0)
			list.Add(config.QuaId14);
		if (config.QuaId15 != 0)
			list.Add(config.QuaId15);
		if (config.QuaId16 != 0)
			list.Add(config.QuaId16);
		if (config.QuaId17 != 0)
			list.Add(config.QuaId17);
		if (config.QuaId18 != 0)
			list.Add(config.QuaId18);
		if (config.QuaId19 != 0)
			list.Add(config.QuaId19);
		if (config.QuaId20 != 0)
			list.Add(config.QuaId20);
		if (config.QuaId21 != 0)
			list.Add(config.QuaId21);
		if (config.QuaId22 != 0)
			list.Add(config.QuaId22);
		if (config.QuaId23 != 0)
			list.Add(config.QuaId23);
		if (config.QuaId24 != 0)
			list.Add(config.QuaId24);
		if (config.QuaId25 != 0)
			list.Add(config.QuaId25);
		if (config.QuaId26 != 0)
			list.Add(config.QuaId26);
		if (config.QuaId27 != 0)
			list.Add(config.QuaId27);
		if (config.QuaId28 != 0)
			list.Add(config.QuaId28);
		if (config.QuaId29 != 0)
			list.Add(config.QuaId29);
		if (config.QuaId30 != 0)
			list.Add(config.QuaId30);
		if (config.QuaId31 != 0)
			list.Add(config.QuaId31);
		if (config.QuaId32 != 0)
			list.Add(config.QuaId32);
		if (config.QuaId33 != 0)
			list.Add(config.QuaId33);
		if (config.QuaId34 != 0)
			list.Add(config.QuaId34);
		if (config.QuaId35 != 0)
			list.Add(config.QuaId35);
		if (config.QuaId36 != 0)
			list.Add(config.QuaId36);
		return list;
	}

	//根据将领ID获取武将的总资质
	public static int HeroAllBasicQualification(int heroId)
	{

		// Each collected id must exist in quaDic or the lookup throws; the result is the sum of
		// their Star values, or 0 when no slot is set.
		List<int> list = CreatQuaList(heroId);
		int ret = 0;
		for (int i = 0; i < list.Count; i++)
		{
			QualificationsConfig config = TableManager.QualificationsTabel.quaDic[list[i]];
			ret = ret + config.Star;
		}
		return ret;

	}
}
