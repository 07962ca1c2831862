using Xunit;

// Quests, tasks, rankings, events and welfare: each job run from UIMain by clicks against the server
// stand-in (GameRun), checking the screen and the player the server keeps.
public class QuestsTests
{
    /// <summary>
    /// The setUp callback edits server.Player before GameRun connects, so the login already
    /// receives the changed state; with null the player is the server's new account as made.
    /// </summary>
    static GameRun Run(System.Action<GameServer.PlayerState> setUp = null)
    {
        GameServer.Server server = new GameServer.Server();
        if (setUp != null) setUp(server.Player);
        GameRun run = new GameRun(server).ToMainCity();
        // Runs two more seconds of frames after ToMainCity's own wait before the test makes its
        // first click.
        run.Wait(2);
        return run;
    }

    /// <summary>A stage fight won from the main quest's Go button: counted toward the main quest and the
    /// achievement by the server stand-in, both are claimed.</summary>
    [Fact]
    public void AWonStageFightIsCounted_TheMainQuestAndTheAchievementAreClaimed()
    {
        using (GameRun run = Run())
        {
            // Read from the server before any claim and compared later with the client's
            // PropStatic value, so the assertion shows that the reward reached the client: 50 more
            // than this number.
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("MainTaskBg");
            run.Wait(1);
            Assert.Contains("1.Main task 1", run.Screen());
            run.Click("goBtn");   // not reached yet: Go leads to the stages
            WinStageFights(run, 1);
            run.Click("MainTaskBg");
            run.Wait(1);
            // Once the quest is reached, Go claims it: the list moves on to task 2 and the
            // diamonds rise.
            run.Click("goBtn");
            run.Wait(1);
            Assert.Contains("2.Main task 2", run.Screen());
            Assert.Equal(diamonds + 50, PropStatic.userInfo.Diamond);
            run.Click("closeBtn");

            run.Click("achieveBg");
            run.Wait(1);
            Assert.Contains("Goal: 1/1", run.Screen());
            run.Click("btn");
            run.Wait(1);
            // The claimed achievement is replaced by the next one of its chain, whose goal starts
            // again at 1 of 10.
            Assert.Contains("Goal: 1/10", run.Screen());
        }
    }

    /// <summary>The last achievement of a chain (NextId 0) reached: UIMain's badge shows, and goes once it is claimed.</summary>
    [Fact]
    public void Achievement_LastOfAChainRaisesTheBadgeUntilClaimed()
    {
        // The setup writes achievement progress into the server's record before login, so the
        // badge must already be raised when UIMain first shows; it is read straight from UIMain's
        // field.
        using (GameRun run = Run(p => { p.AchievementTaken[3] = 301; p.AchievementTaken[5] = 101; p.Achievements[5] = 10; }))
        {
            Assert.True(UIMain.GetInstance().achieveRedPoint.activeSelf, run.Screen());
            run.Click("achieveBg");
            run.Wait(1);
            run.Click("btn");
            run.Wait(1);
            Assert.False(UIMain.GetInstance().achieveRedPoint.activeSelf);
        }
    }

    [Fact]
    public void MainQuest_GoRespectsLevelGate()
    {
        using (GameRun run = Run(p => p.MainLineID = 4))
        {
            // Task 4 (hold a feast) sends the player to the feasts, which open at level 5.
            run.Click("MainTaskBg");
            run.Wait(1);
            run.Click("goBtn");
            run.Wait(0.5f);
            // The gate shows a notice on the screen instead of opening the feasts.
            Assert.Contains("Unlocked at office", run.Screen());
        }
    }

