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
            Assert.Contains("loseTip1", run.Screen());
            Assert.Equal(1, run.Server.Player.SubStage);
        }
    }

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
            run.Click("BattleBtn");
            Assert.NotNull(run.WaitFor(10, "UI_FuBenResult(Clone)"));
            // hero 1 strikes for 100 x (10+10+10+10)
            Assert.Equal(16000UL, run.Server.Player.WorldBossHPLeft);
            Assert.Equal(400UL, run.Server.Player.FuBenScore);
            run.Wait(1);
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
            Assert.Null(Program.FindTarget("UI_AllianceFirst(Clone)"));

            run.Server.Player.Level = 6;
            PropStatic.userInfo.Level = 6;
            run.Click("Guild");
            Assert.NotNull(run.WaitFor("UI_AllianceFirst(Clone)"));
            run.Click("Search");
            run.Type("SearchInput", "999");
            run.Click("SearchBtn");
            run.Wait(0.5f);
            Assert.Contains("No such alliance", run.Screen());
            run.Type("SearchInput", "101");
            run.Click("SearchBtn");
            run.Wait(0.5f);
            Assert.Contains("Sea Wolves", run.Screen());
            run.Click("ApplyBtn");
            Assert.NotNull(run.WaitFor("UI_AllianceMain(Clone)"));
            run.Wait(1);
            Assert.Equal(101u, run.Server.Player.GuildID);
            Assert.Contains("Members2/20", run.Screen());

            // quitting: the hall closes at once and the next create is refused while the wait runs
            run.Click("SeePlayer");
            Assert.NotNull(run.WaitFor("UI_AllianceSeePlayer(Clone)"));
            run.Click("ExitBtn");
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Equal(0u, run.Server.Player.GuildID);
            Assert.Null(Program.FindTarget("UI_AllianceMain(Clone)"));
            run.Click("Guild");
            Assert.NotNull(run.WaitFor("UI_AllianceFirst(Clone)"));
            run.Click("Create");
            Assert.Contains("You cannot create an alliance yet.", run.Screen());
        }
    }
}
