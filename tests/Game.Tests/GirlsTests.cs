/*
 * Plays the consort, visit, child, marriage, exile and steward features end to end. Each test
 * prepares the player state of an in-process Server, starts a GameRun that reaches the main city,
 * clicks through windows by name, and then checks both the server's player data and the text
 * screen. Label cuts one window's section out of that screen, so assertions see only its lines.
 * Where a test changes server data mid-run, it often sets the matching PropStatic.userInfo field
 * too, because the client checks its own copy before it sends a request.
 */
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;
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
        // Level 3 opens both the consort and the visit buildings; tests that need a lower level
        // build the Server directly.
        Server server = new Server();
        server.Player.Level = 3;
        return server;
    }

    /// <summary>
    /// Returns the section that starts at the "== window" header and runs to the next header or the
    /// end of the screen; searching from at + 3 skips the section's own header. For "== A\nx\n==
    /// B\ny", at is 0 and end is 6, giving "== A\nx".
    /// </summary>
    static string Label(GameRun run, string window)
    {
        string screen = run.Screen();
        int at = screen.IndexOf("== " + window);
        // A missing window fails the test and shows the whole screen.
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
            // The list starts at 3/3; one visit leaves 2/3 and gives the first consort 10 skill
            // exp on the server.
            Assert.Contains("3/3", Label(run, "UI_GirlListView"));
            run.Click("ChuanHuanBtn");
            Assert.NotNull(run.WaitFor("UI_GirlChuanHuanResult(Clone)"));
            Assert.Contains("2/3", Label(run, "UI_GirlListView"));
            Assert.Equal(10UL, run.Server.Player.Girls[0].SkillExp);
            // Background is clicked twice to close what the visit opened before a consort is
            // chosen.
            run.Click("Background");
            run.Click("Background");

            // the greeting costs intimacy x 10 = 100 diamonds: with 50 the client refuses and offers a recharge
            run.Server.Player.Diamond = 50;
            // The client's copy is lowered too, because the refusal is made on the client before
            // any request is sent.
            PropStatic.userInfo.Diamond = 50;
            // The object named 1000 opens the consort view whose greeting is then charged to
            // Girls[0].
            run.Click("1000");
            Assert.NotNull(run.WaitFor("UI_GirlView(Clone)"));
            run.Wait(1);
            run.Click("greetingsBtn");
            // ButtonLeft confirms the greeting; with 50 diamonds the confirmation brings up the
            // not-enough message and no request.
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Contains("Not enough diamonds", Label(run, "UIMessage"));
            // ButtonRight dismisses the recharge offer so the greeting can be tried again.
            run.Click("ButtonRight");
            run.Wait(1);

            run.Server.Player.Diamond = 500;
            PropStatic.userInfo.Diamond = 500;
            run.Click("greetingsBtn");
            run.Click("ButtonLeft");
            run.Wait(2);
            // Intimacy 10 gives a cost of 10 x 10 = 100, so 500 diamonds drop to 400 and intimacy
            // rises to 11.
            Assert.Equal(11U, run.Server.Player.Girls[0].Intimacy);
            Assert.Equal(400UL, run.Server.Player.Diamond);
            Assert.Contains("11", Label(run, "UI_GirlView").Split('\n').First(l => l.Contains("intimacyLab")));
        }
    }

    [Fact]
    public void SummonResultDestroyedByTheSkillsPopupAtOnceLeavesNoCoroutineRunning()
    {
        // Exceptions are gathered from Unity's log for the whole run, since a coroutine that fails
        // after its window is gone shows up only there.
        var exceptions = new System.Collections.Generic.List<string>();
        UnityEngine.Application.LogCallback onLog = (text, stack, type) => { if (type == UnityEngine.LogType.Exception) exceptions.Add(text + stack); };
        UnityEngine.Application.logMessageReceived += onLog;
        try
        {
            using (GameRun run = new GameRun(LevelThree()).ToMainCity())
            {
                run.Click("HongYan");
                Assert.NotNull(run.WaitFor("UI_GirlListView(Clone)"));
                run.Wait(1);
                run.Click("ChuanHuanBtn");
                Assert.NotNull(run.WaitFor("UI_GirlChuanHuanResult(Clone)"));
                run.Click("1000");
                run.Click("skillBtn");                  // a level-2 popup: the result window is destroyed
                Assert.NotNull(run.WaitFor("UI_GirlSkillAlert(Clone)"));
                run.Wait(2);                            // past the result's one-second coroutine
                Assert.Null(Program.FindTarget("UI_GirlChuanHuanResult(Clone)"));
                // No exception logged means the result's coroutine did not go on running against
                // its destroyed window.
                Assert.Empty(exceptions);
            }
        }
        finally { UnityEngine.Application.logMessageReceived -= onLog; }
    }

    [Fact]
    public void VisitMeetsALadyAfterTheOfficeGate()
    {
        Server server = new Server();
        // Level 2 is one short of the visit building's level, so the first click only shows the
        // office notice.
        server.Player.Level = 2;
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            // visits open at level 3
            run.Click("XunFang");
            run.Wait(1);
            Assert.Contains("Unlocked at office", Label(run, "UI_ProgressHUD"));
            Assert.Null(run.WaitFor(0.5f, "UI_VisitView(Clone)"));

            // Both the server's level and the client's copy are raised, so the client's gate and
            // the server agree.
            server.Player.Level = 3;
            PropStatic.userInfo.Level = 3;
            run.Click("XunFang");
            Assert.NotNull(run.WaitFor("UI_VisitView(Clone)"));
            run.Wait(1);
            run.Click("visitBtn");
            Assert.NotNull(run.WaitFor("UI_EncounterAlert(Clone)"));
            // One visit meets Lady Mei, spends one of three stamina, and raises the first
            // consort's intimacy from 10 to 11.
            Assert.Contains("Lady Mei", Label(run, "UI_EncounterAlert"));
            Assert.Contains("Stamina: 2/3", Label(run, "UI_VisitView"));
            Assert.Equal(11U, run.Server.Player.Girls[0].Intimacy);
        }
    }

    [Fact]
    public void VisitLuckIsRaisedWithSilverUntilItRunsShort()
    {
        Server server = LevelThree();
        // 1500 silver pays for one luck raise only: the first costs 1000 and leaves 500, which
        // cannot cover a second.
        server.Player.Money = 1500;
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Click("XunFang");
            Assert.NotNull(run.WaitFor("UI_VisitView(Clone)"));
            run.Wait(1);
            run.Click("addButton");
            Assert.NotNull(run.WaitFor("UI_AddLuckAlert(Clone)"));
            run.Wait(1);
            // A parent/child path picks the button inside the first cell.
            run.Click("reliefCell(Clone)/Button");
            run.Wait(1);
            Assert.Equal(52, server.Player.Luck);
            Assert.Equal(500UL, server.Player.Money);
            Assert.Contains("52", Label(run, "UI_AddLuckAlert").Split('\n').First(l => l.Contains("LuckValue")));
            run.Click("reliefCell(Clone)/Button");
            run.Wait(1);
            Assert.Contains("Not enough items", Label(run, "UI_ProgressHUD"));
            // Luck stays 52 after the refusal, so the second click raised and charged nothing.
            Assert.Equal(52, server.Player.Luck);
        }
    }

    [Fact]
    public void ChildIsNamedTrainedAndSitsTheExam()
    {
        Server server = LevelThree();
        // An unnamed child; NextChildID is moved past it so that any child the server makes gets a
        // fresh ID.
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
            // Type sets the input's value directly and then runs a frame.
            run.Type("NameInput", "Ming");
            run.Click("determineBtn");
            run.Wait(1);
            Assert.Equal("Ming", run.Server.Player.Children[0].Name);
            // a new name costs 20 diamonds: with fewer the client offers a recharge
            PropStatic.userInfo.Diamond = 10;
            // The name label is reached through its window path so the click lands on the child
            // list's label.
            run.Click("UI_ChildList(Clone)/nameLab");
            Assert.NotNull(run.WaitFor("UI_ChildCNameAlert(Clone)"));
            run.Click("determineBtn");
            run.Wait(1);
            Assert.Contains("Not enough diamonds", Label(run, "UIMessage"));
            // ButtonRight dismisses the recharge offer; the next two training clicks take the
            // child to level 6 and then to the cap of 10.
            run.Click("ButtonRight");
            run.Click("upLvBtn");
            run.Wait(1);
            Assert.Contains("Level 6/10", Label(run, "UI_ChildList"));
            run.Click("upLvBtn");
            run.Wait(1);
            Assert.Contains("Level 10/10", Label(run, "UI_ChildList"));
            // At the level cap the same button opens the exam in place of training.
            run.Click("upLvBtn");
            Assert.NotNull(run.WaitFor("UI_ChidExaminationAlert(Clone)"));
            // The exam shows total attributes of 220, and the server marks the child adult.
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

            // The grown, named child is added only after the first refusal; the client's diamonds
            // are synced to the server's so the client's price check agrees with it.
            server.Player.Children.Add(new ChildState { ChildID = 1, GirlID = 1, Name = "Ming", Level = 10, Adult = true });
            PropStatic.userInfo.Diamond = server.Player.Diamond;
            run.Click("MeiPo");
            Assert.NotNull(run.WaitFor("UI_MarriageView(Clone)"));
            run.Wait(1);
            run.Click("btnGrid/2");                 // the married tab, none married yet: no in-law shown
            Assert.DoesNotContain("In-law", Label(run, "UI_MarriageView"));
            // Back on the first tab, the child is picked and the match-seeking window opened.
            run.Click("btnGrid/1");
            run.Click("upLvBtn");
            run.Click("zhaoQinBtn");
            Assert.NotNull(run.WaitFor("UI_MarRecruitListAlert(Clone)"));
            run.Wait(1);
            // button picks an offered match, and diamonbtn pays for it with diamonds.
            run.Click("button");
            run.Click("diamonbtn");
            Assert.NotNull(run.WaitFor("UI_MarriageSuccess(Clone)"));
            string success = Label(run, "UI_MarriageSuccess");
            Assert.Contains("Ming", success);
            Assert.Contains("Father: Li", success);
            // Status 3 is the married value; diamonds fall from the starting 100 (the refund in
            // the next test brings them back to it) to 90, and one in-law relation is recorded.
            Assert.Equal(3, run.Server.Player.Children[0].Status);
            Assert.Equal(90UL, run.Server.Player.Diamond);
            Assert.Single(run.Server.Player.Relations);
        }
    }

    [Fact]
    public void GrownChildIsProposedAndAnOfferIsAccepted()
    {
        Server server = LevelThree();
        // Kept as a reference so its Status can be read straight from the server's list.
        ChildState ming = new ChildState { ChildID = 1, GirlID = 1, Name = "Ming", Level = 10, Adult = true };
        server.Player.Children.Add(ming);
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Wait(1);
            run.Click("MeiPo");
            Assert.NotNull(run.WaitFor("UI_MarriageView(Clone)"));
            run.Wait(1);
            run.Click("upLvBtn");
            run.Click("tiQinBtn");
            Assert.NotNull(run.WaitFor("UI_MarProposeAlert(Clone)"));
            // to one family: its number first; an unknown number is refused by the server
            run.Click("diamonbtn");
            Assert.Contains("Enter a player number.", Label(run, "UI_ProgressHUD"));
            run.Type("NumInput", "123");
            run.Click("diamonbtn");
            run.Wait(1);
            Assert.Contains("That family was not found.", Label(run, "UI_ProgressHUD"));
            // Status stays 0 because the server refused the unknown number.
            Assert.Equal(0, ming.Status);
            run.Click("upLvBtn");
            run.Click("tiQinBtn");
            Assert.NotNull(run.WaitFor("UI_MarProposeAlert(Clone)"));
            run.Type("NumInput", "Li");             // not a number: the prompt again, nothing sent
            run.Click("diamonbtn");
            Assert.Contains("Enter a player number.", Label(run, "UI_ProgressHUD"));
            // 20001 is a family the server knows: the proposal sets Status 1 and takes 10
            // diamonds, 100 down to 90.
            run.Type("NumInput", "20001");
            run.Click("diamonbtn");
            run.Wait(1);
            Assert.Equal(1, ming.Status);
            Assert.Equal(90UL, server.Player.Diamond);
            Assert.Contains("Proposal sent.", Label(run, "UI_ProgressHUD"));

            // withdrawn: the price comes back
            run.Click("upLvBtn");
            // ButtonLeft on the pending proposal withdraws it, putting Status back to 0 and
            // refunding the 10 diamonds.
            run.Click("ButtonLeft");
            run.Wait(1);
            Assert.Equal(0, ming.Status);
            Assert.Equal(100UL, server.Player.Diamond);

            // the request list: another family's daughter is accepted for Ming
            run.Click("redBtn");
            Assert.NotNull(run.WaitFor("UI_MarRequestListAlert(Clone)"));
            run.Wait(1);
            Assert.Contains("Lan", Label(run, "UI_MarRequestListAlert"));
            run.Click("agreeBtn");
            Assert.NotNull(run.WaitFor("UI_MarSelectAlert(Clone)"));
            run.Wait(0.5f);
            // The child cell offers Ming; the method alert's diamond button is reached through its
            // window, because another diamonbtn may be shown.
            run.Click("childCell(Clone)/button");
            Assert.NotNull(run.WaitFor("UI_MarMethodAlert(Clone)"));
            run.Click("UI_MarMethodAlert(Clone)/diamonbtn");
            Assert.NotNull(run.WaitFor("UI_MarriageSuccess(Clone)"));
            // Accepting marries Ming to Lan at the same 10-diamond price.
            Assert.Equal(3, ming.Status);
            Assert.Equal("Lan", ming.Spouse.Name);
            Assert.Equal(90UL, server.Player.Diamond);
        }
    }

    [Fact]
    public void StewardShowsTheInLawAndSendsALetter()
    {
        Server server = LevelThree();
        // Two in-laws and one letter from the first; the main window showing player number 20001
        // means Li is the one highlighted.
        server.Player.Relations.Add(new RelationState { PlayerID = 20001, Nickname = "Li" });
        server.Player.Relations.Add(new RelationState { PlayerID = 20002, Nickname = "Wang" });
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
            // Two TimeStr lines in the letter list stand for the existing letter and the one just
            // sent.
            Assert.Equal(2, Label(run, "UI_GuanJiaShuXinList").Split('\n').Count(l => l.Contains("TimeStr")));

            // the second in-law's own mail button: the letter goes to him, not to the highlighted Li
            run.Click("MailBtn#2");
            run.Click("WriteBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaShuXinReply(Clone)"));
            run.Type("Input", "Well met");
            run.Click("ConfirmBtn");
            run.Wait(2);
            // The new letter's relation is 20002, so it went to the second in-law.
            Assert.Equal(20002U, run.Server.Player.RelationMails.Last().RelationID);
        }
    }

    [Fact]
    public void ExileOpensAtFifteenLadiesAndARecallNeedsDiamonds()
    {
        Server server = LevelThree();
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Click("GirlLiuFang");
            run.Wait(0.5f);
            // With the single starting consort, the exile hall refuses to open.
            Assert.Contains("opens at 15 ladies", Label(run, "UI_ProgressHUD"));

            // 14 more consorts on the server; the consort list asks for them again
            for (uint id = 2; id <= 15; id++) server.Player.Girls.Add(new GirlState { GirlID = id });
            // Opening the consort list makes the client fetch all 15 consorts, so the exile hall
            // sees the new count.
            run.Click("HongYan");
            Assert.NotNull(run.WaitFor("UI_GirlListView(Clone)"));
            run.Wait(1);
            run.Click("backBtn");
            run.Click("GirlLiuFang");
            Assert.NotNull(run.WaitFor("UI_GirlExiledView(Clone)"));
            run.Wait(1);
            // Two exile seats, none used yet.
            Assert.Contains("Exile seats used: 0/2", Label(run, "UI_GirlExiledView"));
            run.Click("girlItem(Clone)");
            Assert.NotNull(run.WaitFor("UI_GirlExiledAlert(Clone)"));
            run.Click("exiledBtn");
            Assert.NotNull(run.WaitFor("UI_GirlExiledConfirm(Clone)"));
            run.Click("ConfirmBtn");
            Assert.NotNull(run.WaitFor("UI_GirlExiledSuccess(Clone)"));
            run.Click("exiledBg");
            run.Wait(1);
            // Later checks read this same array, so they rely on the server changing it in place;
            // a non-zero seat[0] marks the seat taken.
            ulong[] seat = server.Player.GirlExileSeats[1];
            Assert.NotEqual(0UL, seat[0]);
            Assert.Contains("Exile seats used: 1/2", Label(run, "UI_GirlExiledView"));

            // three days left cost 30 diamonds to recall: with 20 the server refuses
            server.Player.Diamond = 20;
            run.Click("girlItem(Clone)");
            run.Click("ButtonLeft");
            run.Wait(1);
            // The whole screen is searched, since the refusal comes back from the server.
            Assert.Contains("Not enough diamonds", run.Screen());
            Assert.NotEqual(0UL, seat[0]);
            run.Click("ButtonRight");
            // 100 diamonds cover the 30-diamond recall, leaving 70, and the seat is emptied.
            server.Player.Diamond = 100;
            run.Click("girlItem(Clone)");
            run.Click("ButtonLeft");
            Assert.NotNull(run.WaitFor("UI_GirlRecall(Clone)"));
            Assert.Equal(0UL, seat[0]);
            Assert.Equal(70UL, server.Player.Diamond);
        }
    }

    [Fact]
    public void ConsortIsGivenGiftsAndATitle()
    {
        // ServerStartedWith sets LEVEL and ITEMS in the environment only while the server's
        // account is made, giving level 3 and six each of items 112 and 114.
        using (GameRun run = new GameRun(GameRun.ServerStartedWith("LEVEL=3", "ITEMS=112:6,114:6")).ToMainCity())
        {
            GirlState girl = run.Server.Player.Girls[0];
            run.Click("HongYan");
            Assert.NotNull(run.WaitFor("UI_GirlListView(Clone)"));
            run.Wait(1);
            run.Click("1000");
            Assert.NotNull(run.WaitFor("UI_GirlView(Clone)"));
            run.Wait(1);

            // gifts: none of item 111 is refused by the client; items 112 and 114 give 5 intimacy and 5 charm
            run.Click("rewardBtn");
            Assert.NotNull(run.WaitFor("UI_GirlRewardAlert(Clone)"));
            // The first gift item, 111, is not held, so the client refuses without a request.
            run.Click("Item1/useBtn");
            Assert.Contains("Not enough Rouge", Label(run, "UI_ProgressHUD"));
            // Six rounds of both gifts: 6 x 5 = 30 added to the starting 10 gives 40 intimacy and
            // 40 charm, and uses up all six of item 112.
            for (int i = 0; i < 6; i++)
            {
                run.Click("Item2/useBtn");
                run.Wait(0.3f);
                run.Click("Item4/useBtn");
                run.Wait(0.3f);
            }
            Assert.Equal(40U, girl.Intimacy);
            Assert.Equal(40U, girl.Charm);
            Assert.Equal(0UL, run.Server.Player.Items[112]);
            Assert.Contains("affi_lab: 40", Label(run, "UI_GirlRewardAlert"));
            run.Click("UI_GirlRewardAlert(Clone)/closeBtn");
            run.Click("UI_GirlView(Clone)/backBtn");

            // titles: the new consort stands in rank 1; rank 3 asks 60 intimacy; rank 2 (40/40) is conferred
            run.Click("Toggle3");
            run.Wait(0.5f);
            run.Click("hyTemp(Clone)");
            Assert.NotNull(run.WaitFor("UI_GirlDetail(Clone)"));
            Assert.Contains("Consort of rank 1", Label(run, "UI_GirlDetail"));
            run.Click("useBtn");
            Assert.NotNull(run.WaitFor("UI_GirlCeFeng(Clone)"));
            // Rank 3 needs 60 intimacy, more than the 40 held; rank 2's 40/40 is met, so it is
            // conferred.
            run.Click("ItemTmp3");
            Assert.Contains("Not enough intimacy", Label(run, "UI_ProgressHUD"));
            run.Click("ItemTmp2");
            Assert.NotNull(run.WaitFor("UI_GirlCeFengResult(Clone)"));
            Assert.Equal(2, girl.Title);
            Assert.Contains("Next [sprite girl_title_2]", Label(run, "UI_GirlCeFengResult"));
        }
    }

    [Fact]
    public void ConsortSkillLevelsUpForSkillExp()
    {
        Server server = LevelThree();
        GirlState girl = server.Player.Girls[0];
        // 150 skill exp covers the 100 for level 2 and leaves 50, short of the 200 that level 3
        // asks for.
        girl.SkillExp = 150;
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Click("HongYan");
            Assert.NotNull(run.WaitFor("UI_GirlListView(Clone)"));
            run.Wait(1);
            run.Click("1000");
            Assert.NotNull(run.WaitFor("UI_GirlView(Clone)"));
            run.Wait(1);

            // skills: level 1 -> 2 costs 100 skill exp; the next level's 200 is more than the 50 left
            run.Click("skillBtn");
            Assert.NotNull(run.WaitFor("UI_GirlSkillAlert(Clone)"));
            run.Click("Item1/upgradeBtn");
            run.Wait(1);
            // Skills[1] is the first skill, now at level 2, and 50 exp remains.
            Assert.Equal(2, girl.Skills[1]);
            Assert.Equal(50UL, girl.SkillExp);
            Assert.Contains("(LV.2)", Label(run, "UI_GirlSkillAlert"));
            run.Click("Item1/upgradeBtn");
            Assert.Contains("Not enough experience", Label(run, "UI_ProgressHUD"));
        }
    }

    [Fact]
    public void StewardSendsADaughterToStudyAndReceivesAVisitor()
    {
        Server server = LevelThree();
        // Li already has a child on a visit, 5001 named Yu, which is the request the visit list
        // shows later.
        RelationState li = new RelationState { PlayerID = 20001, Nickname = "Li", VisitingChildID = 5001, VisitingChildName = "Yu" };
        server.Player.Relations.Add(li);
        ChildState ming = new ChildState { ChildID = 1, GirlID = 1, Name = "Ming", Level = 5 };
        server.Player.Children.Add(ming);
        using (GameRun run = new GameRun(server).ToMainCity())
        {
            run.Wait(1);
            run.Click("GuanJia");
            Assert.NotNull(run.WaitFor("UI_GuanJiaMain(Clone)"));
            run.Wait(1);

            // study: a daughter goes for one item 234; without it the client names the item
            run.Click("StudyBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaStudy(Clone)"));
            run.Wait(0.5f);
            Assert.Contains("Ming", Label(run, "UI_GuanJiaStudy"));
            run.Click("StuBtn");
            Assert.Contains("Not enough Title token.", Label(run, "UI_ProgressHUD"));
            // The item is given on both sides: the server's count, and the client's item table
            // through an ItemInfo built in a FlatBuffers buffer, since SetItemCount takes that
            // message.
            server.Player.Items[234] = 1;
            FlatBufferBuilder fbb = new FlatBufferBuilder(32);
            fbb.Finish(ItemInfo.CreateItemInfo(fbb, 234, 1).Value);
            ItemInfo item = ItemInfo.GetRootAsItemInfo(fbb.DataBuffer);
            PropStatic.propItem.SetItemCount(ref item);
            run.Click("StuBtn");
            run.Click("ButtonLeft");
            Assert.NotNull(run.WaitFor("UI_GuanJiaStudyGo(Clone)"));
            // Sending Ming to study sets Li's VisitChildID to 1 and spends the one item 234.
            Assert.Equal(1UL, li.VisitChildID);
            Assert.Equal(0UL, server.Player.Items[234]);
            run.Wait(1.5f);

            // visit requests: Li's son is received by a consort, who gains charm
            run.Click("RequestBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaLaiFang(Clone)"));
            run.Wait(0.5f);
            Assert.Contains("Yu", Label(run, "UI_GuanJiaLaiFang"));
            run.Click("RecBtn");
            Assert.NotNull(run.WaitFor("UI_GuanJiaGirlList(Clone)"));
            run.Wait(0.5f);
            // Receiving Yu with the first consort raises her charm to 20 and clears Li's visiting
            // child.
            run.Click("GirlBg");
            run.Click("ButtonLeft");
            Assert.NotNull(run.WaitFor("UI_GuanJiaAttrsUp(Clone)"));
            Assert.Equal(20U, server.Player.Girls[0].Charm);
            Assert.Equal(0UL, li.VisitingChildID);
        }
    }
}
