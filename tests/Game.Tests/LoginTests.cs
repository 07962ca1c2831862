/*
 * End-to-end login tests that call run.Start() and follow the privacy notice, the update and login
 * screens, and then UIMain or an error message. Most tests build a GameServer.Server first and
 * change it before the run: a created player, a handler replaced through Handle, a different
 * GameVersion, or, in one test, a port with nothing listening. Checks combine run.Screen() text,
 * the client singletons UILogin.Instance and MainGame.Singleton.CurrentState, PlayerPrefs keys,
 * and the server's player record. Expected text is looked up by language id, so the assertions
 * follow the loaded table.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>
/// The start and the login, as a player goes through them at the screen, against the server stand-in.
/// </summary>
public class LoginTests
{
    /// <summary>
    /// Resolves a language id through LangTable, so expected strings match whatever the loaded
    /// language table holds.
    /// </summary>
    static string Lang(int id) { return TableManager.LangTable.GetLang(id); }

    static void AcceptNotice(GameRun run)
    {
        // After run.Start() the privacy notice comes first; ButtonLeft accepts it, which the first
        // test confirms by NutsPolicy becoming 1.
        Assert.True(run.WaitFor("UIMessageNotice(Clone)") != null, "no privacy notice\n" + run.Screen());
        run.Click("ButtonLeft");
    }

    [Fact]
    public void NewAccountGoesFromTheUpdateBarThroughServerChoiceAndCreationToUIMain()
    {
        using (GameRun run = new GameRun())
        {
            run.Start();
            // WaitFor returns the name of the object it found, so Assert.Equal confirms that the
            // update screen came up.
            Assert.Equal("UIUpdataGame(Clone)", run.WaitFor("UIUpdataGame(Clone)"));
            AcceptNotice(run);
            Assert.Equal(1, PlayerPrefs.GetInt("NutsPolicy", 0));

            // No player yet: the recommended server, its name and its status colour.
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            // The 0.5-second WaitFor must come back null: by the time the login screen shows, the
            // update screen is gone.
            Assert.Null(run.WaitFor(0.5f, "UIUpdataGame(Clone)"));
            // With no player yet, the login screen shows the recommended server with the [iOS 1]
            // prefix, and its status colour must be green.
            Assert.Contains("LastServer: [iOS 1] " + run.Server.Player.ServerName, run.Screen());
            Assert.Equal(Color.green, UILogin.Instance.LastServer.color);

            // Change server: the areas (0x0010) and the servers of the last one (0x0011); picking the
            // other server shows it on the login screen, and entering plays on it.
            run.Click("ChangeServer");
            Assert.True(run.WaitFor("ServerItemTmp(Clone)") != null, run.Screen());
            // The second server's row carries the recommended text taken from the language table.
            Assert.Contains("[iOS 2] 2 " + Lang(LangKey.UILogin_recommond), run.Screen());
            run.Click("ServerItemTmp(Clone)");
            // Picking a row closes the selector, so its Instance is null, and LastServer shows the
            // chosen server.
            Assert.Null(UILoginSelect.Instance);
            Assert.Contains("LastServer: [iOS 2] 2", run.Screen());

            // Enter: a new account is asked for a name and an avatar.
            run.Click("EnterGame");
            // Given two names, WaitFor returns whichever appears first; the creation screen must
            // come before any UIMain.
            Assert.Equal("UILoginCreate(Clone)", run.WaitFor("UILoginCreate(Clone)", "UIMain(Clone)"));
            UIInput nameInput = Program.FindTarget("NameInput").GetComponent<UIInput>();
            // The name field is filled in before the player types; Type then replaces it ahead of
            // CreateBtn.
            Assert.False(string.IsNullOrEmpty(nameInput.value));
            run.Click("Item3");
            run.Type("NameInput", "Hanna");
            run.Click("CreateBtn");

            Assert.True(run.WaitFor("UISceneLoading(Clone)") != null, run.Screen());
            // While the loading screen is still up, the game state must already be StateGame.
            Assert.Same(StateGame.Instance, MainGame.Singleton.CurrentState);
            Assert.True(run.WaitFor("UIMain(Clone)") != null, run.Screen());
            // The loop runs until the loading screen is gone, so the tutorial skip and the screen
            // checks below never see it.
            PlayerLoop.RunUntil(() => Program.FindTarget("UISceneLoading(Clone)") == null, 10, true);
            run.Click("SkipBtn");   // the opening tutorial of a new account
            string screen = run.Screen();
            Assert.DoesNotContain("UISceneLoading", screen);
            Assert.Contains("PName: Hanna", screen);
            // The level text comes from PlayerExpTable row 1, the level of a new account.
            Assert.Contains(Lang(TableManager.PlayerExpTable.dic[1].PlayerLvDes), screen);

            // The server must hold the typed name, the avatar path chosen with Item3, and server
            // 2; the client must have saved 2 as LastServerId.
            Assert.True(run.Server.Player.Created);
            Assert.Equal("Hanna", run.Server.Player.Nickname);
            Assert.Equal("HeadIcon/13.png", run.Server.Player.Avatar);
            Assert.Equal(2u, run.Server.Player.ServerID);
            Assert.Equal(2, PlayerPrefs.GetInt("LastServerId", -1));
        }
    }

    [Fact]
    public void ExistingAccountGoesStraightToUIMainAndBackToLoginBySwitchAccountAndLostConnection()
    {
        // The player is marked as created before the run, so EnterGame skips the creation screen;
        // level 3 selects the level text checked below.
        GameServer.Server server = new GameServer.Server();
        server.Player.Created = true;
        server.Player.Nickname = "Old Hand";
        server.Player.Level = 3;
        using (GameRun run = new GameRun(server))
        {
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            Assert.Contains("LastServer: [iOS 1] " + server.Player.ServerName, run.Screen());
            run.Click("EnterGame");
            Assert.Equal("UIMain(Clone)", run.WaitFor("UIMain(Clone)", "UILoginCreate(Clone)"));
            Assert.Contains("PName: Old Hand", run.Screen());
            Assert.Contains(Lang(TableManager.PlayerExpTable.dic[3].PlayerLvDes), run.Screen());

            // Switch account (UISetting): back to the login, the notice not again, the last server.
            run.Click("setupBg");
            run.Click("centerBtn");
            Assert.Same(StateLogin.Instance, MainGame.Singleton.CurrentState);
            // UILogin must appear before any privacy notice, so switching accounts does not ask
            // again.
            Assert.Equal("UILogin(Clone)", run.WaitFor("UILogin(Clone)", "UIMessageNotice(Clone)"));
            run.Click("EnterGame");
            Assert.Equal("UIMain(Clone)", run.WaitFor("UIMain(Clone)", "UILoginCreate(Clone)"));

            // The connection is lost: the message, and its button leads back to the login.
            int port = server.Port;
            server.Stop();
            Assert.True(run.WaitFor("UIMessage(Clone)") != null, run.Screen());
            Assert.Contains(Lang(892), run.Screen());
            server.Start(port);
            run.Click("ButtonCenter");
            Assert.Same(StateLogin.Instance, MainGame.Singleton.CurrentState);
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("EnterGame");
            Assert.Equal("UIMain(Clone)", run.WaitFor("UIMain(Clone)", "UILoginCreate(Clone)"));
        }
    }

    [Fact]
    public void AnotherPlayersNameIsRefusedWithItsMessage()
    {
        GameServer.Server server = new GameServer.Server();
        using (GameRun run = new GameRun(server))
        {
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("EnterGame");
            Assert.True(run.WaitFor("UILoginCreate(Clone)") != null, run.Screen());
            run.Type("NameInput", "Rival");   // the arena rival's name
            run.Click("CreateBtn");
            // (PropCollection's "Player is not exists!" HUD of the first player info reply may still be up.)
            PlayerLoop.RunUntil(() => run.Screen().Contains(Lang(LangKey.UILogin_UserExist)), 5, true);
            // The progress HUD with the name-taken text is on screen, the player is still not
            // created, and the creation screen stays open.
            Assert.Contains("UI_ProgressHUD", run.Screen());
            Assert.Contains(Lang(LangKey.UILogin_UserExist), run.Screen());
            Assert.False(server.Player.Created);
            Assert.NotNull(UILoginCreate.Instance);

            // The button works again: another name is taken in.
            run.Type("NameInput", "Free");
            // The server then stores the second name, not the refused one.
            run.Click("CreateBtn");
            Assert.True(run.WaitFor("UIMain(Clone)") != null, run.Screen());
            Assert.Equal("Free", server.Player.Nickname);
        }
    }

    [Fact]
    public void ARefusedServerChoiceTakesTheWaitingAwayAndEnterWorksAgain()
    {
        GameServer.Server server = new GameServer.Server();
        // The original 0x0013 handler is saved so it can be restored. The replacement answers with
        // reply 0x1013 carrying RetCode 1, which the client treats as a refusal.
        GameServer.Handler select = server.Handlers[0x0013];
        server.Handle(0x0013, (bb, p) =>
        {
            FlatBuffers.FlatBufferBuilder fbb = new FlatBuffers.FlatBufferBuilder(32);
            return new[] { new GameServer.Message(0x1013, GameServer.Server.Finish(fbb, LoginServer_Player_Messages.SelectGameServerReply.CreateSelectGameServerReply(fbb, RetCode: 1))) };
        });
        using (GameRun run = new GameRun(server))
        {
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("EnterGame");
            // UIWaiting shows right after the click and must disappear within the RunUntil limit
            // once the refusal arrives.
            Assert.Contains("UIWaiting", run.Screen());
            PlayerLoop.RunUntil(() => !run.Screen().Contains("UIWaiting"), 5, true);
            Assert.DoesNotContain("UIWaiting", run.Screen());

            // Restoring the saved handler lets the same EnterGame button reach the creation
            // screen.
            server.Handle(0x0013, select);
            run.Click("EnterGame");
            Assert.True(run.WaitFor("UILoginCreate(Clone)") != null, run.Screen());
        }
    }

    [Fact]
    public void EveryPlayerOfTheAccountIsListedWhenTheLastServerIsNotTheLastOne()
    {
        GameServer.Server server = new GameServer.Server();
        // The 0x0012 reply is replaced by one listing two players of the account, at levels 5 and
        // 3 on servers 1 and 2.
        server.Handle(0x0012, (bb, p) =>
        {
            FlatBuffers.FlatBufferBuilder fbb = new FlatBuffers.FlatBufferBuilder(64);
            FlatBuffers.VectorOffset players = LoginServer_Player_Messages.GetPlayersReply.CreatePlayersVector(fbb, new[] {
                LoginServer_Player_Messages.PlayerInfo.CreatePlayerInfo(fbb, Level: 5, PlayerID: 1, ServerID: 1),
                LoginServer_Player_Messages.PlayerInfo.CreatePlayerInfo(fbb, Level: 3, PlayerID: 2, ServerID: 2) });
            return new[] { new GameServer.Message(0x1012, GameServer.Server.Finish(fbb, LoginServer_Player_Messages.GetPlayersReply.CreateGetPlayersReply(fbb, PlayersOffset: players))) };
        });
        using (GameRun run = new GameRun(server))
        {
            // LastServerId is stored as 1 before Start, while the account also has a player on
            // server 2; the #2 suffix waits for a second LastItemTmp(Clone) entry.
            PlayerPrefs.SetInt("LastServerId", 1);
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UILogin(Clone)") != null, run.Screen());
            run.Click("ChangeServer");
            Assert.True(run.WaitFor("LastItemTmp(Clone)#2") != null, run.Screen());
        }
    }

    [Fact]
    public void AServerVersionUnlikeTheGameVersionShowsTheUpdateDialogAndQuits()
    {
        GameServer.Server server = new GameServer.Server();
        // A server GameVersion that differs from the client's makes the start end at an update
        // message instead of the login screen.
        server.GameVersion = "0.0.1";
        using (GameRun run = new GameRun(server))
        {
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UIMessage(Clone)") != null, run.Screen());
            Assert.Contains(Lang(970), run.Screen());
            Assert.Contains(Lang(969), run.Screen());
            // The login screen never opens, and a quit is requested only once ButtonCenter is
            // pressed.
            Assert.Null(UILogin.Instance);
            Assert.False(PlayerLoop.QuitRequested);
            run.Click("ButtonCenter");
            Assert.True(PlayerLoop.QuitRequested);
        }
    }

    [Fact]
    public void ARefusedConnectionShowsTheLostConnectionMessage()
    {
        using (GameRun run = new GameRun())
        {
            // Binding loopback port 0 gets a free port from the system. Stopping the listener at
            // once leaves nothing listening there, so the client's connection attempt is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            GameRun.PointClientAt(port);
            run.Start();
            AcceptNotice(run);
            Assert.True(run.WaitFor("UIMessage(Clone)") != null, run.Screen());
            Assert.Contains(Lang(892), run.Screen());
            Assert.Null(UILogin.Instance);
        }
    }

    [Fact]
    public void DecliningThePrivacyNoticeQuits()
    {
        using (GameRun run = new GameRun())
        {
            run.Start();
            Assert.True(run.WaitFor("UIMessageNotice(Clone)") != null, run.Screen());
            // ButtonRight declines the notice: the run requests a quit, and NutsPolicy stays at
            // its default of 0.
            run.Click("ButtonRight");
            Assert.True(PlayerLoop.QuitRequested);
            Assert.Equal(0, PlayerPrefs.GetInt("NutsPolicy", 0));
        }
    }
}
