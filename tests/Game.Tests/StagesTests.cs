/*
 * The tests play the campaign, the world boss dungeon and alliances by clicking named objects.
 * WaitFor waits for window clones to appear. The asserts check server state (run.Server.Player,
 * GuildState) and on-screen text. Shared helpers do the navigation: OpenStageFight reaches the
 * stage fight window, and CreateAlliance leaves a run in its own alliance hall. Several tests use
 * the same pattern for a refused action. They clear the server's hero list, click BattleBtn, put
 * the hero back and click again, which shows that the button works again after a refusal. Damage
 * checks follow one rule: a hero strikes for its multiplier times 40, and the HP screens show a
 * percentage of the boss's full HP.
 */
using Xunit;

/// <summary>Campaign stages, the world boss dungeon and alliances, played from UIMain against the server stand-in.</summary>
public class StagesTests
{
    [Fact]
    public void StageFightWinsTheSubStage()
    {
        using (GameRun run = new GameRun())
        {
            OpenStageFight(run);
            run.Click("StartBtn");
            // The 20 gives the fight time to play out before the result window appears.
            Assert.NotNull(run.WaitFor(20, "UI_LevelResult(Clone)"));
            run.Wait(1);
            // 10000 soldiers beat the 1000 of sub-stage 1 for 500 losses; sub-stage 2 has 1012.
            Assert.Equal(2, run.Server.Player.SubStage);
            string screen = run.Screen();
            Assert.Contains("Soldiers: 9500", screen);
            Assert.Contains("Soldiers: 1012", screen);
        }
    }

    [Fact]
    public void StageWithoutSoldiersIsRefused()
    {
        GameServer.Server server = new GameServer.Server();
        server.Player.Soldier = 0;
        using (GameRun run = new GameRun(server))
        {
            OpenStageFight(run);
            run.Click("StartBtn");
            run.Wait(1);
            // With no soldiers the fight is refused on screen and SubStage stays 1.
            Assert.Contains("loseTip1", run.Screen());
            Assert.Equal(1, run.Server.Player.SubStage);
        }
    }

    /// <summary>
    /// The route to a stage fight goes main city, GuanKa level map, Level1 dialog, then the
    /// dialog's Mask into UI_LevelFight. Clicking Mask is qualified by the dialog's clone name so
    /// the Mask inside that dialog is the one clicked.
    /// </summary>
    static void OpenStageFight(GameRun run)
    {
        run.ToMainCity();
        run.Wait(3);
        run.Click("GuanKa");
        Assert.NotNull(run.WaitFor("UI_LevelMain(Clone)"));
        run.Click("Level1");
        Assert.NotNull(run.WaitFor("UI_LevelDialog(Clone)"));
        run.Click("UI_LevelDialog(Clone)/Mask");
        Assert.NotNull(run.WaitFor("UI_LevelFight(Clone)"));
        run.Wait(3);
    }

    [Fact]
    public void CampaignBossTakesTheHerosStrike()
    {
        // Starting the server at stage 6 makes Level6, a boss stage, reachable on the map.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("STAGE=6")))
        {
            run.ToMainCity();
            run.Wait(3);
            run.Click("GuanKa");
            Assert.NotNull(run.WaitFor("UI_LevelMain(Clone)"));
            run.Click("Level6");
            Assert.NotNull(run.WaitFor("UI_LevelBoss(Clone)"));
            // At full HP the boss shows 100, so this figure is a percentage.
            Assert.Contains("Boss HP: 100", run.Screen());
            // a refused strike gives the battle button back
            run.Server.Player.StageHeroes.Clear();
            run.Click("BattleBtn");
            run.Wait(1);
            run.Server.Player.StageHeroes.Add(1);
            // hero 1 strikes for 50 x (10+10+10+10) of the boss's 5000
            run.Click("BattleBtn");
            Assert.NotNull(run.WaitFor(10, "UI_LevelResult(Clone)"));
            run.Wait(1);
            Assert.Equal(3000UL, run.Server.Player.EnemyLeft);
            Assert.Contains("Damage to Bandit chief: 2000", run.Screen());
            Assert.Contains("Boss HP: 60", run.Screen());
        }
    }

    [Fact]
    public void DungeonAttackTakesTheBossHpAndScores()
    {
        using (GameRun run = new GameRun())
        {
            run.ToMainCity();
            run.Wait(3);
            run.Click("FuBen");
            Assert.NotNull(run.WaitFor("UI_FuBenMain(Clone)"));
            run.Click("fightBg");
            Assert.NotNull(run.WaitFor("UI_FuBenFight(Clone)"));
            run.Wait(1);
            // a refused attack gives the battle button back
            run.Server.Player.WorldBossHeroes.Clear();
            run.Click("BattleBtn");
            run.Wait(1);
            run.Server.Player.WorldBossHeroes.Add(1);
            run.Click("BattleBtn");
            Assert.NotNull(run.WaitFor(10, "UI_FuBenResult(Clone)"));
            // hero 1 strikes for 100 x (10+10+10+10)
            Assert.Equal(16000UL, run.Server.Player.WorldBossHPLeft);
            Assert.Equal(400UL, run.Server.Player.FuBenScore);
            run.Wait(1);
            // Unlike the campaign boss, this screen shows the HP left as a plain number.
            Assert.Contains("Boss HP: 16000", run.Screen());
        }
    }

