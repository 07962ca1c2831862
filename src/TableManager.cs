/*
 * Loads every game data table at startup from text assets holding JSON arrays, and fills the
 * static table objects that the rest of the game reads. LoadBase starts the CorLoadBase coroutine
 * on a caller-supplied MonoBehaviour. That coroutine builds the path list with InitAllTables and
 * registers LitJson type importers. For each path it drives the resource loader's async coroutine
 * and hands the resulting TextAsset to ConvertToClass; at the end it removes the importers and
 * reports missing paths through the callback. ConvertToClass picks the destination table by exact
 * path match, deserializes into that table's list and in most branches calls RefreshData to build
 * its lookup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class TableManager
{
	/// <summary>
	/// Receives one string built from each path whose asset did not come back as a TextAsset. It is
	/// empty when every asset was found; tables that loaded but failed to parse are only logged,
	/// not included here.
	/// </summary>
	public delegate void LoadTableCallback(string msg);

	/// <summary>
	/// Static table instances shared across the program. They are only filled while CorLoadBase
	/// runs, so code reading them before the load callback fires sees unloaded data.
	/// </summary>
	public static HeroTable HeroTable = new HeroTable();
	public static SkillTable SkillTable = new SkillTable();
	public static StageTable StageTable = new StageTable();
	public static EnemyAndTextTable EnemyTextTable = new EnemyAndTextTable();
	public static FbTable FbTable = new FbTable();
	public static TitleTable titleTable = new TitleTable();
	public static VipTable vipTable = new VipTable();
	public static PayTable payTable = new PayTable();
	public static PlayerExpTable PlayerExpTable = new PlayerExpTable();
	public static ItemTable ItemTable = new ItemTable();
	public static HaloTable HaloTable = new HaloTable();
	public static QualificationsTabel QualificationsTabel = new QualificationsTabel();
	public static QuaLvUpTable QuaLvUpTable = new QuaLvUpTable();
	public static RankTable RankTabel = new RankTable();
	public static HeroExpTable HeroExpTable = new HeroExpTable();
	public static HeroSkinTable HeroSkinTable = new HeroSkinTable();
	public static GuildBossTable gbTable = new GuildBossTable();
	public static GuildContributeTable gcTable = new GuildContributeTable();
	public static GuildExpTable geTable = new GuildExpTable();
	public static GuildRightTable grTable = new GuildRightTable();
	public static GirlTable GirlTable = new GirlTable();
	public static GirlSkinTable GirlSkinTable = new GirlSkinTable();
	public static GirlSkillTable GirlSkillTable = new GirlSkillTable();
	public static GirlSkillExpTable GirlSkillExpTable = new GirlSkillExpTable();
	public static GirlConferringTable GirlConferringTable = new GirlConferringTable();
	public static BuildingTable BuildingTable = new BuildingTable();
	public static BuildingVisitTable BuildingVisitTable = new BuildingVisitTable();
	public static ChildTable ChildTable = new ChildTable();
	public static ChildLvUpTable ChildLvUpTable = new ChildLvUpTable();
	public static ChildDegreeTable ChildDegreeTable = new ChildDegreeTable();
	public static ChildNameTable ChildNameTable = new ChildNameTable();
	public static PrisonTable PrisonTable = new PrisonTable();
	public static MissionTable MissionTable = new MissionTable();
	public static YaMenTable YaMenTable = new YaMenTable();
	public static SigninTable SigninTable = new SigninTable();
	public static DailyTaskTable DailyTaskTable = new DailyTaskTable();
	public static DailyTaskDropTable DailyTaskDropTable = new DailyTaskDropTable();
	public static AchievementTable AchievementTable = new AchievementTable();
	public static MainTaskTable MainTaskTable = new MainTaskTable();
	public static ActivityTaskTable ActivityTaskTable = new ActivityTaskTable();
	public static ActivityTable ActivityTable = new ActivityTable();
	public static ActivityLimitRewardTable ActivityLimitRewardTable = new ActivityLimitRewardTable();
	public static CabinetTable CabinetTable = new CabinetTable();
	public static CabinetRewardTable CabinetRewardTable = new CabinetRewardTable();
	public static UniversityTable UniversityTable = new UniversityTable();
	public static ActivityHeroListTable ActivityHeroListTable = new ActivityHeroListTable();
	public static SevenDayTable SevenDayTable = new SevenDayTable();
	public static ActivityRechargeDayTable ActivityRechargeDayTable = new ActivityRechargeDayTable();
	public static ActivityRechargeQuotaTable ActivityRechargeQuotaTable = new ActivityRechargeQuotaTable();
	public static ActivityListTable ActivityList = new ActivityListTable();
	public static ActivityHeroTable ActivityHeroTable = new ActivityHeroTable();
	public static SaleListTable SaleListTable = new SaleListTable();
	public static ActivityAccountTable ActivityAccountTable = new ActivityAccountTable();
	public static HelpTable HelpTable = new HelpTable();
	public static LangTable LangTable = new LangTable();
	public static ShopTable ShopTable = new ShopTable();
	public static NewPlayerTable NewPlayerTable = new NewPlayerTable();
    

    /// <summary>
    /// The coroutine runs on mono, so it stops if that component's coroutines are stopped or its
    /// GameObject is destroyed or deactivated, and callback is then never reached. callback must be
    /// non-null because it is invoked without a check at the end.
    /// </summary>
    public static void LoadBase(MonoBehaviour mono, LoadTableCallback callback)
    {
        mono.StartCoroutine(CorLoadBase(callback));
    }

    /// <summary>
    /// Fills the caller's list with asset paths in load order. Each path must match a branch string
    /// in ConvertToClass exactly, because a path with no matching branch is loaded but never stored
    /// anywhere. Adding a table means adding its path here, a branch there and a static field
    /// above.
    /// </summary>
    static void InitAllTables(List<string> tables)
    {
        tables.Add("TableData/NewPlayer.txt");
        tables.Add("TableData/Language.txt");
        tables.Add("TableData/help.txt");
		tables.Add("TableData/HeroSkill.txt");
		tables.Add("TableData/Hero.txt");
		tables.Add("TableData/Item.txt");
		tables.Add("TableData/Stage.txt");
		tables.Add("TableData/EnemyAndText.txt");
		tables.Add("TableData/Fb.txt");
		tables.Add("TableData/Title.txt");
		tables.Add("TableData/Vip.txt");
		tables.Add("TableData/Pay.txt");
		tables.Add("TableData/PlayerExp.txt");
		tables.Add("TableData/Halo.txt");
		tables.Add("TableData/Qualifications.txt");
		tables.Add("TableData/QuaLvUp.txt");
		tables.Add("TableData/Rank.txt");
		tables.Add("TableData/HeroExp.txt");
		tables.Add("TableData/HeroSkin.txt");
		tables.Add("TableData/GuildBoss.txt");
		tables.Add("TableData/GuildContribute.txt");
		tables.Add("TableData/GuildExp.txt");
		tables.Add("TableData/GuildRight.txt");
		tables.Add("TableData/Girl.txt");
		tables.Add("TableData/GirlSkin.txt");
		tables.Add("TableData/GirlSkill.txt");
		tables.Add("TableData/GirlSkillExp.txt");
		tables.Add("TableData/GirlConferring.txt");
		tables.Add("TableData/Building.txt");
		tables.Add("TableData/BuildingVisit.txt");
		tables.Add("TableData/Child.txt");
		tables.Add("TableData/ChildDegree.txt");
		tables.Add("TableData/ChildLvUp.txt");
		tables.Add("TableData/ChildName.txt");
		tables.Add("TableData/Prison.txt");
		tables.Add("TableData/Mission.txt");
        tables.Add("TableData/ChildName.txt");
		tables.Add("TableData/YaMen.txt");
		tables.Add("TableData/Signin.txt");
		tables.Add("TableData/DailyTask.txt");
		tables.Add("TableData/DailyTaskDrop.txt");
		tables.Add("TableData/Achievement.txt");
		tables.Add("TableData/MainTask.txt");
		tables.Add("TableData/ActivityTask.txt");
		tables.Add("TableData/Cabinet.txt");
		tables.Add("TableData/CabinetReward.txt");
		tables.Add("TableData/Activity.txt");
		tables.Add("TableData/ActivityLimitReward.txt");
		tables.Add("TableData/University.txt");
		tables.Add("TableData/ActivityHeroList.txt");
		tables.Add("TableData/SevenDay.txt");
		tables.Add("TableData/ActivityRechargeQuota.txt");
		tables.Add("TableData/ActivityRechargeDay.txt");
		tables.Add("TableData/ActivityList.txt");
		tables.Add("TableData/ActivityHero.txt");
		tables.Add("TableData/Salelist.txt");
		tables.Add("TableData/ActivityAccount.txt");
		tables.Add("TableData/Shop.txt");
    }

    /// <summary>
    /// Dispatches one loaded asset by exact, case-sensitive comparison of its path, and
    /// deserializes asset.text as a JSON array into the matching table's list. It relies on the
    /// importers registered in CorLoadBase to convert mismatched JSON value types, so it should run
    /// only while they are registered. If ToObject throws, the assignment never happens and the
    /// table keeps its earlier list; the exception propagates to the caller's catch.
    /// </summary>
    static void ConvertToClass(string name, TextAsset asset)
    {
		if (name.Equals("TableData/Language.txt"))
		{
			// Each branch replaces the list reference wholesale before RefreshData indexes it; for
			// a table like TitleTable, the list is then discarded and only the dictionary remains.
			LangTable.langList = LitJson.JsonMapper.ToObject<List<LangConfig>>(asset.text);
			LangTable.RefreshData();
		}
		else if(name.Equals("TableData/help.txt"))
		{
			HelpTable.list = LitJson.JsonMapper.ToObject<List<HelpConfig>>(asset.text);
			HelpTable.RefreshData();
		}
		else if(name.Equals("TableData/GuildBoss.txt"))
		{
			gbTable.upList = LitJson.JsonMapper.ToObject<List<GuildBossConfig>>(asset.text);
			gbTable.RefreshData();
		}
		else if(name.Equals("TableData/GuildContribute.txt"))
		{
			gcTable.upList = LitJson.JsonMapper.ToObject<List<GuildContributeConfig>>(asset.text);
			gcTable.RefreshData();
		}
		else if(name.Equals("TableData/GuildExp.txt"))
		{
			geTable.upList = LitJson.JsonMapper.ToObject<List<GuildExpConfig>>(asset.text);
			geTable.RefreshData();
		}
		else if(name.Equals("TableData/GuildRight.txt"))
		{
			grTable.upList = LitJson.JsonMapper.ToObject<List<GuildRightConfig>>(asset.text);
			grTable.RefreshData();
		}
		else if(name.Equals("TableData/HeroSkill.txt"))
        {
			SkillTable.skillList = LitJson.JsonMapper.ToObject<List<SkillConfig>>(asset.text);
			SkillTable.RefreshData();
		}
        else if(name.Equals("TableData/Hero.txt"))
        {
			HeroTable.heroList = LitJson.JsonMapper.ToObject<List<HeroConfig>>(asset.text);
			HeroTable.RefreshData();
		}
		else if(name.Equals("TableData/Item.txt"))
        {
			ItemTable.itemList = LitJson.JsonMapper.ToObject<List<ItemConfig>>(asset.text);
			ItemTable.RefreshData();
		}
		else if(name.Equals("TableData/Stage.txt"))
		{
			StageTable.upList = LitJson.JsonMapper.ToObject<List<StageConfig>>(asset.text);
			StageTable.RefreshData();
		}
		else if(name.Equals("TableData/EnemyAndText.txt"))
		{
			EnemyTextTable.upList = LitJson.JsonMapper.ToObject<List<EnemyAndTextConfig>>(asset.text);
			EnemyTextTable.RefreshData();
		}
		else if(name.Equals("TableData/Fb.txt"))
		{
			FbTable.upList = LitJson.JsonMapper.ToObject<List<FbConfig>>(asset.text);
			FbTable.RefreshData();
		}
		else if(name.Equals("TableData/Title.txt"))
		{
			TableManager.titleTable.upList = LitJson.JsonMapper.ToObject<List<TitleConfig>>(asset.text);
			titleTable.RefreshData();
		}
		else if(name.Equals("TableData/Vip.txt"))
		{
			TableManager.vipTable.upList = LitJson.JsonMapper.ToObject<List<VipConfig>>(asset.text);
			vipTable.RefreshData();
		}
		else if(name.Equals("TableData/Pay.txt"))
		{
			TableManager.payTable.upList = LitJson.JsonMapper.ToObject<List<PayConfig>>(asset.text);
			payTable.RefreshData();
		}
		else if(name.Equals("TableData/PlayerExp.txt"))
		{
			PlayerExpTable.upList = LitJson.JsonMapper.ToObject<List<PlayerExpConfig>>(asset.text);
			PlayerExpTable.RefreshData();
		}
		else if(name.Equals("TableData/Halo.txt"))
		{
			HaloTable.list = LitJson.JsonMapper.ToObject<List<HaloConfig>>(asset.text);
			HaloTable.RefreshData();
		}
		else if(name.Equals("TableData/Qualifications.txt"))
		{
			QualificationsTabel.quaList = LitJson.JsonMapper.ToObject<List<QualificationsConfig>>(asset.text);
			QualificationsTabel.RefreshData();
		}
		else if(name.Equals("TableData/QuaLvUp.txt"))
		{
			QuaLvUpTable.upList = LitJson.JsonMapper.ToObject<List<QuaLvUpConfig>>(asset.text);
			QuaLvUpTable.RefreshData();
		}
		else if(name.Equals("TableData/Rank.txt"))
		{
			// This branch only assigns the list and calls nothing further; the same holds for the
			// HeroSkin, ChildName, DailyTaskDrop, SevenDay and ActivityList branches.
			RankTabel.rankList = LitJson.JsonMapper.ToObject<List<RankConfig>>(asset.text);
		}
		else if(name.Equals("TableData/HeroExp.txt"))
		{
			HeroExpTable.expList = LitJson.JsonMapper.ToObject<List<HeroExpConfig>>(asset.text);
			HeroExpTable.RefreshData();
		}
		else if (name.Equals("TableData/HeroSkin.txt"))
		{
			HeroSkinTable.skinList = LitJson.JsonMapper.ToObject<List<HeroSkinConfig>>(asset.text);
		}
		else if (name.Equals("TableData/Girl.txt"))
		{
			GirlTable.list = LitJson.JsonMapper.ToObject<List<GirlConfig>>(asset.text);
			GirlTable.RefreshData();
		}
		else if (name.Equals("TableData/GirlSkin.txt"))
		{
			GirlSkinTable.list = LitJson.JsonMapper.ToObject<List<GirlSkinConfig>>(asset.text);
			GirlSkinTable.RefreshData();
		}
		else if (name.Equals("TableData/GirlSkill.txt"))
		{
			GirlSkillTable.list = LitJson.JsonMapper.ToObject<List<GirlSkillConfig>>(asset.text);
			GirlSkillTable.RefreshData();
		}
		else if (name.Equals("TableData/GirlSkillExp.txt"))
		{
			GirlSkillExpTable.list = LitJson.JsonMapper.ToObject<List<GirlSkillExpConfig>>(asset.text);
			GirlSkillExpTable.RefreshData();
		}
		else if (name.Equals("TableData/GirlConferring.txt"))
		{
			GirlConferringTable.list = LitJson.JsonMapper.ToObject<List<GirlConferringConfig>>(asset.text);
			GirlConferringTable.RefreshData();
		}
		else if (name.Equals("TableData/Building.txt"))
		{
			BuildingTable.buildingList = LitJson.JsonMapper.ToObject<List<BuildingConfig>>(asset.text);
			BuildingTable.RefreshData();
		}
		else if (name.Equals("TableData/BuildingVisit.txt"))
		{
			BuildingVisitTable.visitList = LitJson.JsonMapper.ToObject<List<BuildingVisitConfig>>(asset.text);
			BuildingVisitTable.RefreshData();
		}
		else if (name.Equals("TableData/Child.txt"))
		{
			ChildTable.list = LitJson.JsonMapper.ToObject<List<ChildConfig>>(asset.text);
			ChildTable.RefreshData();
		}
		else if (name.Equals("TableData/ChildDegree.txt"))
		{
			ChildDegreeTable.list = LitJson.JsonMapper.ToObject<List<ChildDegreeConfig>>(asset.text);
			ChildDegreeTable.RefreshData();
		}
		else if (name.Equals("TableData/ChildLvUp.txt"))
		{
			ChildLvUpTable.list = LitJson.JsonMapper.ToObject<List<ChildLvUpConfig>>(asset.text);
			ChildLvUpTable.RefreshData();
		}
		else if (name.Equals("TableData/ChildName.txt"))
		{
			ChildNameTable.nameList = LitJson.JsonMapper.ToObject<List<ChildNameConfig>>(asset.text);
		}
		else if (name.Equals("TableData/Prison.txt"))
		{
			PrisonTable.prisonList = LitJson.JsonMapper.ToObject<List<PrisonConfig>>(asset.text);
			PrisonTable.RefreshData();
		}
        else if (name.Equals("TableData/NewPlayer.txt"))
        {
            NewPlayerTable.upList = LitJson.JsonMapper.ToObject<List<NewPlayerConfig>>(asset.text);
            NewPlayerTable.RefreshData();
        }
        else if (name.Equals("TableData/Mission.txt"))
		{
			MissionTable.missionList = LitJson.JsonMapper.ToObject<List<MissionConfig>>(asset.text);
			MissionTable.RefreshData();
		}
		else if (name.Equals("TableData/YaMen.txt"))
		{
			YaMenTable.YamenList = LitJson.JsonMapper.ToObject<List<YamenConfig>>(asset.text);
			YaMenTable.RefreshData();
		}
		else if (name.Equals("TableData/Signin.txt"))
		{
			SigninTable.signinList = LitJson.JsonMapper.ToObject<List<SigninConfig>>(asset.text);
			SigninTable.RefreshData();
		}
		else if (name.Equals("TableData/DailyTask.txt"))
		{
			DailyTaskTable.dailyTaskList = LitJson.JsonMapper.ToObject<List<DailyTaskConfig>>(asset.text);
			DailyTaskTable.RefreshData();
		}
		else if (name.Equals("TableData/DailyTaskDrop.txt"))
		{
			DailyTaskDropTable.dropList = LitJson.JsonMapper.ToObject<List<DailyTaskDropConfig>>(asset.text);
		}
		else if (name.Equals("TableData/Achievement.txt"))
		{
			AchievementTable.AchievementList = LitJson.JsonMapper.ToObject<List<AchievementConfig>>(asset.text);
			AchievementTable.RefreshData();
			// CreatGrouping is called only for this table, and only after its RefreshData has run.
			AchievementTable.CreatGrouping();
		}
		else if (name.Equals("TableData/MainTask.txt"))
		{
			MainTaskTable.taskList = LitJson.JsonMapper.ToObject<List<MainTaskConfig>>(asset.text);
			MainTaskTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityTask.txt"))
		{
			ActivityTaskTable.list = LitJson.JsonMapper.ToObject<List<ActivityTaskConfig>>(asset.text);
			ActivityTaskTable.RefreshData();
		}
		else if (name.Equals("TableData/Activity.txt"))
		{
			ActivityTable.upList = LitJson.JsonMapper.ToObject<List<ActivityConfig>>(asset.text);
			ActivityTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityHero.txt"))
		{
			ActivityHeroTable.ahList = LitJson.JsonMapper.ToObject<List<ActivityHeroConfig>>(asset.text);
			ActivityHeroTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityLimitReward.txt"))
		{
			ActivityLimitRewardTable.upList = LitJson.JsonMapper.ToObject<List<ActivityLimitRewardConfig>>(asset.text);
			ActivityLimitRewardTable.RefreshData();
		}
		else if (name.Equals("TableData/Cabinet.txt"))
		{
			CabinetTable.cabinetList = LitJson.JsonMapper.ToObject<List<CabinetConfig>>(asset.text);
			CabinetTable.RefreshData();
		}
		else if (name.Equals("TableData/CabinetReward.txt"))
		{
			CabinetRewardTable.rewardList = LitJson.JsonMapper.ToObject<List<CabinetRewardConfig>>(asset.text);
			CabinetRewardTable.RefreshData();
		}
		else if (name.Equals("TableData/University.txt"))
		{
			UniversityTable.universityList = LitJson.JsonMapper.ToObject<List<UniversityConfig>>(asset.text);
			UniversityTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityHeroList.txt"))
		{
			ActivityHeroListTable.upList = LitJson.JsonMapper.ToObject<List<ActivityHeroListConfig>>(asset.text);
			ActivityHeroListTable.RefreshData();
		}
		else if (name.Equals("TableData/SevenDay.txt"))
		{
			SevenDayTable.upList = LitJson.JsonMapper.ToObject<List<SevenDayConfig>>(asset.text);
		}
		else if (name.Equals("TableData/ActivityRechargeQuota.txt"))
		{
			ActivityRechargeQuotaTable.upList = LitJson.JsonMapper.ToObject<List<ActivityRechargeQuotaConfig>>(asset.text);
			ActivityRechargeQuotaTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityRechargeDay.txt"))
		{
			ActivityRechargeDayTable.upList = LitJson.JsonMapper.ToObject<List<ActivityRechargeDayConfig>>(asset.text);
			ActivityRechargeDayTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityList.txt"))
		{
			ActivityList.upList = LitJson.JsonMapper.ToObject<List<ActivityListConfig>>(asset.text);
		}
		else if(name.Equals("TableData/Salelist.txt"))
        {
			SaleListTable.upList = LitJson.JsonMapper.ToObject<List<SaleListTableconfig>>(asset.text);
			SaleListTable.RefreshData();
		}
		else if (name.Equals("TableData/ActivityAccount.txt"))
		{
			ActivityAccountTable.upList = LitJson.JsonMapper.ToObject<List<ActivityAccountConfig>>(asset.text);
			ActivityAccountTable.RefreshData();
		}
		else if (name.Equals("TableData/Shop.txt"))
		{
			ShopTable.upList = LitJson.JsonMapper.ToObject<List<ShopConfig>>(asset.text);
			ShopTable.RefreshData();
		}
    }

	
	//可能需要处理表中的数据 数据类型转换
	static string ImportIntToStr(int input)
	{
		// Used when a JSON integer targets a string field, e.g. 42 becomes "42".
		return input.ToString();
	}

	static string ImportDoubleToStr(double input)
	{
		// Used when a JSON number with a fraction targets a string field. double.ToString follows
		// the current culture, so 1.5 may become "1.5" or "1,5".
		return input.ToString();
	}

	/// <summary>
	/// Used when a JSON string targets an int field. null or "" gives 0 and "12" gives 12. Text
	/// that int.Parse rejects, such as "abc", "3.5" or an out-of-range "99999999999", logs an error
	/// and also gives 0, so a bad cell never stops the table from loading.
	/// </summary>
	static int ImportStrToInt(string str)
	{
		if (string.IsNullOrEmpty(str))
		{
			return 0;
		}

		int ret = 0;
		try
		{
			ret = int.Parse(str);
		}
		catch (System.Exception)
		{
			ret = 0;
			Debug.LogError("ImportStrToInt Error: " + str);
		}
		return ret;
	}
	static int ImportDoubleToInt(double d)
	{
		// Used when a JSON number with a fraction targets an int field; the cast truncates toward
		// zero, so 3.9 becomes 3 and -3.9 becomes -3.
		return (int)d;
	}
	static float ImportDoubleToFloat(double d)
	{
		// Used for float fields; narrowing may lose precision, so a value like 0.1 is stored as
		// the nearest float.
		return (float)d;
	}

    /// <summary>
    /// Loads the tables one after another on the main thread. Importers are global to LitJson, so
    /// any other JsonMapper use while this runs also gets these conversions.
    /// </summary>
    static IEnumerator CorLoadBase(LoadTableCallback callback)
    {
        // A single async-data object is reused for every table and released once after the loop.
        ResourceManager.AsyncLoadObjectData asyncData = ResourceManager.AsyncLoadObjectData.Create();
		StringBuilder sb = new StringBuilder();

		List<string> tables = new List<string>();
		InitAllTables(tables);

		// Importers are keyed by source and target type, e.g. <string, int> turns a JSON string
		// into an int field. They must be in place before the first ConvertToClass call.
		LitJson.JsonMapper.RegisterImporter<int, string>(ImportIntToStr);
		LitJson.JsonMapper.RegisterImporter<double, string>(ImportDoubleToStr);
		LitJson.JsonMapper.RegisterImporter<string, int>(ImportStrToInt);
		LitJson.JsonMapper.RegisterImporter<double, int>(ImportDoubleToInt);
		LitJson.JsonMapper.RegisterImporter<double, float>(ImportDoubleToFloat);
		//遍历表格列表 加载所有表格
		for (int i=0; i<tables.Count; i++)
		{
			// The shared object is reset before each table, because the loop below reads its
			// m_isFinish and m_obj for this table only.
			asyncData.Reset();
			// The loader's coroutine is stepped by hand instead of being started, so this
			// coroutine can check the finish flag after every step.
			IEnumerator iter = ResourceManager.Instance.LoadResourceAsync(tables[i], asyncData, null, true);
			while(true)
            {
				// MoveNext's return value is ignored and completion is judged only by m_isFinish.
				// A load that finishes on its first step therefore exits before any frame is
				// yielded.
				iter.MoveNext();
				if (asyncData.m_isFinish)
					break;
				// Progress is reported with a fixed 0.07 on each waiting step, after the finish
				// check, so a table that finishes on its first step reports nothing.
				StateLogin.Instance.UpdateProgress(0.07f);
				// Yielding the inner coroutine's current value lets Unity honor whatever it waits
				// on before the next MoveNext.
				yield return iter.Current;
            }
		

			//解析表格到数据结构中
			TextAsset asset = asyncData.m_obj as TextAsset;
			// The Unity object check fails both for null and for an object that is not a
			// TextAsset, since the as cast yields null. Only such tables are added to the failure
			// text.
			if (asset)
			{
				try
				{
					// Exceptions are caught per table, so one malformed file is logged under its
					// asset name and the remaining tables still load.
					ConvertToClass(tables[i], asset);
				}
				catch (System.Exception e)
				{
					Debug.LogError("表[" + asset.name + "]加载出错\n" + e.Message);
				}
			}
			else
			{
				// Entries are appended back to back, e.g. two misses give
				// "Failed:TableData/Shop.txtFailed:TableData/Vip.txt".
				sb.AppendFormat("Failed:{0}", tables[i]);
			}
		}

		// Runs only after the last table is parsed, since ConvertToClass depends on the importers;
		// this removes every custom importer, not just those added above.
		LitJson.JsonMapper.UnregisterImporters();

		asyncData.Release();
		// Invoked once at the end with the accumulated failure text, which is empty when no asset
		// was missing.
		callback(sb.ToString());
    }
}
