using Xunit;

// Quests, tasks, rankings, events and welfare: each job run from UIMain by clicks against the server
// stand-in (GameRun), checking the screen and the player the server keeps.
public class QuestsTests
{
    static GameRun Run(System.Action<GameServer.PlayerState> setUp = null)
    {
        GameServer.Server server = new GameServer.Server();
        if (setUp != null) setUp(server.Player);
        GameRun run = new GameRun(server).ToMainCity();
        run.Wait(2);
        return run;
    }

    [Fact]
    public void MainQuest_FinishGivesRewardAndNextTask_GoRespectsLevelGate()
    {
        using (GameRun run = Run(p => { p.MainLineID = 3; p.MainLineValue = 6; }))
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("MainTaskBg");
            run.Wait(1);
            Assert.Contains("3.Main task 3", run.Screen());
            run.Click("goBtn");
            run.Wait(1);
            Assert.Contains("4.Main task 4", run.Screen());
            Assert.Equal(diamonds + 50, run.Server.Player.Diamond);
            Assert.Equal(diamonds + 50, PropStatic.userInfo.Diamond);
            // Task 4 (hold a feast) sends the player to the feasts, which open at level 5.
            run.Click("goBtn");
            run.Wait(0.5f);
            Assert.Contains("Unlocked at office", run.Screen());
        }
    }

    [Fact]
    public void DailyTask_ClaimAddsPoints_AndTheChestOpensAtItsIntegral()
    {
        using (GameRun run = Run(p => { p.DailyTasks[1] = 3; p.DailyPoint = 10; }))
        {
            run.Click("taskBg");
            run.Wait(1);
            Assert.Contains("Activity points: 10", run.Screen());
            run.Click("btn");   // the claimable task comes first
            run.Wait(1);
            Assert.Contains("Activity points: 30", run.Screen());
            Assert.Equal(30, run.Server.Player.DailyPoint);
            Assert.Contains(1u, run.Server.Player.DailyTaken);
            run.Click("box");    // 30 >= 28: the first chest
            run.Wait(1);
            Assert.Equal(1, run.Server.Player.DailyBonus[0]);
            Assert.Equal(1, PropStatic.propCollection.dailyTaskData.Bonus[0]);
        }
    }

    [Fact]
    public void TaskAddNum_InitShowReds_KeepsOneFlagPerTask()
    {
        TaskAddNum.InitShowReds();
        TaskAddNum.InitShowReds();
        Assert.Equal(21, TaskAddNum.ShowReds.Count);
    }

    [Fact]
    public void Achievement_ReachedTargetIsClaimed_AndTheChainMovesOn()
    {
        using (GameRun run = Run(p => p.Achievements[5] = 1))
        {
            UI_AchievementView.LoadSelf().ShowWindow();
            run.Wait(1);
            Assert.Contains("Goal: 1/1", run.Screen());
            run.Click("btn");
            run.Wait(1);
            Assert.Equal(101, run.Server.Player.AchievementTaken[5]);
            Assert.Contains("Goal: 1/10", run.Screen());
        }
    }

    [Fact]
    public void SevenDays_TodaysRewardOnce()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("Grid1/1");
            run.Wait(1);
            run.Click("bottombtn");
            run.Wait(1);
            Assert.Equal(1, run.Server.Player.SevenDays);
            Assert.Equal(diamonds + 50, PropStatic.userInfo.Diamond);
            Assert.Null(Program.FindTarget("bottombtn"));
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
            run.Click("monthBtn");
            run.Wait(1);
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
            Assert.Contains((ushort)11001, run.Server.Player.Worshipped);
        }
    }
}