    /// <summary>From UIMain (or the stages): wins that many stage fights and goes back to UIMain.</summary>
    static void WinStageFights(GameRun run, int fights)
    {
        // WaitFor returns null if the stage list is not shown within two seconds; only then does
        // the helper open it from UIMain. This lets a caller already on the stages go on.
        if (run.WaitFor(2, "UI_LevelMain(Clone)") == null) run.Click("GuanKa");
        Assert.NotNull(run.WaitFor("UI_LevelMain(Clone)"));
        run.Click("Level1");
        Assert.NotNull(run.WaitFor("UI_LevelDialog(Clone)"));
        // Clicking the dialog's Mask leads on to the fight screen.
        run.Click("UI_LevelDialog(Clone)/Mask");
        Assert.NotNull(run.WaitFor("UI_LevelFight(Clone)"));
        for (int i = 0; i < fights; i++)
        {
            run.Wait(2);
            run.Click("StartBtn");
            // Frames are paced to the wall clock, so a fight is given up to twenty seconds to
            // reach its result.
            Assert.NotNull(run.WaitFor(20, "UI_LevelResult(Clone)"));
            run.Wait(1);
            run.Click("UI_LevelResult(Clone)/Mask");
        }
        run.Wait(1);
        // The fight window is closed first and then the stage list, in the order they were opened,
        // which ends back on UIMain.
        run.Click("UI_LevelFight(Clone)/Close");
        run.Click("UI_LevelMain(Clone)/backBtn");
        run.Wait(1);
    }

    /// <summary>The sign-in and three won stage fights count toward their daily tasks: both are claimed,
    /// and their points open the first chest.</summary>
    [Fact]
    public void DailyTasks_CountedBySignInAndStageFights_AreClaimed_AndTheChestOpensAtItsIntegral()
    {
        using (GameRun run = Run())
        {
            run.Click("welfareBg");
            run.Wait(1);
            run.Click("A_Sign");
            run.Wait(1);
            run.Click("signBg");
            run.Wait(1);
            run.Click("UI_WelfareView(Clone)/backBtn");
            WinStageFights(run, 3);
            run.Click("taskBg");
            run.Wait(1);
            // Counted tasks give no points until they are claimed.
            Assert.Contains("Activity points: 0", run.Screen());
            run.Click("btn");   // the claimable tasks come first
            run.Wait(1);
            // After the first claim, the other claimable task moves to the top, so the same button
            // name claims it.
            run.Click("btn");
            run.Wait(1);
            Assert.Contains("Activity points: 40", run.Screen());
            run.Click("box");    // 40 >= 28: the first chest
            run.Wait(1);
            // Bonus[0] turns to 1 once the first chest is opened.
            Assert.Equal(1, PropStatic.propCollection.dailyTaskData.Bonus[0]);
        }
    }

    [Fact]
    public void TaskAddNum_InitShowReds_KeepsOneFlagPerTask()
    {
        // Called twice so that the count shows a repeat call adds no second set of flags.
        TaskAddNum.InitShowReds();
        TaskAddNum.InitShowReds();
        Assert.Equal(21, TaskAddNum.ShowReds.Count);
    }

