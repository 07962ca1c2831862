using System.Linq;
using GameServer;
using Xunit;

/// <summary>
/// Consorts, visits, children, marriage and in-laws, each run from UIMain by clicks against the server stand-in.
/// </summary>
public class GirlsTests
{
    /// <summary>A server whose player has the level the consort (2) and visit (3) buildings ask for.</summary>
    static Server LevelThree()
    {
        Server server = new Server();
        server.Player.Level = 3;
        return server;
    }

    static string Label(GameRun run, string window)
    {
        string screen = run.Screen();
        int at = screen.IndexOf("== " + window);
        Assert.True(at >= 0, window + " not shown\n" + screen);
        int end = screen.IndexOf("\n== ", at + 3);
        return end < 0 ? screen.Substring(at) : screen.Substring(at, end - at);
    }

    [Fact]
    public void ConsortVisitSpendsEnergyAndGreetingCostsDiamonds()
    {
        using (GameRun run = new GameRun(LevelThree()).ToMainCity())
        {
            run.Click("HongYan");
            Assert.NotNull(run.WaitFor("UI_GirlListView(Clone)"));
            run.Wait(1);
            Assert.Contains("3/3", Label(run, "UI_GirlListView"));
            run.Click("ChuanHuanBtn");
            Assert.NotNull(run.WaitFor("UI_GirlChuanHuanResult(Clone)"));
            Assert.Contains("2/3", Label(run, "UI_GirlListView"));
            Assert.Equal(10UL, run.Server.Player.Girls[0].SkillExp);
            run.Click("Background");
            run.Click("Background");

            // the greeting costs intimacy x 10 = 100 diamonds: with 50 the client refuses and offers a recharge
            run.Server.Player.Diamond = 50;
            PropStatic.userInfo.Diamond = 50;
            run.Click("1000");
            Assert.NotNull(run.WaitFor("UI_GirlView(Clone)"));
            run.Wait(1);
            run.Click("greetingsBtn");
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Contains("Not enough diamonds", Label(run, "UIMessage"));
            run.Click("ButtonRight");
            run.Wait(1);

            run.Server.Player.Diamond = 500;
            PropStatic.userInfo.Diamond = 500;
            run.Click("greetingsBtn");
            run.Click("ButtonLeft");
            run.Wait(2);
            Assert.Equal(11U, run.Server.Player.Girls[0].Intimacy);
            Assert.Equal(400UL, run.Server.Player.Diamond);
            Assert.Contains("11", Label(run, "UI_GirlView").Split('\n').First(l => l.Contains("intimacyLab")));
        }
    }

