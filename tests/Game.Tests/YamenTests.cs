/*
 * Drives the city's feature windows end to end. Each test builds a GameServer.Server with its
 * Player state set up front, runs the client against it through GameRun, reaches the main city
 * with Enter, then clicks and types by object name. Open asserts that a window appears, Until
 * polls frames for conditions that wait on server replies, and fixed Wait calls give replies time
 * before a check. Assertions read server.Player for what the server recorded and run.Screen() or
 * PropStatic for what the client shows. Locked features are checked by the window not appearing
 * and a LangTable message showing instead.
 */
using System;
using System.Linq;
using Xunit;

/// <summary>
/// The arena (YaMen), the prison, the cabinet, the academy, the palace and the feasts, each opened from
/// UIMain and played by clicks against the server stand-in.
/// </summary>
public class YamenTests
{
    /// <summary>
    /// The setup runs on the new server's Player before any GameRun is built on it.
    /// </summary>
    static GameServer.Server ServerWith(Action<GameServer.PlayerState> set)
    {
        GameServer.Server server = new GameServer.Server();
        set(server.Player);
        return server;
    }

    /// <summary>Runs frames until the condition holds (at most the given seconds); whether it held.</summary>
    static bool Until(Func<bool> condition, float seconds = 10)
    {
        // Callers wrap the result in Assert.True, most passing run.Screen() as the message, so a
        // timeout fails with the visible screen.
        return UnityEngine.PlayerLoop.RunUntil(condition, seconds, true);
    }

    /// <summary>To UIMain, and on once the city has loaded and the roster has come.</summary>
    static void Enter(GameRun run)
    {
        run.ToMainCity();
        // Enter finishes only when the loading window is gone (a 0.1 second WaitFor returns null)
        // and at least one hero has reached the client.
        Assert.True(Until(() => run.WaitFor(0.1f, "UISceneLoading(Clone)") == null && PropStatic.propHero.heroDic.Count > 0), run.Screen());
    }

    static void Open(GameRun run, string button, string window)
    {
        run.Click(button);
        // The failure message carries the screen text, showing what came up instead of the window.
        Assert.True(run.WaitFor(window) != null, "no " + window + "\n" + run.Screen());
    }

