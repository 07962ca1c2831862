using System;
using System.Linq;
using Xunit;

/// <summary>
/// The arena (YaMen), the prison, the cabinet, the academy, the palace and the feasts, each opened from
/// UIMain and played by clicks against the server stand-in.
/// </summary>
public class YamenTests
{
    static GameServer.Server ServerWith(Action<GameServer.PlayerState> set)
    {
        GameServer.Server server = new GameServer.Server();
        set(server.Player);
        return server;
    }

    /// <summary>Runs frames until the condition holds (at most the given seconds); whether it held.</summary>
    static bool Until(Func<bool> condition, float seconds = 10)
    {
        return UnityEngine.PlayerLoop.RunUntil(condition, seconds, true);
    }

    /// <summary>To UIMain, and on once the city has loaded and the roster has come.</summary>
    static void Enter(GameRun run)
    {
        run.ToMainCity();
        Assert.True(Until(() => run.WaitFor(0.1f, "UISceneLoading(Clone)") == null && PropStatic.propHero.heroDic.Count > 0), run.Screen());
    }

    static void Open(GameRun run, string button, string window)
    {
        run.Click(button);
        Assert.True(run.WaitFor(window) != null, "no " + window + "\n" + run.Screen());
    }

    [Fact]
    public void ArenaChaseWinsAFightScoresAndOpensTheChest()
    {
        GameServer.Server server = ServerWith(p => p.Heroes = Enumerable.Range(1, 15).Select(i => new GameServer.HeroState { HeroID = (uint)i }).ToList());
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Assert.True(Until(() => PropStatic.propHero.heroDic.Count == 15));
            Open(run, "YaMen", "UI_YaMenView(Clone)");
            Assert.Contains("Rival", run.Screen());
            Open(run, "heroPic", "UI_YMArrestAlert(Clone)");
            run.Click("arrestBtn");
            Assert.NotNull(run.WaitFor("chaseItem(Clone)"));
            run.Click("chaseItem(Clone)");
            Assert.NotNull(run.WaitFor("ButtonLeft"));
            run.Click("ButtonLeft");
            Assert.True(run.WaitFor(30, "UI_YMResult(Clone)") != null, run.Screen());
            Assert.Equal(2UL, server.Player.ArenaScore);
            Assert.Equal(2, server.Player.ArenaFoes.Count);
            Assert.Contains("+2", run.Screen());

            run.Wait(1.6f);
            run.Click("Mask");
            Assert.NotNull(run.WaitFor("rewardItem(Clone)"));
            ulong gold = server.Player.Money;
            run.Click("rewardItem(Clone)");
            run.Wait(1.5f);
            Assert.Equal(gold + 10, server.Player.Money);
            Assert.Contains("Gold+10", run.Screen());
        }
    }

    [Fact]
    public void ArenaNeedsFifteenHeroes()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            run.Click("YaMen");
            run.Wait(0.5f);
            Assert.Contains(TableManager.LangTable.GetLang(874), run.Screen());
            Assert.Null(run.WaitFor(1, "UI_YaMenView(Clone)"));
        }
    }

    [Fact]
    public void PrisonQuestioningTakesAQuarterAndEndsWithTheDaysTimes()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            ulong gold = run.Server.Player.Money;
            Open(run, "LaoFang", "UI_WardView(Clone)");
            run.Click("closeBtn1");
            run.Click("wardIcon");
            Assert.True(Until(() => run.Screen().Contains("Health: 75")), run.Screen());
            Assert.Equal(7500, run.Server.Player.PrisonerHP);
            Assert.Equal(gold + 100, run.Server.Player.Money);
            run.Wait(2);

            run.Server.Player.PrisonTimesAvailable = 0;
            run.Click("wardIcon");
            Assert.NotNull(run.WaitFor("WardNoneView"));
            Assert.Equal(7500, run.Server.Player.PrisonerHP);
        }
    }

    [Fact]
    public void CabinetSendsHeroesForAToken()
    {
        GameServer.Server server = ServerWith(p => { p.Level = 7; p.Items[231] = 1; });
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "NeiGe", "UI_NeiGeList(Clone)");
            Assert.True(Until(() => run.Screen().Contains("Border dispute")), run.Screen());
            run.Click("btn");
            Assert.NotNull(run.WaitFor("UI_NeiGeView(Clone)"));
            run.Click("floor");
            Assert.NotNull(run.WaitFor("UI_NGSendAlert(Clone)"));

            run.Click("confirmBtn");
            run.Wait(0.3f);
            Assert.Contains(TableManager.LangTable.GetLang(680), run.Screen());

            run.Click("dispatchBtn");
            run.Click("confirmBtn");
            Assert.NotNull(run.WaitFor("ButtonLeft"));
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Equal(0UL, server.Player.Items[231]);
            Assert.Contains((ushort)1, server.Player.CabinetSended);
            Assert.Contains(server.Player.Nickname, run.Screen());
        }
    }

    [Fact]
    public void CabinetAndAcademyOpenAtLevelSeven()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            run.Click("NeiGe");
            run.Wait(0.3f);
            Assert.Null(run.WaitFor(0.5f, "UI_NeiGeList(Clone)"));
            run.Click("HanLin");
            run.Wait(0.5f);
            Assert.Null(run.WaitFor(0.5f, "UI_HanLinList(Clone)"));
            string office = TableManager.LangTable.GetLang(TableManager.PlayerExpTable.dic[7].PlayerLvDes);
            Assert.Contains(TableManager.LangTable.GetLang(740, office), run.Screen());
        }
    }

    [Fact]
    public void AcademyFoundsATeamForItsItem()
    {
        GameServer.Server server = ServerWith(p => p.Level = 7);
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "HanLin", "UI_HanLinList(Clone)");
            Open(run, "creatBtn", "UI_HLCreatTeamAlert(Clone)");
            run.Click("UI_HLCreatTeamAlert(Clone)/creatBtn");
            run.Wait(0.3f);
            Assert.Contains(TableManager.LangTable.GetLang(LangKey.UI_ItemNone), run.Screen());

            server.Player.Items[221] = 1;
            AG_TcpManager.Singleton.SendGetPlayerAllItem();
            run.Wait(0.5f);
            run.Click("UI_HLCreatTeamAlert(Clone)/creatBtn");
            Assert.NotNull(run.WaitFor("UI_HanLinView(Clone)"));
            run.Wait(0.5f);
            Assert.Equal(server.Player.PlayerID, server.Player.SocietyTeam);
            Assert.Equal(0UL, server.Player.Items[221]);
            Assert.Contains(server.Player.Nickname + ": ", run.Screen());
        }
    }

    [Fact]
    public void PalaceWorshipGivesDiamondsOnceADay()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            ulong diamonds = run.Server.Player.Diamond;
            Open(run, "Palace", "UI_PalaceMain(Clone)");
            run.Click("palaceBtn1");
            Assert.NotNull(run.WaitFor("UI_PalaceInfo(Clone)"));
            run.Click("MoBaiBtn");
            run.Wait(1);
            Assert.Equal(diamonds + 10, run.Server.Player.Diamond);
            Assert.Equal(diamonds + 10, PropStatic.userInfo.Diamond);
            Assert.Equal(1, run.Server.Player.PalaceWorshipped);
        }
    }

    [Fact]
    public void FeastIsHeldForDiamondsAndRefusedWithoutThem()
    {
        GameServer.Server server = ServerWith(p => { p.Level = 5; p.Diamond = 150; });
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "YanHui", "UI_PartyList(Clone)");
            Open(run, "holdObj", "UI_PartyHoldAlert(Clone)");
            run.Click("holdBtn");
            Assert.NotNull(run.WaitFor("UI_PartyView(Clone)"));
            run.Wait(0.5f);
            Assert.Equal(1, server.Player.PartyStatus);
            Assert.Equal(50UL, server.Player.Diamond);
            Assert.Equal(50UL, PropStatic.userInfo.Diamond);
            Assert.Contains(TableManager.LangTable.GetLang(846, 0, 10), run.Screen());

            server.Player.PartyStatus = 0;
            AG_TcpManager.Singleton.SendPartyCreateRoom(0, 1);
            run.Wait(0.5f);
            Assert.Contains(TableManager.LangTable.GetLang(744), run.Screen());
            Assert.Equal(50UL, server.Player.Diamond);
        }
    }

    [Fact]
    public void FeastOpensAtLevelFive()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            run.Click("YanHui");
            run.Wait(0.5f);
            Assert.Null(run.WaitFor(0.5f, "UI_PartyList(Clone)"));
            string office = TableManager.LangTable.GetLang(TableManager.PlayerExpTable.dic[5].PlayerLvDes);
            Assert.Contains(TableManager.LangTable.GetLang(884, office), run.Screen());
        }
    }
}