    [Fact]
    public void AllianceGateSearchJoinAndQuitCooldown()
    {
        using (GameRun run = new GameRun())
        {
            run.ToMainCity();
            run.Wait(3);
            // below level 6 the alliance stays shut
            run.Click("Guild");
            run.Wait(0.3f);
            // Below level 6, clicking Guild opens no window.
            Assert.Null(Program.FindTarget("UI_AllianceFirst(Clone)"));

            run.Server.Player.Level = 6;
            // The server record and the client copy are both raised so the two agree on the new
            // level.
            PropStatic.userInfo.Level = 6;
            run.Click("Guild");
            Assert.NotNull(run.WaitFor("UI_AllianceFirst(Clone)"));
            run.Click("Search");
            // Id 999 finds nothing. Id 101 is the searchable "Sea Wolves" alliance.
            run.Type("SearchInput", "999");
            run.Click("SearchBtn");
            run.Wait(0.5f);
            Assert.Contains("No such alliance", run.Screen());
            run.Type("SearchInput", "101");
            run.Click("SearchBtn");
            run.Wait(0.5f);
            Assert.Contains("Sea Wolves", run.Screen());
            // Applying joins at once: the hall opens, GuildID becomes 101 and the member count
            // reads 2/20.
            run.Click("ApplyBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceMain(Clone)"));
            run.Wait(1);
            Assert.Equal(101u, run.Server.Player.GuildID);
            Assert.Contains("Members: 2/20", run.Screen());

            // quitting: the hall closes at once and the next create is refused while the wait runs
            run.Click("SeePlayer");
            Assert.NotNull(run.WaitFor("UI_AllianceSeePlayer(Clone)"));
            run.Click("ExitBtn");
            // ButtonLeft confirms the quit in the message box that ExitBtn opens.
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Equal(0u, run.Server.Player.GuildID);
            Assert.Null(Program.FindTarget("UI_AllianceMain(Clone)"));
            run.Click("Guild");
            Assert.NotNull(run.WaitFor("UI_AllianceFirst(Clone)"));
            run.Click("Create");
            // Right after quitting, the wait blocks creating a new alliance.
            Assert.Contains("You cannot create an alliance yet.", run.Screen());
        }
    }

    /// <summary>A new run against the stand-in started at level 6 with 2000 diamonds.</summary>
    static GameRun AllianceRun()
    {
        // Level 6 opens alliances, and 2000 diamonds cover the creation cost, as the 1500 left
        // afterwards shows.
        return new GameRun(GameRun.ServerStartedWith("LEVEL=6", "DIAMONDS=2000"));
    }

    /// <summary>From UIMain: creates the alliance "Mine" and waits in its hall.</summary>
    static void CreateAlliance(GameRun run)
    {
        // CreateAlliance expects to start on UIMain and ends in UI_AllianceMain after a one-second
        // settle.
        run.Click("Guild");
        Assert.NotNull(run.WaitFor("UI_AllianceFirst(Clone)"));
        run.Click("Create");
        Assert.NotNull(run.WaitFor("UI_AllianceCreate(Clone)"));
        run.Type("NameInput", "Mine");
        run.Type("DescInput", "Hello");
        run.Click("CreateBtn");
        Assert.NotNull(run.WaitFor("UI_AllianceMain(Clone)"));
        run.Wait(1);
    }

    [Fact]
    public void AllianceHallDonationExchangeApplicantPostAndDisband()
    {
        using (GameRun run = AllianceRun())
        {
            run.ToMainCity();
            run.Wait(3);
            CreateAlliance(run);
            // The new guild is found by the player's GuildID so the test can read its funds,
            // members and bosses directly.
            GameServer.GuildState guild = run.Server.Player.Guilds.Find(g => g.GuildID == run.Server.Player.GuildID);
            // 2000 - 1500: creating the alliance cost 500 diamonds.
            Assert.Equal(1500UL, run.Server.Player.Diamond);

            // the first donation row costs nothing and gives 100 funds and 10 contribution
            run.Click("EveryDay");
            Assert.NotNull(run.WaitFor("UI_AllianceEveryDay(Clone)"));
            run.Click("BuildBtn");
            run.Wait(1);
            Assert.Equal(100UL, guild.Wealth);
            Assert.Contains("Donated", run.Screen());
            Assert.Contains("Funds: 100", run.Screen());
            run.Click("closeBtn");

            // 10 contribution does not buy the 100-contribution row
            run.Click("ExChange");
            Assert.NotNull(run.WaitFor("UI_AllianceExChange(Clone)"));
            run.Click("ChangeBtn");
            run.Wait(0.5f);
            // The exchange row is refused with a notice and no purchase.
            Assert.Contains("Not enough to pay for that.", run.Screen());
            run.Click("closeBtn");

            // the stand-in's applicant is taken in; with 600 contribution it may become an elite, not a deputy
            run.Click("Manage");
            Assert.NotNull(run.WaitFor("UI_AllianceM(Clone)"));
            // The button path is qualified by the manage window's clone name.
            run.Click("UI_AllianceM(Clone)/AlianceApply");
            // SuccBtn appears only when the applicant list has a row to accept.
            Assert.NotNull(run.WaitFor("SuccBtn"));
            Assert.Contains("Applications: 1", run.Screen());
            run.Click("SuccBtn");
            run.Wait(0.5f);
            run.Click("UI_AllianceM_Apply(Clone)/closeBtn");
            run.Click("UI_AllianceM(Clone)/closeBtn");
            run.Click("SeePlayer");
            Assert.NotNull(run.WaitFor("UI_AllianceSeePlayer(Clone)"));
            run.Wait(0.5f);
            // The last-login text is wrapped in a colour tag, [00ff00FF].
            Assert.Contains("Last login: [00ff00FF]2h", run.Screen());
            run.Click("ChangeBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceChangeTitle(Clone)"));
            run.Click("AlianceInfo");
            // AlianceInfo, a deputy, is refused for lack of contribution. AlianceApply then makes
            // Mate an elite, title 3, shown as "Mate(Elite)".
            Assert.Contains("A deputy needs 1000 contribution.", run.Screen());
            run.Click("AlianceApply");
            run.Wait(0.5f);
            Assert.Equal(3, guild.Members.Find(m => m.Nickname == "Mate").Title);
            Assert.Contains("Mate(Elite)", run.Screen());
            run.Click("closeBtn");

            run.Click("Manage");
            Assert.NotNull(run.WaitFor("UI_AllianceM(Clone)"));
            run.Click("AlianceDestroy");
            // ButtonLeft confirms the disband. The guild leaves the server's list and the hall
            // closes.
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Equal(0u, run.Server.Player.GuildID);
            Assert.DoesNotContain(guild, run.Server.Player.Guilds);
            Assert.Null(Program.FindTarget("UI_AllianceMain(Clone)"));
        }
    }

    [Fact]
    public void AllianceBossOpenAttackReviveAndRank()
    {
        using (GameRun run = AllianceRun())
        {
            run.ToMainCity();
            run.Wait(3);
            CreateAlliance(run);
            // The guild is read again from the server list after creation.
            GameServer.GuildState guild = run.Server.Player.Guilds.Find(g => g.GuildID == run.Server.Player.GuildID);
            run.Click("FuBen");
            Assert.NotNull(run.WaitFor("UI_AllianceFuBen(Clone)"));
            run.Wait(0.5f);
            run.Click("OpenBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceFuBenSel(Clone)"));
            // a new alliance has no funds: it opens the boss with 1000 of the leader's diamonds
            run.Click("AlianceSelBtn");
            // With no funds the alliance option is refused. DSelBtn pays with the leader's
            // diamonds instead: 1500 - 1000 = 500.
            Assert.Contains("The alliance's funds are too low.", run.Screen());
            run.Click("DSelBtn");
            run.Wait(0.5f);
            Assert.Equal(500UL, run.Server.Player.Diamond);

            // hero 1 strikes for 100 x 40, then is revived with one item 13
            run.Click("OpenBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceBoss(Clone)"));
            // a refused strike gives the battle button back
            guild.Bosses[1].Heroes.Clear();
            run.Click("BattleBtn");
            run.Wait(1);
            guild.Bosses[1].Heroes.Add(1);
            run.Click("BattleBtn");
            Assert.NotNull(run.WaitFor(10, "UI_LevelResult(Clone)"));
            run.Wait(0.5f);
            // 100 x 40 = 4000 damage leaves 96000, so the boss started at 100000, and the screen
            // shows 96 percent.
            Assert.Equal(96000UL, guild.Bosses[1].HPLeft);
            Assert.Contains("Boss HP: 96", run.Screen());
            // SelfNone opens hero selection for the revive. ButtonLeft confirms it, after which
            // Items[13] reads 1 and hero 1 is back in the boss's hero list.
            run.Click("SelfNone");
            Assert.NotNull(run.WaitFor("UI_LevelHeroSelect(Clone)"));
            run.Click("battleBtn");
            run.Click("ButtonLeft");
            run.Wait(0.5f);
            Assert.Equal(1UL, run.Server.Player.Items[13]);
            Assert.Contains(1u, guild.Bosses[1].Heroes);
            run.Click("battleBtn");

            // the next strike fells it; the dungeon shows its board
            guild.Bosses[1].HPLeft = 3000;
            run.Click("BattleBtn");
            run.Wait(4);
            // Status 2 marks the boss as felled. OpenBtn then leads to its rank board.
            Assert.Equal(2, guild.Bosses[1].Status);
            run.Click("OpenBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceBossRank(Clone)"));
            run.Wait(0.5f);
            Assert.Contains("Current rank: 1", run.Screen());
            Assert.Contains("My score: 20", run.Screen());
        }
    }
}
