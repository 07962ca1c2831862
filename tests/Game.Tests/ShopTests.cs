/*
 * Each test starts a new server and can seed its player record first. It then enters the main city
 * and clicks through a UIMain window. It checks the server's record (run.Server.Player) and the
 * client copy in PropStatic, which should agree after each action. Pushes from the server, such as
 * new mail and chat lines, are checked by waiting frames after calling the server directly. Every
 * GameRun is disposed by using, so no window or connection outlives its test.
 */
using Xunit;

// Shop, recharge, bag, mail and chat: each job run from UIMain by clicks against the server stand-in.
public class ShopTests
{
    /// <summary>
    /// setUp runs on server.Player before GameRun is built, so the client sees the seeded values at
    /// login. Wait(2) lets the main city settle before the first click.
    /// </summary>
    static GameRun Run(System.Action<GameServer.PlayerState> setUp = null)
    {
        GameServer.Server server = new GameServer.Server();
        if (setUp != null) setUp(server.Player);
        GameRun run = new GameRun(server).ToMainCity();
        run.Wait(2);
        return run;
    }

    [Fact]
    public void DiamondShop_BuyTakesThePrice_TooFewDiamondsOffersRecharge_WhichStaysUnpaid()
    {
        using (GameRun run = Run(p => { p.Diamond = 210; p.VIP = 1; }))
        {
            run.Click("marketBg");
            run.Wait(1);
            Assert.Contains("name_lab#4", run.Screen());   // all four rows
            // 210 - 200 leaves 10 diamonds, which the asserts below expect on both the server and
            // the client.
            run.Click("btn#4");                     // shop row 4: item 141 for 200 diamonds, VIP 1
            run.Wait(1);
            Assert.Equal(10UL, run.Server.Player.Diamond);
            Assert.Equal(1UL, run.Server.Player.Items[141]);
            Assert.Equal(10UL, PropStatic.userInfo.Diamond);
            // With 10 diamonds the 200-diamond row cannot be bought, so a message box opens
            // instead.
            run.Click("btn#4");                     // 10 left: the "not enough diamonds" box
            run.Wait(0.5f);
            Assert.NotNull(Program.FindTarget("UIMessage(Clone)"));
            run.Click("ButtonLeft");                // confirm: the recharge window
            run.Wait(1);
            Assert.NotNull(Program.FindTarget("UI_Charge(Clone)"));
            run.Click("ChargeTab");
            run.Wait(0.5f);
            Assert.Contains("vip_yueka", run.Screen());   // month card offered (UI_Charge:150 mended)
            // The purchase goes straight through PlatformSDKManager with no store reply, so after
            // a second both diamond counts must still be 10.
            PlatformSDKManager.GInstance.Pay((a, b, c, d) => { }, "6", "goods_1", "1", "1", "1", "1", "pushinfo", 60, 0);
            run.Wait(1);
            Assert.Equal(10UL, run.Server.Player.Diamond);  // billing answers unpaid
            Assert.Equal(10UL, PropStatic.userInfo.Diamond);
        }
    }

    [Fact]
    public void DiamondShop_RowAboveThePlayersVipIsRefused()
    {
        using (GameRun run = Run(p => p.Diamond = 200))
        {
            run.Click("marketBg");
            run.Wait(1);
            // A VIP refusal differs from the too-few-diamonds path: nothing is spent and no
            // message box appears.
            run.Click("btn#4");                     // item 141 needs VIP 1; the player has VIP 0
            run.Wait(1);
            Assert.Equal(200UL, run.Server.Player.Diamond);
            Assert.False(run.Server.Player.Items.ContainsKey(141));
            Assert.Null(Program.FindTarget("UIMessage(Clone)"));
        }
    }

    [Fact]
    public void Bag_UseItemsForSilver_AndMergeNeedsAnAmount()
    {
        using (GameRun run = Run(p => p.Items[221] = 4))
        {
            // The starting silver is saved so the check below needs only an increase, not an exact
            // reward.
            ulong money = run.Server.Player.Money;
            run.Click("bagBg");
            run.Wait(1);
            UI_BagItemUse.LoadSelf().ShowWindow();
            // int.MaxValue is passed as the window's upper bound. The callback sends SendItemUse
            // for item 221 with the chosen count n.
            UI_BagItemUse.LoadSelf().RefreshUI(221, int.MaxValue, n => AG_TcpManager.Singleton.SendItemUse(221, (uint)n, 0));
            run.Click("AddBtn");
            run.Click("FuncBtn");
            run.Wait(1);
            Assert.True(run.Server.Player.Money > money);
            // The server count is compared with the client count instead of a fixed number, so the
            // check does not depend on how far AddBtn raised the amount.
            Assert.Equal(run.Server.Player.Items[221], (ulong)PropStatic.propItem.GetItemById(221).ItemAmount);

            UI_BagItemMerge.LoadSelf().ShowWindow();
            UI_BagItemMerge.LoadSelf().RefreshUI(TableManager.ItemTable.ItemDic[223]);
            // The merge window is opened with no amount chosen, so FuncBtn must send nothing.
            run.Click("FuncBtn");                   // amount 0: the material notice, nothing sent
            run.Wait(0.5f);
            Assert.False(run.Server.Player.Items.ContainsKey(223));
        }
    }

    [Fact]
    public void Mail_ClaimAttachment_AndNewMailPushRefreshesTheList()
    {
        using (GameRun run = Run())
        {
            ulong diamonds = run.Server.Player.Diamond;
            run.Click("mailBg");
            run.Wait(1);
            Assert.Contains("Welcome", run.Screen());
            // 1970-01-01 would be what a zero Unix time shows.
            Assert.DoesNotContain("1970-01-01", run.Screen());   // the welcome mail's time is when it was made
            UI_MailReadAlert.LoadSelf(PropStatic.propCollection.mailDataList[0]).ShowWindow();
            run.Wait(0.5f);
            run.Click("receiveBtn");
            run.Wait(1);
            // Claiming the welcome mail adds 100 diamonds on the server and in the client copy.
            // Processed becomes 1.
            Assert.Equal(diamonds + 100, run.Server.Player.Diamond);
            Assert.Equal(diamonds + 100, PropStatic.userInfo.Diamond);
            Assert.Equal(1, PropStatic.propCollection.mailDataList[0].Processed);

            // A server push alone must add the second mail to the client list, with no click.
            run.Server.SendMail(new GameServer.MailState { Subject = "Second", Content = "More." });
            run.Wait(1);
            Assert.Equal(2, PropStatic.propCollection.mailDataList.Count);
        }
    }

    [Fact]
    public void Chat_SendShowsTheLineFromThePush_EmptyIsNotSent()
    {
        using (GameRun run = Run())
        {
            run.Click("TalkFastBg");
            run.Wait(1);
            run.Click("SendBtn");                   // empty: nothing sent
            run.Wait(0.5f);
            // Chats has no key 0 until a line is sent, so an empty list stands in when it is
            // missing.
            Assert.Empty(run.Server.Player.Chats.ContainsKey(0) ? run.Server.Player.Chats[0] : new System.Collections.Generic.List<GameServer.ChatLine>());
            run.Type("input", "hello all");
            run.Click("SendBtn");
            run.Wait(1);
            Assert.Single(run.Server.Player.Chats[0]);
            // The label is filled from the server's push, so the text shows only after the round
            // trip.
            Assert.Contains("hello all", UIMain.GetInstance().TalkLabel.text);
        }
    }
}
