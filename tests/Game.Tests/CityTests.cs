using UnityEngine;
using Xunit;

/// <summary>
/// The main city and the windows it opens (profile, production, affairs, settings, help), clicked as a
/// player does, against the server stand-in.
/// </summary>
public class CityTests
{
    /// <summary>
    /// Formats language-table entry id with args, so expected texts are built from the same table
    /// the game reads and do not hard-code any wording.
    /// </summary>
    static string Lang(int id, params object[] args) { return TableManager.LangTable.GetLang(id, args); }

    /// <summary>To the main city, once the loading screen has closed (the start-up replies are in).</summary>
    static GameRun City(GameServer.Server server = null)
    {
        // A null server is passed on to GameRun as it stands; only
        // MainCityShowsThePlayersStockAndTurnsAwayLockedBuildings builds and seeds its own.
        GameRun run = new GameRun(server).ToMainCity();
        // Waits up to 10 for the clone of UISceneLoading to disappear, and fails with a dump of
        // the screen if it never does.
        Assert.True(PlayerLoop.RunUntil(() => Program.FindTarget("UISceneLoading(Clone)") == null, 10, true), run.Screen());
        return run;
    }

    static void AssertHud(GameRun run, string text)
    {
        // The HUD clone must appear within 2 and its label must read exactly "showLabel: " plus
        // the text, so a HUD with another message still fails.
        Assert.True(run.WaitFor(2, "UI_ProgressHUD(Clone)") != null, run.Screen());
        Assert.Contains("showLabel: " + text, run.Screen());
    }

    [Fact]
    public void MainCityShowsThePlayersStockAndTurnsAwayLockedBuildings()
    {
        // Set before City so the start-up replies already carry these stocks, which the four
        // labels below must show.
        GameServer.Server server = new GameServer.Server();
        server.Player.Money = 1234;
        server.Player.Food = 567;
        server.Player.Soldier = 89;
        server.Player.Diamond = 12;
        using (GameRun run = City(server))
        {
            string screen = run.Screen();
            Assert.Contains("CoinVal: 1234", screen);
            Assert.Contains("LiangVal: 567", screen);
            Assert.Contains("BingVal: 89", screen);
            Assert.Contains("GoldVal: 12", screen);

            // Level 1: the alliance opens at level 6, the banquet at 5.
            run.Click("UIMain(Clone)/Guild");
            // The expected HUD text is entry 859 filled with the level description of row 6 of the
            // experience table, the alliance's opening level.
            AssertHud(run, Lang(859, Lang(TableManager.PlayerExpTable.dic[6].PlayerLvDes)));
            run.Click("UIMain(Clone)/YanHui");
            // The banquet is refused without a HUD check here: the test only requires that no
            // party list was created.
            Assert.Null(UI_PartyList.GetInstance());

            run.Click("UIMain(Clone)/UserIcon");
            Assert.True(run.WaitFor("UI_PlayerInfo(Clone)") != null, run.Screen());
        }
    }

    [Fact]
    public void OfficePromotionNeedsTheLevelsExperienceAndATitleCanBeWorn()
    {
        using (GameRun run = City())
        {
            run.Click("UIMain(Clone)/UserIcon");
            run.Click("UI_PlayerInfo(Clone)/UpgradeBtn");
            Assert.True(run.WaitFor("UI_PlayerLevelUp(Clone)") != null, run.Screen());
            run.Click("UI_PlayerLevelUp(Clone)/UpgradeBtn");
            AssertHud(run, Lang(898));
            // The refused promotion must not reach the server, so its level is still 1.
            Assert.Equal(1, run.Server.Player.Level);

            // 150 experience: level 1 takes 100, 50 stay.
            run.Server.Player.Exp = 150;
            // Both the server record and the client's copy are raised, since the first attempt was
            // refused with the client and server each holding their own value.
            PropStatic.userInfo.Exp = 150;
            run.Click("UI_PlayerLevelUp(Clone)/UpgradeBtn");
            Assert.True(run.WaitFor("UI_PlayerLevelUpResult(Clone)") != null, run.Screen());
            Assert.Equal(2, run.Server.Player.Level);
            // Client and server must agree after the reply: level 2 on both sides.
            Assert.Equal(2, PropStatic.userInfo.Level);
            Assert.Equal(50UL, PropStatic.userInfo.Exp);
            // The shown office is LangTable.TextBai followed by the description of level 2 from
            // the experience table.
            Assert.Contains("office: " + LangTable.TextBai + Lang(TableManager.PlayerExpTable.dic[2].PlayerLvDes), run.Screen());

            run.Click("UI_PlayerInfo(Clone)/UserPic");
            Assert.True(run.WaitFor("UI_PlayerChangeTitle(Clone)") != null, run.Screen());
            run.Click("ItemTmp(Clone)/CheckBg");
            run.Click("UI_PlayerChangeTitle(Clone)/ChangeTitle");
            // The result of RunUntil is not asserted, so a title that never arrives within 5 is
            // reported by the two equality checks below.
            PlayerLoop.RunUntil(() => PropStatic.userInfo.Title == 20001, 5, true);
            Assert.Equal(20001u, PropStatic.userInfo.Title);
            Assert.Equal(20001, run.Server.Player.Title);
        }
    }

