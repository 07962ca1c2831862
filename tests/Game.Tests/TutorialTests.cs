using UnityEngine;
using Xunit;

/// <summary>
/// The new player's tutorial (UI_NoticeBoot) on UIMain, against the server stand-in that keeps the finished lists.
/// </summary>
public class TutorialTests
{
    static string Step(int list, int step) { return TableManager.LangTable.GetLang(TableManager.NewPlayerTable.upDic[list][step].Dialogue1); }

    [Fact]
    public void NewAccount_TapsToTheNextStep_SkipEndsTheOpening_ASecondLoginResumesAtTheNextList()
    {
        using (GameRun run = new GameRun())
        {
            run.Start();
            if (run.WaitFor("UIMessageNotice(Clone)", "UILogin(Clone)") == "UIMessageNotice(Clone)") run.Click("ButtonLeft");
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("EnterGame");
            Assert.True(run.WaitFor("UILoginCreate(Clone)") != null, run.Screen());
            run.Click("CreateBtn");

            // The first step of the opening list covers UIMain; a tap shows the next one.
            Assert.True(run.WaitFor("SkipBtn") != null, run.Screen());
            Assert.Contains(Step(1, 0), run.Screen());
            Assert.DoesNotContain("UIMain(Clone)", run.Screen());
            run.Click("Mask");
            Assert.Contains(Step(1, 1), run.Screen());

            // Skip ends the list: UIMain is back and the server has the list recorded.
            run.Click("SkipBtn");
            run.Wait(1);
            Assert.Null(UI_NoticeBoot.GetInstance());
            Assert.Contains("UIMain(Clone)", run.Screen());
            Assert.Equal(new ushort[] { 1 }, run.Server.Player.BeginnerRecords.ToArray());

            // Log in again (switch account): the record brings the next list, so the opening is not shown again.
            run.Click("setupBg");
            run.Click("centerBtn");
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("EnterGame");
            Assert.True(run.WaitFor("UIMain(Clone)") != null, run.Screen());
            PlayerLoop.RunUntil(() => Program.FindTarget("UISceneLoading(Clone)") == null, 10, true);
            Assert.Null(run.WaitFor(2, "UI_NoticeBoot(Clone)"));
            Assert.Equal(2, UI_NoticeBoot.CurStepType);
        }
    }

    /// <summary>A side tutorial open when a window calls in (the hero list): it closes, and the main list stays on its step.</summary>
    [Fact]
    public void ASideTutorialClosedByAWindowLeavesTheMainListOnItsStep()
    {
        GameServer.Server server = new GameServer.Server();
        server.Player.BeginnerRecords.AddRange(new ushort[] { 1, 2 });
        server.Player.Level = 3;
        PropStatic.NoticeBootJump7 = 0;   // as a fresh program has them
        UI_NoticeBoot.CurStepType = 0;
        UI_NoticeBoot.CurStep = 0;
        PropStatic.propHero.prisonData = new PrisonData();
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            // List 3 waits for a child; in the city view, side tutorial 7 (level 3) shows instead.
            run.Click("OutInBtn");
            run.Wait(1);
            Assert.Contains(Step(7, 0), run.Screen());
            run.Click("knightBg");
            run.Wait(1);
            Assert.Null(UI_NoticeBoot.GetInstance());
            Assert.Equal(3, UI_NoticeBoot.CurStepType);
            Assert.Equal(0, UI_NoticeBoot.CurStep);
        }
    }
}
