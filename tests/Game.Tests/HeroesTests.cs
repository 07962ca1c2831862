/*
 * UI tests that drive hero features from the main city by clicking objects by name, then check
 * both the server's player state and the text dump from run.Screen(). Every test opens its own
 * GameRun in a using block. Several tests set server state first, such as hero level, rank, items,
 * diamonds or the learning timer, so that one specific case shows on screen. Many assertions pair
 * a server field with the client's PropStatic.propHero.heroDic or a screen label, so a change has
 * to keep server and client in step. run.Screen() is the failure message of each WaitFor check, so
 * a missing object shows what was on screen instead.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Heroes: roster and training, the exile estate, the college seats, the activity hero exchange
/// (with the new-hero popup) and the bag's hero picker, each run from the main city against the server stand-in.
/// </summary>
public class HeroesTests
{
    /// <summary>From UIMain, the roster's first hero in the hero view (its level-up buttons shown).</summary>
    static void OpenTheFirstHero(GameRun run)
    {
        // Each WaitFor guard holds the next click until the list item or the hero view exists;
        // upLvBtn marks the hero view as ready for the callers' level-up clicks.
        run.Click("knightBg");
        Assert.True(run.WaitFor("HeroItem(Clone)") != null, run.Screen());
        run.Click("HeroItem(Clone)");
        Assert.True(run.WaitFor("upLvBtn") != null, run.Screen());
    }

    /// <summary>
    /// The asserted money means one level costs 50 of a starting 10000 silver. The same HeroState
    /// object is read after the skill click, so an unchanged Skills array shows the refused upgrade
    /// had no effect.
    /// </summary>
    [Fact]
    public void TrainingLevelsTheHeroUpForSilverAndRefusesASkillWithoutSkillExp()
    {
        using (GameRun run = new GameRun())
        {
            run.ToMainCity();
            OpenTheFirstHero(run);
            run.Click("upLvBtn");
            run.Wait(1);
            GameServer.HeroState hero = run.Server.Player.Hero(1);
            Assert.Equal(2, hero.Level);
            Assert.Equal(10000UL - 50, run.Server.Player.Money);
            Assert.Contains("levelLab: Level  2", run.Screen());

            // the skill tab's first upgrade: the new hero has no skill exp (server 772)
            run.Click("2");
            // upBtn belongs to the tab opened by clicking the object named 2. After the refusal
            // text appears, the skills must still be exactly 1 and 3.
            run.Click("upBtn");
            run.Wait(0.5f);
            Assert.Contains("Not enough skill exp.", run.Screen());
            Assert.Equal(new uint[] { 1, 3 }, hero.Skills);
        }
    }

    [Fact]
    public void UIMainsPowerIsTheHeroesSumAndRisesWithAHeroLevel()
    {
        // ToMainCity is chained on the constructor, so the power label is read from the first main
        // screen with the 30 seeded heroes.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("HEROES=30")).ToMainCity())
        {
            Assert.Contains("ShiLiLabel: Power: 1200", run.Screen());   // 30 heroes of 10 in each of the four
            OpenTheFirstHero(run);
            run.Click("upLvBtn");
            run.Wait(1);
            // Each back button is addressed through its parent view, so the hero view closes first
            // and then the list, returning to UIMain where the label is read.
            run.Click("UI_HeroView(Clone)/backBtn");
            run.Click("UI_HeroList(Clone)/backBtn");
            // Worked through: one level adds 2 to each of the four values, 4 × 2 = 8, so 1200
            // becomes 1208.
            Assert.Contains("ShiLiLabel: Power: 1208", run.Screen());   // +2 in each at talent level 1
        }
    }

    [Fact]
    public void TenLevelsAtOnceShowTheNewLevelAndSilverAndTheirDailyTaskIsClaimed()
    {
        // The 200000 seed pays for ten levels; the expected 180750 left means the ten levels cost
        // 19250 together.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("SILVER=200000")))
        {
            run.ToMainCity();
            OpenTheFirstHero(run);
            // After upLv10Btn, a single upLvBtn click is expected to take the hero from level 1 to
            // 11, so the first button switches the step to ten levels.
            run.Click("upLv10Btn");
            run.Click("upLvBtn");
            run.Wait(1);
            Assert.Equal(11, run.Server.Player.Hero(1).Level);
            Assert.Contains("levelLab: Level  11", run.Screen());
            Assert.Contains("moneyLab: 180750", run.Screen());

            // daily task 17 (ten hero levels) is done: the claimable task comes first
            run.Click("taskBg");
            run.Wait(1);
            // btn is the first task row's claim button; success is read as task 17 appearing in
            // the server's DailyTaken list.
            run.Click("btn");
            run.Wait(1);
            Assert.Contains(17U, run.Server.Player.DailyTaken);
        }
    }

    [Fact]
    public void ExileOpensAtThirtyHeroesAndARecallBeforeTimeNeedsDiamonds()
    {
        using (GameRun run = new GameRun())
        {
            run.ToMainCity();
            run.Click("LiuFang");
            run.Wait(0.3f);
            // With the default roster the estate is refused and only this notice shows.
            Assert.Contains("The exile estate opens at 30 retainers.", run.Screen());

            // 29 more heroes on the server; the roster's count label asks for them again
            for (uint id = 2; id <= 30; id++) run.Server.Player.Heroes.Add(new GameServer.HeroState { HeroID = id });
            run.Click("knightBg");
            run.Click("HnumLab");
            run.Wait(1);
            run.Click("backBtn");
            run.Click("LiuFang");
            Assert.True(run.WaitFor("UI_HeroExiledView(Clone)") != null, run.Screen());
            run.Wait(0.5f);
            run.Click("heroItem(Clone)");
            Assert.True(run.WaitFor("exiledBtn") != null, run.Screen());
            run.Click("exiledBtn");
            run.Click("ConfirmBtn");
            run.Wait(1);
            // The seat under key 1 must now hold a hero whose Exiled field is non-zero, and the
            // label counts one of two seats in use.
            GameServer.Seat seat = run.Server.Player.ExileSeats[1];
            Assert.NotEqual(0U, seat.HeroID);
            Assert.NotEqual(0UL, run.Server.Player.Hero(seat.HeroID).Exiled);
            Assert.Contains("Exile seats used: 1/2", run.Screen());

            // recalling with three days left costs 300 diamonds; the player has 100
            run.Wait(1.6f);
            run.Click("heroItem(Clone)");
            // ButtonLeft confirms the early recall; after the refusal the balance must still be
            // exactly 100.
            run.Click("ButtonLeft");
            run.Wait(0.5f);
            Assert.Contains("Not enough diamonds. Recharge?", run.Screen());
            Assert.Equal(100UL, run.Server.Player.Diamond);
        }
    }

    [Fact]
    public void CollegeSeatsAHeroAndAFinishedSeatGivesBookAndSkillExp()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server server = run.Server;
            // One learning second lets the seat finish within the 2.5 seconds waited after
            // seating, so the test need not wait out a real learning time.
            server.Player.LearningSeconds = 1;
            run.ToMainCity();
            run.Wait(3);
            run.Click("XueYuan");
            Assert.True(run.WaitFor("UI_CollegeView(Clone)") != null, run.Screen());
            run.Wait(0.5f);
            run.Click("heroItem(Clone)");
            Assert.True(run.WaitFor("exiledBtn") != null, run.Screen());
            run.Click("exiledBtn");
            run.Wait(0.5f);
            // The seat under key 1 is expected to hold hero 1, and the label counts one of two
            // seats.
            Assert.Equal(1U, server.Player.LearningSeats[1].HeroID);
            Assert.Contains("Seats in use: 1/2", run.Screen());

            run.Wait(2.5f);
            // Clicking the finished seat collects it: the seat is emptied to HeroID 0, and hero 1
            // gains 10 QuaExp and 100 SkillExp.
            run.Click("heroItem(Clone)");
            run.Wait(1);
            Assert.Equal(0U, server.Player.LearningSeats[1].HeroID);
            Assert.Equal(10U, server.Player.Hero(1).QuaExp);
            Assert.Equal(100UL, server.Player.Hero(1).SkillExp);

            // a seat for 50 diamonds, with none left
            server.Player.Diamond = 0;
            // Diamonds are set to 0 first, so the purchase confirmed with ButtonLeft is refused
            // and the seat count stays at 2.
            run.Click("addSeatBtn");
            run.Click("ButtonLeft");
            run.Wait(0.5f);
            Assert.Contains("Not enough diamonds. Recharge?", run.Screen());
            Assert.Equal(2, server.Player.LearningSeats.Count);
        }
    }

    [Fact]
    public void HeroExchangeGivesTheHeroForItsItemAndShowsTheNewHero()
    {
        // ITEMS=27:1 starts the player with one item 27, the item the exchange consumes.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("ITEMS=27:1")))
        {
            GameServer.Server server = run.Server;
            run.ToMainCity();
            run.Wait(3);
            // the activity bar's button of the hero exchange event (Activity row 6, Index 6)
            run.Click("Grid1/6");
            Assert.True(run.WaitFor("ExchangeObj(Clone)") != null, run.Screen());
            run.Click("itemBg");
            run.Click("ButtonLeft");
            // itemBg picks the exchange row and ButtonLeft confirms it; the popup that follows
            // names the new hero.
            Assert.True(run.WaitFor("UI_HeroGetAlert(Clone)") != null, run.Screen());
            Assert.Contains("nameLabel: General", run.Screen());
            // Hero 2 must exist on the server and in the client's heroDic, and the single item 27
            // must be spent down to 0.
            Assert.NotNull(server.Player.Hero(2));
            Assert.Equal(0UL, server.Player.Items[27]);
            Assert.True(PropStatic.propHero.heroDic.ContainsKey(2));
        }
    }

    [Fact]
    public void TheBagsHeroPickerUsesTheItemOnTheChosenHero()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server server = run.Server;
            run.ToMainCity();
            run.Wait(3);
            run.Click("bagBg");
            run.Wait(1);
            run.Click("DaoJu");
            run.Click("DragGoodBackground");        // item 13 (IsUse 1): its use opens the hero picker
            run.Click("UseBtn");
            Assert.True(run.WaitFor("UI_HeroSelect(Clone)") != null, run.Screen());
            Assert.Contains("nameLab: [f7ecd4FF]Scholar[-]", run.Screen());
            // huntBtn on the Scholar row opens the use dialog; AddBtn is pressed before FuncBtn
            // confirms the use.
            run.Click("huntBtn");
            Assert.True(run.WaitFor("UI_BagItemUse(Clone)") != null, run.Screen());
            run.Click("AddBtn");
            run.Click("FuncBtn");
            run.Wait(1);
            // Server and client both record 20 QuaExp for hero 1, item 13 is used up, and the
            // picker's row label now counts 0 tokens.
            Assert.Equal(20U, server.Player.Hero(1).QuaExp);
            Assert.Equal(0UL, server.Player.Items[13]);
            Assert.Equal(20UL, PropStatic.propHero.heroDic[1].QuaExp);
            Assert.Contains("huntNameLab: [f7ecd4FF]Merit token×0[-]", run.Screen());
        }
    }

    [Fact]
    public void AtTheLevelCapTheHeroRanksUpItsAuraLevelsUpAndItTakesItsOwnLook()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.Server server = run.Server;
            GameServer.HeroState hero = server.Player.Hero(1);
            hero.Level = 20;                        // rank 1's cap
            // The hero starts out wearing skin 7, which is also in its SkinList, so choosing its
            // own look later is a real change to 0.
            hero.SkinID = 7;
            hero.SkinList.Add(7);
            run.ToMainCity();
            run.Wait(3);
            OpenTheFirstHero(run);

            // the level button promotes; first without rank 1's items (221, 52, 53), then with them
            run.Click("upLvBtn");
            // At the cap the level button opens the rank-up alert instead of levelling. rankBtn is
            // pressed once with no items to get the refusal, then again after one of each of the
            // three items is put on the server.
            Assert.True(run.WaitFor("UI_HeroRankUpAlert(Clone)") != null, run.Screen());
            run.Click("rankBtn");
            run.Wait(0.5f);
            Assert.Contains("Not enough items.", run.Screen());
            foreach (uint item in new uint[] { 221, 52, 53 }) server.Player.Items[item] = 1;
            run.Click("rankBtn");
            Assert.True(run.WaitFor("UI_HeroRankSuccess(Clone)") != null, run.Screen());
            Assert.Contains("detailLabel#2: 20 → 30", run.Screen());   // the second detail line (screen numbers repeats)
            // The promotion moves the server's RankID from 1 to 2 and sets QuaExp to 100, and the
            // client's heroDic follows with rank 2.
            Assert.Equal(2U, hero.RankID);
            Assert.Equal(100U, hero.QuaExp);
            Assert.Equal(2, PropStatic.propHero.heroDic[1].RankID);

            // the aura tab: level 1 -> 2 in the aura popup, then the top level's notice
            run.Wait(2);
            // The tab named 3 holds the aura. The first upBtn lifts Halo to 2 and Mask closes its
            // popup; the second upBtn then gets the top-level notice, so 2 is the highest level
            // here.
            run.Click("3");
            run.Click("upBtn");
            Assert.True(run.WaitFor("UI_HeroHaloUpAlert(Clone)") != null, run.Screen());
            Assert.Contains("newLvLab: Lv:2", run.Screen());
            Assert.Equal(new uint[] { 2 }, hero.Halo);
            run.Click("Mask");
            run.Click("upBtn");
            run.Wait(0.5f);
            Assert.Contains("The aura is at its highest level.", run.Screen());

            // the skin tab: its second cell is the hero's own look (0)
            run.Click("4");
            // The cell is reached by index under skinGrid, and its OnClick handler is invoked
            // through SendMessage. useButton then applies the look, which must set SkinID to 0 on
            // both server and client.
            UnityEngine.Transform grid = Program.FindTarget("skinGrid").transform;
            grid.GetChild(1).gameObject.SendMessage("OnClick");
            run.Click("useButton");
            run.Wait(0.5f);
            Assert.Equal(0U, hero.SkinID);
            Assert.Equal(0, PropStatic.propHero.heroDic[1].SkinID);
        }
    }

    [Fact]
    public void AQualityReachingTheTopRanksCapHidesItsUpgradeButtons()
    {
        using (GameRun run = new GameRun())
        {
            GameServer.HeroState hero = run.Server.Player.Hero(1);
            hero.RankID = 6;                        // the top rank the alert knows: quality cap 30
            hero.Qualities[1] = 29;
            hero.QuaExp = 100;                      // one book upgrade
            run.ToMainCity();
            run.Wait(3);
            OpenTheFirstHero(run);
            Assert.True(run.WaitFor("qualiItem(Clone)") != null, run.Screen());
            run.Click("qualiItem(Clone)");
            Assert.True(run.WaitFor("UI_HeroQuaUpAlert(Clone)") != null, run.Screen());
            // The book row is mGrid's second child. Its upgradeBtn must be active before the
            // click, so its later absence is a real change.
            UnityEngine.Transform rows = Program.FindTarget("mGrid").transform;
            Assert.True(rows.GetChild(1).Find("upgradeBtn").gameObject.activeInHierarchy);
            rows.GetChild(1).Find("upgradeBtn").gameObject.SendMessage("OnClick");      // the book row
            run.Wait(1);
            // Worked through: 29 + 1 = 30 meets the rank's cap of 30, so afterwards FindTarget
            // must find no upgradeBtn anywhere.
            Assert.Equal(30, hero.Qualities[1]);
            Assert.Contains("nameLabel: Strength talent Lv.30", run.Screen());
            Assert.Null(Program.FindTarget("upgradeBtn"));
        }
    }
}