    [Fact]
    public void VisitMeetsALadyAfterTheOfficeGate()
    {
        Server server = new Server();
        server.Player.Level = 2;
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            // visits open at level 3
            run.Click("XunFang");
            run.Wait(1);
            Assert.Contains("Unlocked at office", Label(run, "UI_ProgressHUD"));
            Assert.Null(run.WaitFor(0.5f, "UI_VisitView(Clone)"));

            server.Player.Level = 3;
            PropStatic.userInfo.Level = 3;
            run.Click("XunFang");
            Assert.NotNull(run.WaitFor("UI_VisitView(Clone)"));
            run.Wait(1);
            run.Click("visitBtn");
            Assert.NotNull(run.WaitFor("UI_EncounterAlert(Clone)"));
            Assert.Contains("Lady Mei", Label(run, "UI_EncounterAlert"));
            Assert.Contains("Stamina: 2/3", Label(run, "UI_VisitView"));
            Assert.Equal(11U, run.Server.Player.Girls[0].Intimacy);
        }
    }

    [Fact]
    public void ChildIsNamedTrainedAndSitsTheExam()
    {
        Server server = LevelThree();
        server.Player.Children.Add(new ChildState { ChildID = 1, GirlID = 1 });
        server.Player.NextChildID = 2;
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Click("ZiSi");
            Assert.NotNull(run.WaitFor("UI_ChildList(Clone)"));
            run.Wait(1);
            // an unnamed child is named before training
            run.Click("upLvBtn");
            Assert.NotNull(run.WaitFor("UI_ChildCNameAlert(Clone)"));
            run.Type("NameInput", "Ming");
            run.Click("determineBtn");
            run.Wait(1);
            Assert.Equal("Ming", run.Server.Player.Children[0].Name);
            // a new name costs 20 diamonds: with fewer the client offers a recharge
            PropStatic.userInfo.Diamond = 10;
            run.Click("UI_ChildList(Clone)/nameLab");
            Assert.NotNull(run.WaitFor("UI_ChildCNameAlert(Clone)"));
            run.Click("determineBtn");
            run.Wait(1);
            Assert.Contains("Not enough diamonds", Label(run, "UIMessage"));
            run.Click("ButtonRight");
            run.Click("upLvBtn");
            run.Wait(1);
            Assert.Contains("Level 6/10", Label(run, "UI_ChildList"));
            run.Click("upLvBtn");
            run.Wait(1);
            Assert.Contains("Level 10/10", Label(run, "UI_ChildList"));
            run.Click("upLvBtn");
            Assert.NotNull(run.WaitFor("UI_ChidExaminationAlert(Clone)"));
            Assert.Contains("Attributes: 220", Label(run, "UI_ChidExaminationAlert"));
            Assert.True(run.Server.Player.Children[0].Adult);
        }
    }

    [Fact]
    public void GrownChildMarriesAnOfferedMatch()
    {
        Server server = LevelThree();
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            // no grown-up child: the hall closes with its notice
            run.Click("MeiPo");
            run.Wait(1);
            Assert.Contains("No grown-up children", Label(run, "UI_ProgressHUD"));
            Assert.Null(run.WaitFor(0.5f, "UI_MarriageView(Clone)"));

            server.Player.Children.Add(new ChildState { ChildID = 1, GirlID = 1, Name = "Ming", Level = 10, Adult = true });
            PropStatic.userInfo.Diamond = server.Player.Diamond;
            run.Click("MeiPo");
            Assert.NotNull(run.WaitFor("UI_MarriageView(Clone)"));
            run.Wait(1);
            run.Click("upLvBtn");
            run.Click("zhaoQinBtn");
            Assert.NotNull(run.WaitFor("UI_MarRecruitListAlert(Clone)"));
            run.Wait(1);
            run.Click("button");
            run.Click("diamonbtn");
            Assert.NotNull(run.WaitFor("UI_MarriageSuccess(Clone)"));
            string success = Label(run, "UI_MarriageSuccess");
            Assert.Contains("Ming", success);
            Assert.Contains("Father: Li", success);
            Assert.Equal(3, run.Server.Player.Children[0].Status);
            Assert.Equal(90UL, run.Server.Player.Diamond);
            Assert.Single(run.Server.Player.Relations);
        }
    }

    [Fact]
    public void StewardShowsTheInLawAndSendsALetter()
    {
        Server server = LevelThree();
        server.Player.Relations.Add(new RelationState { PlayerID = 20001, Nickname = "Li" });
        server.Player.RelationMails.Add(new RelationMailState { MailID = 1, RelationID = 20001, SenderID = 20001, Content = "Greetings" });
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Click("GuanJia");
            Assert.NotNull(run.WaitFor("UI_GuanJiaMain(Clone)"));
            run.Wait(1);
            Assert.Contains("Player number: 20001", Label(run, "UI_GuanJiaMain"));
            run.Click("MailBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaShuXinList(Clone)"));
            run.Click("WriteBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaShuXinReply(Clone)"));
            run.Type("Input", "Hello");
            run.Click("ConfirmBtn");
            run.Wait(2);
            Assert.Equal("Hello", run.Server.Player.RelationMails.Last().Content);
            Assert.Equal(2, Label(run, "UI_GuanJiaShuXinList").Split('\n').Count(l => l.Contains("TimeStr")));
        }
    }
}
