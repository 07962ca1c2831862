/*
 * TableManager.LoadBase runs as a coroutine on a bare MonoBehaviour, with frames pumped until its
 * callback gives a failure text, where an empty text means success. The first test to call
 * EnsureLoaded does the load. Every later test in the collection reuses the tables and the saved
 * result. The parse test resets the engine, corrupts HeroSkin.txt and loads again. It checks that
 * an error naming the file is logged while the load still ends with empty text, then restores the
 * file and resets once more so the good data is read again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// TableManager.LoadBase as StateLogin runs it: a coroutine on the main behaviour, driven by frames, reading
// Resources/TableData (copied beside the tests); then the lookups each kind of table offers.
// Alone, because the parse test resets the engine (its Resources cache) and rewrites a data file.
[CollectionDefinition("TableData", DisableParallelization = true)]
public class TableDataCollection { }

[Collection("TableData")]
public class TablesLoadTests
{
    /// <summary>
    /// An empty behaviour whose only job is to host the coroutine.
    /// </summary>
    class Runner : MonoBehaviour { }

    /// <summary>
    /// null until the first load, then the text the callback gave. It is static, so the tables are
    /// loaded once for the whole collection.
    /// </summary>
    static string s_Loaded;

    static string LoadBase()
    {
        // The host object is named "MainGame", matching the name the game uses.
        GameObject go = new GameObject("MainGame");
        Runner runner = go.AddComponent<Runner>();
        string result = null;
        TableManager.LoadBase(runner, msg => result = msg);
        // The callback's message ends the wait. RunUntil pumps frames for up to 30 and fails the
        // test if the callback never ran.
        Assert.True(PlayerLoop.RunUntil(() => result != null, 30f, false));
        return result;
    }

    static void EnsureLoaded()
    {
        if (s_Loaded == null)
            s_Loaded = LoadBase();
        // Checked on every call, so a failed first load fails each test that uses the tables.
        Assert.Equal(string.Empty, s_Loaded);
    }

    [Fact]
    public void LoadBaseLoadsEveryTableWithEmptyFailureText()
    {
        EnsureLoaded();
        Assert.Equal(30, TableManager.HeroTable.heroDic.Count);
        Assert.Equal(10, TableManager.PlayerExpTable.dic.Count);
        Assert.Equal("Connection lost. Please log in again.", TableManager.LangTable.GetLang(892));
    }

    [Fact]
    public void TablesIndexedById()
    {
        EnsureLoaded();
        // Hero names are language ids, resolved through LangTable.
        Assert.Equal("Scholar", TableManager.LangTable.GetLang(TableManager.HeroTable.GetHeroInfoOnId(1).Name));
        Assert.Equal(new[] { 1, 2, 3, 4 }, HeroTable.CreatQuaList(2));
        Assert.Equal(4, HeroTable.HeroAllBasicQualification(2));
        Assert.Equal(4, TableManager.ItemTable.MyItemForId(ItemTable.ItemID_Diamond).ID);
        Assert.Equal(20001, TableManager.titleTable.dic[20001].ID);
        Assert.Equal(200UL, TableManager.HeroExpTable.GetExpOnLv(2));
        // A level with no row gives 0 experience rather than throwing.
        Assert.Equal(0UL, TableManager.HeroExpTable.GetExpOnLv(99));
        Assert.True(TableManager.StageTable.dic.ContainsKey(6));
    }

    [Fact]
    public void TablesScannedOrGroupedOtherwise()
    {
        EnsureLoaded();
        Assert.Equal(3, TableManager.RankTabel.GetRankOnRankId(3).ID);
        Assert.Equal(1, TableManager.RankTabel.GetRankOnRankId(99).ID);     // falls back to the first row
        Assert.Equal(30, TableManager.payTable.GetPayCfgById(7).Rmb);        // month card
        Assert.Equal(2, TableManager.vipTable.GetVipCfg(2).Level);
        // A VIP level with no row gives null.
        Assert.Null(TableManager.vipTable.GetVipCfg(9));
        Assert.Equal(100, TableManager.ChildLvUpTable.ExpMaxOnLv(5));
        Assert.Equal(20, TableManager.ChildLvUpTable.ExpMaxOnLv(50));       // no range covers it
        Assert.Equal(2, TableManager.AchievementTable.achGroupDic[5].Count);
        Assert.Single(TableManager.NewPlayerTable.upDic[14]);
        Assert.Equal(7, TableManager.SevenDayTable.upList.Count);
        Assert.NotEmpty(TableManager.ChildNameTable.nameList);
    }

    [Fact]
    public void LanguageLookups()
    {
        EnsureLoaded();
        Assert.Equal("Level up", TableManager.LangTable.GetLang(LangKey.UIHero_ShengJi));
        Assert.Equal("Price: 30", TableManager.LangTable.GetLang(562, 30));
        // ColorLang puts the colour prefix before the formatted text and LangTable.E after it.
        Assert.Equal(LangTable.TextBai + "Power: 5" + LangTable.E, TableManager.LangTable.ColorLang(358, LangTable.TextBai, 5));
        Assert.Equal("123456", TableManager.LangTable.GetLang(123456));      // missing id shows the number
    }

    [Fact]
    public void EveryLangKeyHasALanguageRow()
    {
        EnsureLoaded();
        var missing = new System.Collections.Generic.List<string>();
        // Each public static field of LangKey is read as an int id. Missing ids are collected
        // first so one failure lists them all.
        foreach (System.Reflection.FieldInfo f in typeof(LangKey).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
        {
            int id = (int)f.GetValue(null);
            if (TableManager.LangTable.GetLang(id) == id.ToString())   // a missing id shows its number
                missing.Add(f.Name + " " + id);
        }
        Assert.Empty(missing);
    }

    [Fact]
    public void FileThatFailsToParseIsLoggedAndTheLoadGoesOn()
    {
        EnsureLoaded();
        string file = Path.Combine(AppContext.BaseDirectory, "Resources", "TableData", "HeroSkin.txt");
        string saved = File.ReadAllText(file);
        string logged = null;
        // Only error logs that mention HeroSkin are kept, so other log output cannot satisfy the
        // check.
        Application.LogCallback onLog = (msg, stack, type) => { if (type == LogType.Error && msg.Contains("HeroSkin")) logged = msg; };
        Application.logMessageReceived += onLog;
        try
        {
            // Without this reset the cached TextAsset would be read instead of the corrupted file.
            PlayerLoop.Reset();     // drops Resources' cached TextAssets
            File.WriteAllText(file, "[{\"ID\":1,");
            // The load still ends with empty text: a file that fails to parse is logged, not
            // returned as a failure.
            Assert.Equal(string.Empty, LoadBase());
        }
        finally
        {
            Application.logMessageReceived -= onLog;
            File.WriteAllText(file, saved);
            // The second reset drops the corrupted TextAsset so later loads read the restored
            // file.
            PlayerLoop.Reset();
        }
        Assert.NotNull(logged);
        // The language table still loads although HeroSkin failed.
        Assert.Equal("Connection lost. Please log in again.", TableManager.LangTable.GetLang(892));
    }
}