    [Fact]
    public void ArenaChaseWinsAFightScoresAndOpensTheChest()
    {
        // A roster of fifteen heroes, IDs 1 through 15; with the default roster the arena refuses
        // to open.
        GameServer.Server server = ServerWith(p => p.Heroes = Enumerable.Range(1, 15).Select(i => new GameServer.HeroState { HeroID = (uint)i }).ToList());
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            // Enter only waits for a non-empty roster, so the arena is opened after all 15 are on
            // the client.
            Assert.True(Until(() => PropStatic.propHero.heroDic.Count == 15));
            Open(run, "YaMen", "UI_YaMenView(Clone)");
            // Waits for the rival's entry to be drawn before clicking heroPic.
            Assert.True(Until(() => run.Screen().Contains("Rival")), run.Screen());
            Open(run, "heroPic", "UI_YMArrestAlert(Clone)");
            run.Click("arrestBtn");
            Assert.NotNull(run.WaitFor("chaseItem(Clone)"));
            run.Click("chaseItem(Clone)");
            Assert.NotNull(run.WaitFor("ButtonLeft"));
            run.Click("ButtonLeft");
            // The fight can run long, hence the 30 second wait; one win leaves score 2 and two
            // foes on the server and "+2" on screen.
            Assert.True(run.WaitFor(30, "UI_YMResult(Clone)") != null, run.Screen());
            Assert.Equal(2UL, server.Player.ArenaScore);
            Assert.Equal(2, server.Player.ArenaFoes.Count);
            Assert.Contains("+2", run.Screen());

            // Fixed pauses before clicking Mask and before reading Money give the chest request
            // and its reply time to arrive.
            run.Wait(1.6f);
            run.Click("Mask");
            Assert.NotNull(run.WaitFor("rewardItem(Clone)"));
            ulong gold = server.Player.Money;
            run.Click("rewardItem(Clone)");
            run.Wait(1.5f);
            // The chest pays 10 Money on the server, shown on screen as Silver+10.
            Assert.Equal(gold + 10, server.Player.Money);
            Assert.Contains("Silver+10", run.Screen());
        }
    }

    [Fact]
    public void ArenaNeedsFifteenHeroes()
    {
        // The default roster makes the click show message 874, and no arena view appears within a
        // second.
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
            // Money is read before questioning; one questioning pays 100 and leaves PrisonerHP at
            // 7500, which the screen shows as Health: 75.
            ulong gold = run.Server.Player.Money;
            Open(run, "LaoFang", "UI_WardView(Clone)");
            run.Click("closeBtn1");
            run.Click("wardIcon");
            Assert.True(Until(() => run.Screen().Contains("Health: 75")), run.Screen());
            Assert.Equal(7500, run.Server.Player.PrisonerHP);
            Assert.Equal(gold + 100, run.Server.Player.Money);
            run.Wait(2);

            // Set on the server directly; with no times left the click shows WardNoneView and HP
            // stays at 7500.
            run.Server.Player.PrisonTimesAvailable = 0;
            run.Click("wardIcon");
            Assert.NotNull(run.WaitFor("WardNoneView"));
            Assert.Equal(7500, run.Server.Player.PrisonerHP);
        }
    }

    [Fact]
    public void CabinetSendsHeroesForAToken()
    {
        // Level 7 unlocks the window, and item 231 is the single token that the dispatch spends.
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

            // Confirming before dispatchBtn is refused with message 680, and nothing is spent yet.
            run.Click("confirmBtn");
            run.Wait(0.3f);
            Assert.Contains(TableManager.LangTable.GetLang(680), run.Screen());

            run.Click("dispatchBtn");
            run.Click("confirmBtn");
            Assert.NotNull(run.WaitFor("ButtonLeft"));
            run.Click("ButtonLeft");
            run.Wait(1);
            // The dispatch spent the token, added 1 to CabinetSended and put the player's nickname
            // on screen.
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
            // A short WaitFor returning null shows the list never opened; the expected message
            // names the office that PlayerExpTable ties to level 7.
            Assert.Null(run.WaitFor(0.5f, "UI_NeiGeList(Clone)"));
            run.Click("HanLin");
            run.Wait(0.5f);
            Assert.Null(run.WaitFor(0.5f, "UI_HanLinList(Clone)"));
            string office = TableManager.LangTable.GetLang(TableManager.PlayerExpTable.dic[7].PlayerLvDes);
            Assert.Contains(TableManager.LangTable.GetLang(740, office), run.Screen());
        }
    }

    [Fact]
    public void AcademyFoundsATeamForItsItemAndOpensATeamOfTheList()
    {
        // Setup given as key=value strings instead of ServerWith: level 7 and one of item 221,
        // which founding a team spends.
        GameServer.Server server = GameRun.ServerStartedWith("LEVEL=7", "ITEMS=221:1");
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "HanLin", "UI_HanLinList(Clone)");
            // the rival's team, its guest seated, opens from the list; the search counts that guest
            Open(run, "sendItemObj(Clone)", "UI_HanLinView(Clone)");
            Assert.True(Until(() => run.Screen().Contains("xNameLab: Guest")), run.Screen());
            // A window/button path picks the button inside that window, since open windows share
            // names such as backBtn, closeBtn and creatBtn.
            run.Click("UI_HanLinView(Clone)/backBtn");
            Open(run, "addBtn", "UI_HLJoinTeamAlert(Clone)");
            run.Type("numberInput", server.Player.RivalID.ToString());
            run.Click("searchBtn");
            // Searching by the rival's ID finds the team and shows message 655 built with the
            // count 1.
            Assert.True(Until(() => run.Screen().Contains(TableManager.LangTable.GetLang(655, 1))), run.Screen());
            run.Click("UI_HLJoinTeamAlert(Clone)/closeBtn");

            Open(run, "creatBtn", "UI_HLCreatTeamAlert(Clone)");
            run.Click("UI_HLCreatTeamAlert(Clone)/creatBtn");
            Assert.NotNull(run.WaitFor("UI_HanLinView(Clone)"));
            run.Wait(0.5f);
            // A founded team has the player's own ID as SocietyTeam, item 221 is spent, and a
            // "Nickname: " seat line appears.
            Assert.Equal(server.Player.PlayerID, server.Player.SocietyTeam);
            Assert.Equal(0UL, server.Player.Items[221]);
            Assert.Contains(server.Player.Nickname + ": ", run.Screen());
        }
    }

    [Fact]
    public void PalaceWorshipGivesDiamondsOnceADayAndTheRankListShowsTheHolders()
    {
        using (GameRun run = new GameRun())
        {
            Enter(run);
            // One worship should add 10 diamonds both on the server and in the client's userInfo,
            // and set PalaceWorshipped to 1.
            ulong diamonds = run.Server.Player.Diamond;
            Open(run, "Palace", "UI_PalaceMain(Clone)");
            run.Click("palaceBtn1");
            Assert.NotNull(run.WaitFor("UI_PalaceInfo(Clone)"));
            run.Click("MoBaiBtn");
            run.Wait(1);
            Assert.Equal(diamonds + 10, run.Server.Player.Diamond);
            Assert.Equal(diamonds + 10, PropStatic.userInfo.Diamond);
            Assert.Equal(1, run.Server.Player.PalaceWorshipped);

            run.Click("RankBtn");
            Assert.NotNull(run.WaitFor("UI_PalaceRank(Clone)"));
            // Screen sections start with "== "; keeping only the one that begins with
            // UI_PalaceRank stops names shown in other windows from passing the check.
            Func<string> rank = () => run.Screen().Split("== ").First(w => w.StartsWith("UI_PalaceRank"));
            Assert.True(Until(() => rank().Contains(run.Server.Player.RivalName)), run.Screen());
            Assert.Contains(run.Server.Player.Nickname, rank());
        }
    }

    [Fact]
    public void FeastIsHeldForDiamondsAndRefusedWithoutThem()
    {
        // Holding a feast takes 100 of the 150 diamonds, leaving 50, which the second attempt
        // finds too few.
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

            // Clears the held feast on the server and sends the create request directly; the
            // refusal, message 744, leaves the 50 diamonds untouched.
            server.Player.PartyStatus = 0;
            AG_TcpManager.Singleton.SendPartyCreateRoom(0, 1);
            run.Wait(0.5f);
            Assert.Contains(TableManager.LangTable.GetLang(744), run.Screen());
            Assert.Equal(50UL, server.Player.Diamond);
        }
    }

    [Fact]
    public void FeastRankingListsTheFeastScores()
    {
        // Only the level is set, so the scores checked below come from the server's defaults.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("LEVEL=5")))
        {
            Enter(run);
            Open(run, "YanHui", "UI_PartyList(Clone)");
            Open(run, "rank", "UI_PartyRankAlert(Clone)");
            run.Wait(0.5f);
            string screen = run.Screen();
            // Rows are matched with their colour tags as the screen renders them.
            Assert.Contains("Fraction: [FFAE40FF]80", screen);
            Assert.Contains("Fraction#2: [FFAE40FF]50", screen);
            Assert.Contains(TableManager.LangTable.GetLang(837) + ": [8ac52f]50", screen);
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

    [Fact]
    public void FeastShopTradesScoreAndAHeroSitsAtTheRivalsFeast()
    {
        // The shop exchange spends no diamonds; attending the rival's feast later takes 10 of
        // these 100.
        GameServer.Server server = ServerWith(p => { p.Level = 5; p.Diamond = 100; });
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "YanHui", "UI_PartyList(Clone)");
            Open(run, "waiter1Sp", "UI_PartyRedeem(Clone)");
            Assert.True(Until(() => run.Screen().Contains("[exchangeBtn]")), run.Screen());
            run.Click("ItemObj(Clone)/exchangeBtn");
            run.Wait(0.5f);
            // One exchange leaves PartyScore at 30, stock of shop entry 1 at 4, and shows message
            // 816 with 30.
            Assert.Equal(30UL, server.Player.PartyScore);
            Assert.Equal(4, server.Player.PartyShopStock[1]);
            Assert.Contains(TableManager.LangTable.GetLang(816, 30), run.Screen());
            // With the score cut to 5 the same exchange is refused with message 719 and stock
            // stays at 4; the score is then put back to 30 for the feast.
            server.Player.PartyScore = 5;
            run.Click("ItemObj(Clone)/exchangeBtn");
            run.Wait(0.5f);
            Assert.Contains(TableManager.LangTable.GetLang(719), run.Screen());
            Assert.Equal(4, server.Player.PartyShopStock[1]);
            server.Player.PartyScore = 30;
            run.Click("UI_PartyRedeem(Clone)/backBtn");

            run.Click("partyItemObj(Clone)");
            Assert.NotNull(run.WaitFor("UI_GoPartyView(Clone)"));
            Assert.NotNull(run.WaitFor("UI_PartyView(Clone)"));
            run.Click("sss+1");
            Assert.NotNull(run.WaitFor("UI_PartyHeroSelect(Clone)"));
            run.Click("heroItemObj(Clone)/ChooseBtn");
            run.Click("ButtonLeft");
            Assert.NotNull(run.WaitFor("UI_PartyFeastAlert(Clone)"));
            run.Wait(0.5f);
            // Attending took 10 diamonds (100 to 90), raised PartyScore from 30 to 40, and left
            // exactly one guest at the rival's feast, at Pos 2.
            Assert.Equal(90UL, server.Player.Diamond);
            Assert.Equal(40UL, server.Player.PartyScore);
            Assert.Equal((ushort)2, server.Player.PartyGuestsAtRival.Single().Pos);
            run.Click("UI_PartyFeastAlert(Clone)/bg");
            run.Wait(0.5f);
            Assert.Contains(server.Player.Nickname, run.Screen());
        }
    }

    [Fact]
    public void AcademyBuysTheStudyBonusJoinsTheRivalsTeamByOustingItsGuestAndProtectsTheSeat()
    {
        // Item 222 is kept until the seat protection at the end spends it.
        GameServer.Server server = ServerWith(p => { p.Level = 7; p.Items[222] = 1; });
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Open(run, "HanLin", "UI_HanLinList(Clone)");
            Open(run, "university", "UI_HLBookList(Clone)");
            Assert.NotNull(run.WaitFor("BookCell(Clone)/btn"));
            run.Click("BookCell(Clone)/btn");
            run.Wait(0.5f);
            // Buying the book bonus sets SocietyQuaLevel to 1 and SocietyScore to 50, shown by
            // message 637 with 50.
            Assert.Equal(1, server.Player.SocietyQuaLevel);
            Assert.Equal(50UL, server.Player.SocietyScore);
            Assert.Contains(TableManager.LangTable.GetLang(637, 50), run.Screen());
            run.Click("UI_HLBookList(Clone)/backBtn");

            Open(run, "addBtn", "UI_HLJoinTeamAlert(Clone)");
            // A search with nothing typed is refused with message 658 before the real search.
            run.Click("searchBtn");
            Assert.Contains(TableManager.LangTable.GetLang(658), run.Screen());
            run.Type("numberInput", server.Player.RivalID.ToString());
            run.Click("searchBtn");
            Assert.True(Until(() => run.Screen().Contains(TableManager.LangTable.GetLang(653, server.Player.RivalName))), run.Screen());
            run.Click("UI_HLJoinTeamAlert(Clone)/creatBtn");
            Assert.NotNull(run.WaitFor("UI_HanLinView(Clone)"));
            Assert.True(Until(() => run.Screen().Contains("Guest")), run.Screen());

            run.Click("xplayer(Clone)/PK");
            Assert.NotNull(run.WaitFor("UI_HLPkView(Clone)"));
            // After the PK click the player's team is the rival's and SocietyRivalGuests is empty,
            // so the guest is ousted.
            Assert.Equal(server.Player.RivalID, server.Player.SocietyTeam);
            Assert.Empty(server.Player.SocietyRivalGuests);
            // The PK result can take up to 30 seconds, and it shows message 9030.
            Assert.True(run.WaitFor(30, "UI_HLPkResult(Clone)") != null, run.Screen());
            Assert.Contains(TableManager.LangTable.GetLang(9030), run.Screen());
            run.Click("UI_HLPkResult(Clone)/Mask");
            run.Wait(0.5f);

            run.Click("xplayer(Clone)/Prot");
            run.Click("ButtonLeft");
            run.Wait(0.5f);
            // Protection spends item 222 and leaves SocietyProtection above zero.
            Assert.Equal(0UL, server.Player.Items[222]);
            Assert.True(server.Player.SocietyProtection > 0);
        }
    }

    [Fact]
    public void ArenaRankListMessagesAndAHuntByNumber()
    {
        // Fifteen heroes give arena access, and item 141 is what the hunt spends.
        GameServer.Server server = ServerWith(p => { p.Heroes = Enumerable.Range(1, 15).Select(i => new GameServer.HeroState { HeroID = (uint)i }).ToList(); p.Items[141] = 1; });
        using (GameRun run = new GameRun(server))
        {
            Enter(run);
            Assert.True(Until(() => PropStatic.propHero.heroDic.Count == 15));
            Open(run, "YaMen", "UI_YaMenView(Clone)");
            Open(run, "RankBtn", "UI_YMRankListAlert(Clone)");
            // The rank list shows the player at rank 2 and lists the rival too.
            Assert.True(Until(() => run.Screen().Contains(TableManager.LangTable.GetLang(LangKey.UIYM_PaiMing) + ": [ffae40]2")), run.Screen());
            Assert.Contains(server.Player.RivalName, run.Screen());
            run.Click("UI_YMRankListAlert(Clone)/closeBtn");

            Open(run, "Message", "UI_YMVisitAlert(Clone)");
            Assert.NotNull(run.WaitFor("FangItem(Clone)"));
            run.Click("UI_YMVisitAlert(Clone)/btnGrid/2");
            // An empty search shows the number prompt; an unknown number, 99, then gives message
            // 872.
            run.Click("SearchButton");
            Assert.Contains(TableManager.LangTable.GetLang(LangKey.UIYM_ShuRuBianHao), run.Screen());
            run.Type("HuntInput", "99");
            run.Click("SearchButton");
            run.Wait(0.5f);
            Assert.Contains(TableManager.LangTable.GetLang(872), run.Screen());
            run.Type("HuntInput", server.Player.RivalID.ToString());
            run.Click("SearchButton");
            Assert.NotNull(run.WaitFor("HuntButton"));
            Assert.Contains("ZNameLab: " + server.Player.RivalName, run.Screen());
            Assert.Contains("ZNumLab: " + TableManager.LangTable.GetLang(LangKey.UIYM_NumPaiHang, 1), run.Screen());   // first on the rank list
            run.Click("HuntButton");
            Assert.NotNull(run.WaitFor("HeroTmp(Clone)"));
            run.Click("HeroTmp(Clone)/huntBtn");
            run.Click("ButtonLeft");
            Assert.NotNull(run.WaitFor("UI_YMChaseView(Clone)"));
            run.Wait(0.5f);
            // The hunt spent item 141, set ArenaType to 3 and closed the visit window.
            Assert.Equal(0UL, server.Player.Items[141]);
            Assert.Equal(3, server.Player.ArenaType);
            Assert.Null(run.WaitFor(0.1f, "UI_YMVisitAlert(Clone)"));
        }
    }
}