    [Fact]
    public void SevenDays_TodaysRewardOnce()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            // Grid1/1 is a Window/child path, the first entry of the event grid.
            run.Click("Grid1/1");
            run.Wait(1);
            Assert.Contains("dayLab#7: 7", run.Screen());   // the seven day tabs
            run.Click("bottombtn");
            run.Wait(1);
            Assert.Equal(1, run.Server.Player.SevenDays);
            Assert.Equal(diamonds + 50, PropStatic.userInfo.Diamond);
            // The claim button is gone, so the day's reward cannot be taken again.
            Assert.Null(Program.FindTarget("bottombtn"));
        }
    }

    [Fact]
    public void RechargeTotal_TierRowShows_AndIsClaimedOnceReached()
    {
        using (GameRun run = Run(p => p.ActivityValue[301] = 60))   // as a paid recharge of 60 would leave it
        {
            run.Click("Grid1/4");
            run.Wait(1);
            Assert.Contains("s_lable_2: 60/60", run.Screen());
            run.Click("btn");
            run.Wait(1);
            Assert.Contains((ushort)5, run.Server.Player.ActivityTaken[301]);
            Assert.Null(Program.FindTarget("btn#2"));   // its button goes; the daily row's stays
        }
    }

    [Fact]
    public void Welfare_SignInToday_AndMonthCardStaysUnpaid()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("welfareBg");
            run.Wait(1);
            run.Click("A_Sign");
            run.Wait(1);
            run.Click("signBg");   // day 1, today
            run.Wait(1);
            Assert.Equal(1, run.Server.Player.SigninDays);
            Assert.Equal(diamonds + 10, PropStatic.userInfo.Diamond);
            Assert.Equal(1, PropStatic.propCollection.signinData.Status);

            // Billing answers unpaid: no card, no success message.
            run.Click("B_MonthCard");
            // Click runs one frame, which is enough to show the month-card page before its button
            // is clicked.
            run.Click("monthBtn");
            run.Wait(1);
            // Both the client and the server must stay without an end time after the unpaid
            // answer.
            Assert.Equal(0L, PropStatic.propCollection.MonthEndTime);
            Assert.Equal(0UL, run.Server.Player.MonthCardEnd);
            Assert.DoesNotContain("Purchase Success", run.Screen());
        }
    }

    [Fact]
    public void Events_LimitRewardTaskClaimed_AndRankEventsListed()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("Grid1/2");
            run.Wait(1);
            run.Click("GoIntoBtn");
            run.Wait(1);
            run.Click("GetBtn");   // progress 1 reaches the first tier
            run.Wait(1);
            Assert.Contains((ushort)1, run.Server.Player.ActivityTaken[101]);
            Assert.Equal(diamonds + 20, PropStatic.userInfo.Diamond);
            run.Click("closeBtn");
            // Closes the task window, then leaves the event, returning to UIMain before the rank
            // events are opened.
            run.Click("backBtn");

            run.Click("Grid1/3");
            run.Wait(1);
            Assert.NotNull(Program.FindTarget("UI_PersionList(Clone)"));
            run.Click("GetInBtn");
            run.Wait(1);
            Assert.NotNull(Program.FindTarget("UI_PersionReward(Clone)"));
        }
    }

    [Fact]
    public void EventRanking_OpensFromTheEventAndListsItsRows()
    {
        using (GameRun run = Run())
        {
            string fault = null;
            // Records only the first exception or missing language key logged while the ranking
            // opens; the fault ?? msg keeps the earliest message.
            UnityEngine.Application.LogCallback onLog = (msg, stack, type) =>
            {
                if (type == UnityEngine.LogType.Exception || msg.Contains("Langkey is not exits")) fault = fault ?? msg;
            };
            UnityEngine.Application.logMessageReceived += onLog;
            try
            {
                run.Click("Grid1/3");
                run.Wait(1);
                run.Click("GetInBtn");
                run.Wait(1);
                run.Click("RankBtn");
                Assert.True(run.WaitFor("UI_PersionRank(Clone)") != null, run.Screen());
                run.Wait(0.5f);
            }
            finally { UnityEngine.Application.logMessageReceived -= onLog; }
            Assert.Null(fault);
            string screen = run.Screen();
            // Screen lines read "name: text", with the label's NGUI colour tags kept as the label
            // holds them.
            Assert.Contains("titleLabel: [fef3bbFF]Personal ranking[-]", screen);
            Assert.Contains("RankLab: [f7ecd4FF]Rank: 1[-]", screen);
            Assert.Contains("Name: [ffae40FF]" + run.Server.Player.Nickname + "[-]", screen);   // the first row
        }
    }

    [Fact]
    public void Ranking_WorshipOnceADay()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("Rank");
            run.Wait(1);
            run.Click("ServerBtn");
            run.Wait(1);
            run.Click("MoBaiBtn");
            run.Wait(1);
            Assert.NotNull(Program.FindTarget("UI_RankResult(Clone)"));
            Assert.Contains(run.Server.Player.Nickname, run.Screen());
            Assert.Equal(diamonds + 100, PropStatic.userInfo.Diamond);
            // The server records the worship, which is what limits it to once a day.
            Assert.Contains((ushort)11001, run.Server.Player.Worshipped);
        }
    }

    [Fact]
    public void Ranking_StageTabPastTheLastStageShowsMax()
    {
        // The stage is set through a server start option in the environment, not through Run's
        // setUp, so the account is made with it.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("STAGE=7")).ToMainCity())
        {
            run.Click("Rank");
            run.Wait(1);
            run.Click("ServerBtn");
            run.Wait(1);
            run.Click("ServerLevel");
            run.Wait(1);
            // The player's own line shows MAX once the stage is past the last one.
            Assert.Contains("ShiLi: [f7ecd4FF]Stage: [00ff00FF]MAX", run.Screen());   // the player's own line
            // Clicking a row opens that player's info, whose stage line must also read MAX.
            run.Click("ServerLevelTmp(Clone)");
            Assert.NotNull(run.WaitFor("UI_PlayerOtherInfo(Clone)"));
            Assert.Contains("shiBingLab: [f7ecd4FF]Stage: MAX", run.Screen());
        }
    }
}