    [Fact]
    public void ProductionCollectsByAttributeUntilTheUsesRunOutThenAsksForTheRestoringItem()
    {
        using (GameRun run = City())
        {
            run.Click("UIMain(Clone)/HuaAn");
            Assert.True(run.WaitFor("UI_ProduceView(Clone)") != null, run.Screen());
            run.Wait(1);
            // "3/3" is the number of uses left out of the maximum, read before any collect.
            Assert.Contains("moneyTitle: " + Lang(LangKey.UIAffair_JingYingShangChan, "3/3"), run.Screen());

            // Silver comes from intelligence (10); soldiers from charm, paid with as much grain.
            run.Click("UI_ProduceView(Clone)/moneyBtn");
            run.Wait(1);
            // The run starts at 10000, so one collect by intelligence 10 gives 10000 + 10 = 10010.
            Assert.Equal(10010UL, PropStatic.userInfo.Money);
            run.Click("UI_ProduceView(Clone)/soldierBtn");
            run.Wait(1);
            Assert.Equal(10010UL, PropStatic.userInfo.Soldier);
            // The same 10 is paid in grain, 10000 - 10 = 9990, and the server's record must match
            // the client's.
            Assert.Equal(9990UL, PropStatic.userInfo.Food);
            Assert.Equal(9990UL, run.Server.Player.Food);

            run.Click("UI_ProduceView(Clone)/moneyBtn");
            run.Wait(1);
            run.Click("UI_ProduceView(Clone)/moneyBtn");
            run.Wait(1);
            // Three collects of 10 in all: 10000 + 3 × 10 = 10030; the button then offers
            // restoring instead of collecting.
            Assert.Equal(10030UL, run.Server.Player.Money);
            Assert.Contains("mBtnLab: " + Lang(LangKey.UIAffair_HuiFu), run.Screen());
            // With no use left the title shows a countdown in place of the "3/3" count.
            Assert.Contains("moneyTitle: " + Lang(LangKey.UIAffair_JingYingShangChan, "00:09:5"), run.Screen());

            // No use left and none of item 11.
            run.Click("UI_ProduceView(Clone)/moneyBtn");
            AssertHud(run, Lang(LangKey.UIAffair_NoTheItem));
            // The refused fourth collect leaves money at 10030 on the server.
            Assert.Equal(10030UL, run.Server.Player.Money);
        }
    }

    [Fact]
    public void AffairsGiveTheirItemOrExperienceAndTheTokenIsAskedForOnceTheyAreDone()
    {
        using (GameRun run = City())
        {
            run.Click("UIMain(Clone)/ZhengJi");
            Assert.True(run.WaitFor("UI_ArrairView(Clone)") != null, run.Screen());
            run.Wait(1);
            run.Click("UI_ArrairView(Clone)/chooseItemBtn");
            run.Wait(1);
            Assert.Equal(10100UL, PropStatic.userInfo.Money);
            Assert.Equal(10100UL, run.Server.Player.Money);
            run.Click("UI_ArrairView(Clone)/chooseExpBtn");
            run.Wait(1);
            // The experience pick gives 10 experience to a player who had none.
            Assert.Equal(10UL, PropStatic.userInfo.Exp);
            run.Click("UI_ArrairView(Clone)/chooseItemBtn");
            run.Wait(1);
            // Three picks (item, experience, item) leave no affair available, so the token button
            // is the next step.
            Assert.Equal(0, PropStatic.propCollection.affairData.OperationInfo.TimesAvailable);

            run.Click("UI_ArrairView(Clone)/PropButton");
            AssertHud(run, Lang(LangKey.UIAffair_NoTheItem));
        }
    }

    [Fact]
    public void SettingsToggleTheSoundsAndTheHelpTurnsItsPages()
    {
        using (GameRun run = City())
        {
            run.Click("UIMain(Clone)/setupBg");
            Assert.True(run.WaitFor("UISetting(Clone)") != null, run.Screen());
            run.Click("UISetting(Clone)/BgPic");
            run.Click("UISetting(Clone)/Pic");
            // Both sounds were clicked off, so each key is 0; the default of 1 makes a missing key
            // fail the check.
            Assert.Equal(0, PlayerPrefs.GetInt("GameBGSound", 1));
            Assert.Equal(0, PlayerPrefs.GetInt("GameSound", 1));
            Assert.True(SoundManage.Instance.StopBGSound);
            Assert.Contains("BgPic [sprite off]", run.Screen());
            run.Click("UISetting(Clone)/BgPic");
            // A second click on BgPic turns the background sound back on; the default is now 0 so
            // a missing key fails.
            Assert.Equal(1, PlayerPrefs.GetInt("GameBGSound", 0));
            run.Click("UISetting(Clone)/kefuBtn");
            Assert.True(run.WaitFor("UISettingKeFu(Clone)") != null, run.Screen());
            run.Click("UISettingKeFu(Clone)/closeBtn");
            run.Click("UISetting(Clone)/closeBtn");

            run.Click("UIMain(Clone)/helpBg");
            Assert.True(run.WaitFor("UIHelpView(Clone)") != null, run.Screen());
            run.Click("UIHelpView(Clone)/nextBtn");
            // Close is clicked four times, then the window must be gone within half a second.
            for (int i = 0; i < 4; i++) run.Click("UIHelpView(Clone)/closeBtn");
            Assert.Null(run.WaitFor(0.5f, "UIHelpView(Clone)"));
        }
    }

    [Fact]
    public void EachProgressHudClosesItself()
    {
        using (GameRun run = City())
        {
            // Timeline: first at 0 for 1, second at 0.5 for 1; at 1.2 first is gone and second
            // stays until 1.5, so at 1.7 no HUD remains.
            UI_ProgressHUD.ShowHud("first", 1f);
            run.Wait(0.5f);
            UI_ProgressHUD.ShowHud("second", 1f);
            run.Wait(0.7f);
            Assert.DoesNotContain("showLabel: first", run.Screen());
            Assert.Contains("showLabel: second", run.Screen());
            run.Wait(0.5f);
            Assert.DoesNotContain("UI_ProgressHUD", run.Screen());
        }
    }
}
