/*
 * Builds each client request as a FlatBuffers message, sends it over one asynchronous TCP
 * connection, and turns replies back into typed objects that are broadcast to listeners.
 * StartClientAndSendLogin opens the connection and gives AsyncTcpClient three callbacks. Once
 * connected, ClientState sends the first login; ClientMessageBack and ClientSendMsgBack only queue
 * work on two AG_PacketReactor queues. MsgUpdate later drains those queues: good packets go
 * through HandleAllMsg, which decodes them by message ID and calls NotifyChanged, and failures go
 * through ErrorHandleMsg, which shows a dialog and returns to the login state. The two reactors
 * are the state shared between the callbacks and the draining, and each request ID sent here
 * except the chat send 0x03B1 has a reply case at that ID plus 0x1000, so 0x0300 is answered under
 * 0x1300.
 */
using FlatBuffers;
using LoginServer_Player_Messages;
using System;
using System.Net.Sockets;
using UnityEngine;
using System.Collections.Generic;
using GameServer_Player_Messages;
/// <summary>
/// The base type supplies m_objectID and NotifyChanged, which the constructor and HandleAllMsg use.
/// All state lives on the single instance returned by Singleton, so every screen that sends or
/// listens shares one connection and one pair of queues.
/// </summary>
public class AG_TcpManager : IPropertyObject
{
    /// <summary>
    /// Owns the socket and is created once in the constructor. It is public, so outside code can
    /// reach it, but each send in this class passes an explicit message ID to its AsyncSendMessage
    /// alongside the FlatBuffers bytes.
    /// </summary>
    public AsyncTcpClient clientManager;
    /// <summary>
    /// Queue of packets that arrived without error, waiting for HandleAllReceivedPacket. It is
    /// replaced with a fresh queue on every successful connect and set to null on a failed connect
    /// or DisClient; while it is null, ClientMessageBack drops incoming data with a log line.
    /// </summary>
    AG_PacketReactor m_reactor;
    /// <summary>
    /// Queue of error entries that MsgUpdate turns into the error dialog. A failed connect creates
    /// it if missing and keeps it otherwise, while DisClient nulls it, after which send and receive
    /// failures are only logged and no dialog is queued.
    /// </summary>
    AG_PacketReactor error_Reactor;
    /// <summary>
    /// Set on the first read of Singleton and never cleared, so the same instance serves the whole
    /// run.
    /// </summary>
    private static AG_TcpManager m_singleton;
    /// <summary>
    /// Picks which login ClientState sends after connecting: true sends the game server login with
    /// ClientNet.userid and usertoken, false sends the login server login with ClientNet.SdkToken.
    /// StartClientAndSendLogin stores it before the connect begins.
    /// </summary>
    bool IsLoginGame;
    /// <summary>
    /// Private, so Singleton is the only way to get an instance; it therefore runs once, on first
    /// access.
    /// </summary>
    private AG_TcpManager()
    {
        // Tags this object with the UI receiver type before any reply can be broadcast, since
        // NotifyChanged is only reached through HandleAllMsg after construction.
        m_objectID = (int)PropertyNotifyManager.RecevierType.UI;
        // The client is made once here and reused by every later StartClientAndSendLogin and
        // DisClient; the version text "1.0" is handed to the factory as is.
        clientManager = AsyncTcpClient.CreatAsyncTcpClientInstance("1.0");
        // Emptying the shared name table first leaves it holding only what AddMsgTips adds.
        // HandleAllMsg looks up each received message ID in this table to build its log line.
        NetworkConfig.msgDic.Clear();
        NetworkConfig.AddMsgTips();
    }

    /// <summary>
    /// Null until the first successful connect and again after a failed connect or DisClient.
    /// ClientMessageBack checks it before queueing, while HandleAllReceivedPacket reads the field
    /// directly.
    /// </summary>
    public AG_PacketReactor Reactor
    {
        get { return m_reactor; }
    }

    /// <summary>
    /// Null before the first connect attempt and after DisClient; ClientSendMsgBack and
    /// ClientMessageBack check it before registering an error entry.
    /// </summary>
    public AG_PacketReactor ErrorReactor
    {
        get { return error_Reactor; }
    }

    /// <summary>
    /// The first read constructs the instance and later reads return the same object, so calls from
    /// anywhere share the same reactors and connection.
    /// </summary>
    public static AG_TcpManager Singleton
    {
        get
        {
            if (m_singleton == null)
            {
                m_singleton = new AG_TcpManager();
            }
            return m_singleton;
        }
    }

    /// <summary>
    /// Connect-result callback handed to AsyncRunClient. isSuccess says whether the connection
    /// opened, and ex is only read on the failure branch.
    /// </summary>
    public void ClientState(bool isSuccess, Exception ex)
    {
        if (isSuccess)
        {
            // New queues on every successful connect, so anything left over from an earlier
            // connection is discarded before the login reply can arrive.
            m_reactor = new AG_PacketReactor();
            error_Reactor = new AG_PacketReactor();
            // The login goes out only after both queues exist, so its reply (0x1201 for the game
            // server, 0x1001 for the login server) has a queue to land in.
            if (IsLoginGame)
            {
                SendLoginPlayer(ClientNet.userid, ClientNet.usertoken);
            }
            else
            {
                SendLoginServer(ClientNet.SdkToken);
            }
        }
        else
        {
            Debug.Log("连接失败：" + ex.Message);
            // The failure reaches the player through the error reactor, which MsgUpdate drains.
            if (ErrorReactor == null)
            {
                // A first connect that fails has no error queue yet, so one is made here; a queue
                // left from an earlier connection is kept along with any entries still pending in
                // it.
                error_Reactor = new AG_PacketReactor();
            }
            // Queues ErrorHandleMsg under type 0; on the next MsgUpdate it clears the waiting
            // indicator, shows the dialog and, once confirmed, moves the game to the login state.
            ErrorReactor.RegisterErrorHandler(0, ErrorHandleMsg);
            // Nulling the normal queue stops HandleAllReceivedPacket from dispatching and makes
            // ClientMessageBack discard any data still arriving from this connection.
            m_reactor = null;
        }
    }

    /// <summary>
    /// Closes the connection and throws away all undispatched work. Afterwards both reactors stay
    /// null until a later successful ClientState creates new ones, so neither replies nor error
    /// dialogs from the old connection reach the UI.
    /// </summary>
    public void DisClient()
    {
        // The socket is closed first, and only then are the pending queues discarded.
        clientManager.DisClient();
        if (m_reactor != null)
        {
            // Clearing before dropping the reference means any code still holding this reactor
            // object also sees it empty.
            m_reactor.m_queueMsg.Clear();
            m_reactor = null;
        }
        if (error_Reactor != null)
        {
            // Pending error entries are dropped too, so a disconnect made on purpose shows no
            // dialog for failures that were already queued.
            error_Reactor.m_queueMsg.Clear();
            error_Reactor = null;
        }
    }
    
    /// <summary>
    /// Starts a session: remembers which login to send, logs the target, and begins the
    /// asynchronous connect to NetworkConfig's address and port. It returns without waiting; the
    /// outcome is reported to ClientState.
    /// </summary>
    public void StartClientAndSendLogin(bool loginGame)
    {
        // Must be stored before AsyncRunClient, because ClientState reads this flag when the
        // connect completes to choose the login message.
        IsLoginGame = loginGame;
        Debug.Log("IP: " + NetworkConfig.tcpIpAddress + " Port: " + NetworkConfig.ipPort);
        // Wires the three callbacks: ClientState for the connect result, ClientMessageBack for
        // each received packet, and ClientSendMsgBack for each send result.
        clientManager.AsyncRunClient(NetworkConfig.tcpIpAddress, NetworkConfig.ipPort, ClientState, ClientMessageBack, ClientSendMsgBack);
    }
    /// <summary>
    /// Asks for the game servers of one area; the reply is decoded under 0x1011. Every sender in
    /// this class follows the same four steps shown here, and only the schema type, its fields and
    /// the message ID change.
    /// </summary>
    public void SendGetGameServers(uint arealID)
    {
        // The initial size of 1 byte is only a starting capacity; the builder grows its buffer as
        // fields are written.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.GetGameServers.CreateGetGameServers(fbb, arealID);
        // Finish marks the table as the buffer's root, which GetRootAs on the receiving side
        // relies on to find it.
        fbb.Finish(offset.Value);
        // Returns just the bytes in use rather than the whole builder buffer.
        byte[] dataArray = fbb.SizedByteArray();
        // The message ID travels as a separate argument and is not part of the FlatBuffers
        // payload; the receiver's HandleAllMsg switches on the matching reply ID.
        clientManager.AsyncSendMessage(dataArray, 0x0011);
    }
    /// <summary>
    /// Asks for the player list for one OS type; answered under 0x1012 as GetPlayersReply.
    /// </summary>
    public void SendGetPlayers(ushort osType)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.GetPlayers.CreateGetPlayers(fbb, osType);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0012);
    }
    /// <summary>
    /// Asks the login server for the area list. The schema's only field is filled with 0, so the
    /// request carries nothing beyond its ID 0x0010; the reply is decoded under 0x1010.
    /// </summary>
    public void SendGetArea()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.GetAreas.CreateGetAreas(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0010);
    }
    /// <summary>
    /// Selects a game server. Besides serverID the message carries the platform code from
    /// UnityUtil.GetOSCode, cast to uint; the reply is decoded under 0x1013.
    /// </summary>
    public void SendSelectGameServer(uint serverID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.SelectGameServer.CreateSelectGameServer(fbb, serverID,(uint) UnityUtil.GetOSCode());
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0013);
    }
    /// <summary>
    /// A request with no data beyond ID 0x0014. Its reply 0x1014 reaches listeners only when
    /// RetCode is 0; any other code is logged as an error and nobody is notified.
    /// </summary>
    public void SendGetRecomendServer()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.GetRecomendServer.CreateGetRecomendServer(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0014);
    }
    /// <summary>
    /// Asks for one server's status under 0x0015. As with the recommended-server reply, 0x1015 is
    /// broadcast only when RetCode is 0.
    /// </summary>
    public void SendGetServerStatus(uint serverID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = LoginServer_Player_Messages.GetServerStatus.CreateGetServerStatus(fbb, serverID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0015);
    }

    /// <summary>
    /// Logs in to the login server with an SDK ticket; ClientState calls it after connecting when
    /// IsLoginGame is false. The reply is decoded under 0x1001.
    /// </summary>
    public void SendLoginServer(string ticket)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        // FlatBuffers does not allow a string to be created while a table is being built, so the
        // string is written first and its offset is passed into CreateLogin.
        var tickOffset = fbb.CreateString(ticket);
        var offset = LoginServer_Player_Messages.Login.CreateLogin(fbb, tickOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0001);
    }

    /// <summary>
    /// Logs in to the game server with a player id and token; ClientState calls it after connecting
    /// when IsLoginGame is true. This is the GameServer Login type, separate from the login
    /// server's type of the same name, answered under 0x1201.
    /// </summary>
    public void SendLoginPlayer(uint pid, string ptoken)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var tokenOffset = fbb.CreateString(ptoken);
        var offset = GameServer_Player_Messages.Login.CreateLogin(fbb, pid, tokenOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0201);
    }

    /// <summary>
    /// Requests one player's info. The first schema field is fixed at 0 and pid goes in the second;
    /// the reply is decoded under 0x1300.
    /// </summary>
    public void SendGetPlayerInfo(uint pid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerInfo.CreateGetPlayerInfo(fbb, 0, pid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0300);
    }

    /// <summary>
    /// A player level-up request with no data beyond ID 0x0307; the result comes back under 0x1307.
    /// </summary>
    public void SendPlayerUpgradeLevel()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PlayerUpgradeLevel.CreatePlayerUpgradeLevel(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0307);

    }

    /// <summary>
    /// Renames the player, building the name string before the table as in SendLoginServer; the
    /// reply is decoded under 0x1308.
    /// </summary>
    public void SendPlayerRename(string name)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var nameOffset = fbb.CreateString(name);
        var offset = GameServer_Player_Messages.PlayerRename.CreatePlayerRename(fbb, nameOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0308);
    }

    /// <summary>
    /// Fetches chat history for one channel, passing LastTime before Channel as the schema orders
    /// them; the reply is decoded under 0x13B0.
    /// </summary>
    public void SendChatGetHistory(ulong LastTime, ushort Channel)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ChatGetHistory.CreateChatGetHistory(fbb, LastTime, Channel);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03B0);
    }
    //0x03C0
    public void SendGetEventHint()
    {
        // Sends two requests in one call: the event hint under 0x03C0 with no data beyond its ID,
        // then activity task info for activity 101 under 0x2110. Callers should expect both
        // replies, 0x13C0 and 0x3110.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetEventHint.CreateGetEventHint(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03C0);
        // Goes through Singleton, which returns this same instance, so the second request uses the
        // same connection and is issued after the first.
        Singleton.SendActivityTaskGetInfo(101);
    }

    /// <summary>
    /// Sends one chat line on a channel, with the text string built before the table. HandleAllMsg
    /// has no case for 0x13B1, so a packet with that ID falls to the default branch and produces no
    /// notification.
    /// </summary>
    public void SendChatSend(ushort Channel,string content)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var contOffset = fbb.CreateString(content);
        var offset = GameServer_Player_Messages.ChatSend.CreateChatSend(fbb, Channel, contOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03B1);
    }

    /// <summary>
    /// Creates a character. Both strings are written before the table, avatar first and then
    /// nickname; the reply is decoded under 0x1301.
    /// </summary>
    public void SendCreatePlayer(string avatar, string nickname)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var avatarOffset = fbb.CreateString(avatar);
        var nickOffset = fbb.CreateString(nickname);
        var offset = GameServer_Player_Messages.CreatePlayer.CreateCreatePlayer(fbb, avatarOffset, nickOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0301);
    }

    /// <summary>
    /// Requests all of the player's heroes with no data beyond ID 0x0302; the reply is decoded
    /// under 0x1302.
    /// </summary>
    public void SendGetPlayerAllHero()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerAllHero.CreateGetPlayerAllHero(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0302);
    }

    /// <summary>
    /// Asks to raise one hero to the level UpgradeTo; the reply is decoded under 0x1310.
    /// </summary>
    public void SendUpgradeHeroLevel(uint HeroID, ushort UpgradeTo)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeHeroLevel.CreateUpgradeHeroLevel(fbb, HeroID, UpgradeTo);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0310);
    }

    /// <summary>
    /// Hero rank upgrade for one hero id; the reply is decoded under 0x1311.
    /// </summary>
    public void SendUpgradeHeroRank(uint HeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeHeroRank.CreateUpgradeHeroRank(fbb, HeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0311);
    }

    /// <summary>
    /// Hero skill upgrade naming both the hero and the skill; the reply is decoded under 0x1312.
    /// </summary>
    public void SendUpgradeHeroSkill(uint HeroID, uint SkillID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeHeroSkill.CreateUpgradeHeroSkill(fbb, HeroID, SkillID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0312);
    }

    /// <summary>
    /// Passes the hero, QuaID and Way in the schema's order; the reply is decoded under 0x1313.
    /// </summary>
    public void SendUpgradeHeroQua(uint HeroID, uint QuaID, ushort Way)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeHeroQua.CreateUpgradeHeroQua(fbb, HeroID, QuaID, Way);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0313);
    }

    /// <summary>
    /// Hero halo upgrade naming the hero and the halo; the reply is decoded under 0x1314.
    /// </summary>
    public void SendUpgradeHeroHalo(uint HeroID, uint HaloID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeHeroHalo.CreateUpgradeHeroHalo(fbb, HeroID, HaloID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0314);
    }

    /// <summary>
    /// Lists exiled heroes, with no data beyond ID 0x0315; the reply is decoded under 0x1315.
    /// </summary>
    public void SendGetExiledHero()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetExiledHero.CreateGetExiledHero(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0315);
    }

    /// <summary>
    /// ExileID goes before HeroID, the same order SendRecallHero uses; the reply is decoded under
    /// 0x1316.
    /// </summary>
    public void SendExileHero(uint ExileID, uint HeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ExileHero.CreateExileHero(fbb, ExileID, HeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0316);
    }

    /// <summary>
    /// Same field order as SendExileHero, exile slot first and hero second; the reply is decoded
    /// under 0x1317.
    /// </summary>
    public void SendRecallHero(uint ExileID, uint HeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecallHero.CreateRecallHero(fbb, ExileID, HeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0317);
    }

    /// <summary>
    /// Adds a hero exile seat, with no data beyond ID 0x0318; the reply is decoded under 0x1318.
    /// </summary>
    public void SendAddHeroExileSeat()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AddHeroExileSeat.CreateAddHeroExileSeat(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0318);
    }

    /// <summary>
    /// Lists heroes in learning, with no data beyond ID 0x0319; the reply is decoded under 0x1319.
    /// </summary>
    public void SendGetLearningHero()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetLearningHero.CreateGetLearningHero(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0319);
    }

    /// <summary>
    /// Builds a nested message: the HeroLearningInfo table with learningId and heroId is finished
    /// first, because FlatBuffers needs child tables written before the parent that points to them.
    /// </summary>
    public void SendStartHeroLearning(uint learningId, uint heroId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var infoOffset = GameServer_Player_Messages.HeroLearningInfo.CreateHeroLearningInfo(fbb, learningId, heroId);
        // The parent holds only the offset of the child built just above; the reply is decoded
        // under 0x131A.
        var offset = GameServer_Player_Messages.StartHeroLearning.CreateStartHeroLearning(fbb, infoOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x031A);
    }

    /// <summary>
    /// Unlike the start request, this one passes learningId and heroId as flat fields with no
    /// nested table; the reply is decoded under 0x131B.
    /// </summary>
    public void SendEndHeroLearning(uint learningId, uint heroId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.EndHeroLearning.CreateEndHeroLearning(fbb, learningId, heroId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x031B);
    }

    /// <summary>
    /// Adds a learning seat, with no data beyond ID 0x031C; the reply is decoded under 0x131C.
    /// </summary>
    public void SendAddHeroLearningSeat()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AddHeroLearningSeat.CreateAddHeroLearningSeat(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x031C);
    }

    /// <summary>
    /// Changes one hero's skin; the reply is decoded under 0x131D.
    /// </summary>
    public void SendChangeHeroSkin(uint heroId,uint SkinId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ChangeHeroSkin.CreateChangeHeroSkin(fbb, heroId, SkinId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x031D);
    }

    /// <summary>
    /// Sends nothing when the player holds no item 13: the method returns silently, no 0x1320 reply
    /// will follow, and a caller waiting on that reply gets no answer.
    /// </summary>
    public void SendRecoveryHeroAct(uint heroId,ushort Type,uint BossID = 0)
    {
        if (PropStatic.propItem.MyItemCountForId(13) <= 0)
        {
            return;
        }
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        // The schema takes Type before heroId, so the arguments are in a different order here than
        // in the parameter list; BossID is 0 when the caller leaves it out. The reply is decoded
        // under 0x1320.
        var offset = GameServer_Player_Messages.RecoveryHeroAct.CreateRecoveryHeroAct(fbb, Type, heroId, BossID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0320);
    }

    /// <summary>
    /// Starts several learnings in one message. Each dictionary entry becomes one HeroLearningInfo,
    /// with the key as learningId and the value as heroId, matching SendStartHeroLearning. An empty
    /// dictionary still sends a message with an empty vector.
    /// </summary>
    public void SendStartAllHeroLearning(Dictionary<uint,uint> learningDic)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        // Sized from Count so every entry has a slot; i tracks the next free index as the keys are
        // walked.
        var list = new Offset<GameServer_Player_Messages.HeroLearningInfo>[learningDic.Count];
        int i = 0;
        foreach (uint key in learningDic.Keys)
        {
            // Each child table is created before the vector and the parent, the order FlatBuffers
            // requires. The vector follows the dictionary's enumeration order, which .NET does not
            // define.
            var offset = GameServer_Player_Messages.HeroLearningInfo.CreateHeroLearningInfo(fbb, key, learningDic[key]);
            list[i] = offset;
            i++;
        }
        // The vector of table offsets has to exist before the StartAllHeroLearning table that
        // refers to it is begun.
        VectorOffset vectorOffset = fbb.CreateVectorOfTables(list);
        var all = GameServer_Player_Messages.StartAllHeroLearning.CreateStartAllHeroLearning(fbb, vectorOffset);
        fbb.Finish(all.Value);
        byte[] dataArray = fbb.SizedByteArray();
        // The reply is decoded under 0x131E.
        clientManager.AsyncSendMessage(dataArray, 0x031E);
    }

    /// <summary>
    /// Ends all learnings, with no data beyond ID 0x031F; the reply is decoded under 0x131F.
    /// </summary>
    public void SendEndAllHeroLearning()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.EndAllHeroLearning.CreateEndAllHeroLearning(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x031F);
    }

    //女孩
    public void SendGetPlayerAllGirl()
    {
        // Requests all of the player's girls, with no data beyond ID 0x0303; the reply is decoded
        // under 0x1303.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerAllGirl.CreateGetPlayerAllGirl(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0303);
    }

    /// <summary>
    /// Fetches the girl operation state, with no data beyond ID 0x0330; the reply is decoded under
    /// 0x1330.
    /// </summary>
    public void SendGetGirlOperation()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetGirlOperation.CreateGetGirlOperation(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0330);
    }

    /// <summary>
    /// Takes a ushort girlId, narrower than the uint ids the other girl requests use; the reply is
    /// decoded under 0x1331.
    /// </summary>
    public void SendApproachesGirl(ushort girlId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ApproachesGirl.CreateApproachesGirl(fbb,girlId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0331);
    }

    /// <summary>
    /// Changes one girl's skin; the reply is decoded under 0x1336.
    /// </summary>
    public void SendChangeGirlSkin(uint girlId,uint SkinId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ChangeGirlSkin.CreateChangeGirlSkin(fbb,girlId,SkinId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0336);
    }

    /// <summary>
    /// Rewards one girl by id; the reply is decoded under 0x1337.
    /// </summary>
    public void SendRewardGirl(uint girlId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RewardGirl.CreateRewardGirl(fbb,girlId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0337);
    }

    /// <summary>
    /// Upgrades a girl's skill, naming both girl and skill; the reply is decoded under 0x1338.
    /// </summary>
    public void SendUpgradeGirlSkill(uint girlId,uint skillId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.UpgradeGirlSkill.CreateUpgradeGirlSkill(fbb,girlId,skillId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0338);
    }

    /// <summary>
    /// Changes a girl's title; its ID 0x033C sits after the exile IDs even though the method
    /// appears earlier. The reply is decoded under 0x133C.
    /// </summary>
    public void SendChangeGirlTitle(uint girlId, uint titleId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ChangeGirlTitle.CreateChangeGirlTitle(fbb, girlId, titleId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033C);
    }

    /// <summary>
    /// Lists exiled girls, with no data beyond ID 0x0332; the reply is decoded under 0x1332.
    /// </summary>
    public void SendGetExiledGirl()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetExiledGirl.CreateGetExiledGirl(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0332);
    }

    /// <summary>
    /// ExileID goes before GirlID, as in the hero exile request; the reply is decoded under 0x1333.
    /// </summary>
    public void SendExileGirl(uint ExileID,uint GirlID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ExileGirl.CreateExileGirl(fbb,ExileID,GirlID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0333);
    }

    /// <summary>
    /// Same field order as SendExileGirl; the reply is decoded under 0x1334.
    /// </summary>
    public void SendRecallGirl(uint ExileID,uint GirlID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecallGirl.CreateRecallGirl(fbb, ExileID, GirlID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0334);
    }

    /// <summary>
    /// Adds a girl exile seat, with no data beyond ID 0x0335; the reply is decoded under 0x1335.
    /// </summary>
    public void SendAddGirlExileSeat()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AddGirlExileSeat.CreateAddGirlExileSeat(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0335);
    }

    //回去界面
    public void SendRecoveryGirlOperation()
    {
        // A request with no data beyond ID 0x033E; the reply is decoded under 0x133E.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecoveryGirlOperation.CreateRecoveryGirlOperation(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033E);
    }

    //探访界面
    public void SendGetVisitOperation()
    {
        // Fetches the visit operation state, with no data beyond ID 0x0339; the reply is decoded
        // under 0x1339.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetVisitOperation.CreateGetVisitOperation(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0339);
    }

    /// <summary>
    /// Raises visit luck using the given item; the reply is decoded under 0x133A.
    /// </summary>
    public void SendIncreaseVisitLuck(uint ItemId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.IncreaseVisitLuck.CreateIncreaseVisitLuck(fbb,ItemId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033A);
    }

    /// <summary>
    /// Four ushort values in schema order: Type, MinLuck, then the two auto-increase luck settings;
    /// the reply is decoded under 0x133B.
    /// </summary>
    public void SendVisitGirl(ushort Type,ushort MinLuck,ushort AutoIncreaseLuck1,ushort AutoIncreaseLuck2)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.VisitGirl.CreateVisitGirl(fbb,Type,MinLuck,AutoIncreaseLuck1,AutoIncreaseLuck2);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033B);
    }

    /// <summary>
    /// A recovery request for the visit operation, with no data beyond ID 0x033F; the reply is
    /// decoded under 0x133F.
    /// </summary>
    public void SendRecoveryVisitOperation()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecoveryVisitOperation.CreateRecoveryVisitOperation(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033F);
    }

    //孩子
    public void SendGetPlayerAllBabyChild()
    {
        // Requests all baby children, with no data beyond ID 0x0304; the reply is decoded under
        // 0x1304.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerAllBabyChild.CreateGetPlayerAllBabyChild(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0304);
    }

    /// <summary>
    /// Adds a child seat, with no data beyond ID 0x0350; the reply is decoded under 0x1350.
    /// </summary>
    public void SendAddChildSeat()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AddChildSeat.CreateAddChildSeat(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0350);
    }

    /// <summary>
    /// Child ids are ulong here, wider than the uint hero and girl ids. The name string is built
    /// before the table; the reply is decoded under 0x1351.
    /// </summary>
    public void SendChangeChildName(ulong ChildID,string name)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var nameOffset = fbb.CreateString(name);
        var offset = GameServer_Player_Messages.ChangeChildName.CreateChangeChildName(fbb,ChildID,nameOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0351);
    }

    /// <summary>
    /// Trains one child by its ulong id; the reply is decoded under 0x1352.
    /// </summary>
    public void SendTrainChild(ulong ChildID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TrainChild.CreateTrainChild(fbb,ChildID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0352);
    }

    /// <summary>
    /// A recovery request for one child's operation; its ID 0x035A is answered under 0x135A.
    /// </summary>
    public void SendRecoveryChildOperation(ulong ChildID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecoveryChildOperation.CreateRecoveryChildOperation(fbb,ChildID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x035A);
    }

    /// <summary>
    /// Takes int arguments and casts each to uint, so a negative value wraps around: an itemCount
    /// of -1 is sent as 4294967295.
    /// </summary>
    public void SendRewardItemGirl(int girlId,int itemId,int itemCount)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        // The ItemInfo offset is built first and then embedded in RewardItemGirl, the usual
        // child-before-parent order; the reply is decoded under 0x133D.
        var item = GameServer_Player_Messages.ItemInfo.CreateItemInfo(fbb,(uint)itemId,(uint)itemCount);
        var offset = GameServer_Player_Messages.RewardItemGirl.CreateRewardItemGirl(fbb,(uint)girlId,item);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x033D);
    }

    /// <summary>
    /// Requests all adult children, with no data beyond ID 0x0305; the reply is decoded under
    /// 0x1305.
    /// </summary>
    public void SendGetPlayerAllAdultChild()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerAllAdultChild.CreateGetPlayerAllAdultChild(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0305);
    }

    /// <summary>
    /// Sends a TestChild request for one child id; the reply is decoded under 0x1353.
    /// </summary>
    public void SendTestChild(ulong ChildID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TestChild.CreateTestChild(fbb,ChildID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0353);
    }

    /// <summary>
    /// Both branches encode ChildID unchanged under 0x0354, so the default of 0 goes out as 0 just
    /// like any other id; the reply is decoded under 0x1354.
    /// </summary>
    public void SendGetProposal(ulong ChildID = 0)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        if (ChildID == 0)
        {
            var offset = GameServer_Player_Messages.GetProposal.CreateGetProposal(fbb, (ulong)ChildID);
            fbb.Finish(offset.Value);
            byte[] dataArray = fbb.SizedByteArray();
            clientManager.AsyncSendMessage(dataArray, 0x0354);
        } else
        {
            var offset = GameServer_Player_Messages.GetProposal.CreateGetProposal(fbb, ChildID);
            fbb.Finish(offset.Value);
            byte[] dataArray = fbb.SizedByteArray();
            clientManager.AsyncSendMessage(dataArray, 0x0354);
        }
        
    }

    /// <summary>
    /// Sends the child, the other player's id and the item type, in that order; the reply is
    /// decoded under 0x1355.
    /// </summary>
    public void SendProposalRequest(ulong ChildID,uint OtherPlayerID,ushort Itemype)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ProposalRequest.CreateProposalRequest(fbb,ChildID,OtherPlayerID,Itemype);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0355);
    }

    /// <summary>
    /// OtherChildID is 0 when left out, and that 0 is sent as is; the reply is decoded under
    /// 0x1356.
    /// </summary>
    public void SendProposalReject(ulong OtherChildID=0)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ProposalReject.CreateProposalReject(fbb, OtherChildID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0356);
    }

    /// <summary>
    /// Names the own child, the other child and the item type; the reply is decoded under 0x1357.
    /// </summary>
    public void SendProposalApprove(ulong ChildID, ulong OtherChildID, ushort ItemType)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ProposalApprove.CreateProposalApprove(fbb,ChildID,OtherChildID,ItemType);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0357);
    }

    /// <summary>
    /// Asks for wedding notifications, with no data beyond ID 0x0358; the reply is decoded under
    /// 0x1358.
    /// </summary>
    public void SendGetWeddingNotify()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetWeddingNotify.CreateGetWeddingNotify(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0358);
    }

    /// <summary>
    /// Cancels the proposal for one child id; the reply is decoded under 0x1359.
    /// </summary>
    public void SendCancelProposalRequest(ulong ChildID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.CancelProposalRequest.CreateCancelProposalRequest(fbb,ChildID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0359);
    }

    //征战
    public void SendGetStage()
    {
        // Requests stage data, with no data beyond ID 0x0401; the reply is decoded under 0x1401.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetStage.CreateGetStage(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0401);
    }

    /// <summary>
    /// sid is 0 when left out and is sent unchanged; the reply is decoded under 0x1402.
    /// </summary>
    public void SendPlayStage(uint sid = 0)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PlayStage.CreatePlayStage(fbb,sid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0402);
    }

    /// <summary>
    /// Requests boss info, with no data beyond ID 0x0441; the reply is decoded under 0x1441.
    /// </summary>
    public void SendGetBossInfo()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetBossInfo.CreateGetBossInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0441);
    }

    /// <summary>
    /// Attacks the boss with the given id; the reply is decoded under 0x1442.
    /// </summary>
    public void SendAttackBoss(uint bid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AttackBoss.CreateAttackBoss(fbb,bid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0442);
    }

    /// <summary>
    /// Asks for the server time, with no data beyond ID 0x0202; the reply is decoded under 0x1202.
    /// </summary>
    public void SendGetServerTime()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetServerTime.CreateGetServerTime(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0202);
    }

    /// <summary>
    /// Requests the whole item list, with no data beyond ID 0x0306; the reply is decoded under
    /// 0x1306.
    /// </summary>
    public void SendGetPlayerAllItem()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerAllItem.CreateGetPlayerAllItem(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0306);
    }

    /// <summary>
    /// All three arguments default to 0, so a call with none still sends a full ItemUse filled with
    /// zeros. The third field carries either a hero or a girl id; the reply is decoded under
    /// 0x1B00.
    /// </summary>
    public void SendItemUse(uint ItemID = 0, uint ItemAmount = 0, uint HeroIdOrGirlId = 0)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ItemUse.CreateItemUse(fbb, ItemID, ItemAmount, HeroIdOrGirlId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B00);
    }

    /// <summary>
    /// Both arguments default to 0 and are sent as given; the reply is decoded under 0x1B01.
    /// </summary>
    public void SendItemSynthesis(uint ItemID = 0, uint ItemAmount = 0)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ItemSynthesis.CreateItemSynthesis(fbb, ItemID, ItemAmount);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B01);
    }

    /// <summary>
    /// Requests one shop's contents by type; the reply is decoded under 0x1600.
    /// </summary>
    public void SendGetShop(ushort shopType)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetShop.CreateGetShop(fbb, shopType);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0600);
    }

    /// <summary>
    /// The explicit ushort cast on 0 matches the type of the schema's single field; the reply is
    /// decoded under 0x1602.
    /// </summary>
    public void SendGetShopParcel()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetShopParcel.CreateGetShopParcel(fbb, (ushort)0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0602);
    }
    /// <summary>
    /// Buys one parcel by id; the reply is decoded under 0x1603.
    /// </summary>
    public void SendPurchaseParcel(uint ParcelID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PurchaseParcel.CreatePurchaseParcel(fbb, ParcelID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0603);

    }

    /// <summary>
    /// Requests the title item list, with no data beyond ID 0x0B50; the reply is decoded under
    /// 0x1B50.
    /// </summary>
    public void SendTitleItemList()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TitleItemList.CreateTitleItemList(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B50);
    }
    /// <summary>
    /// Activates the title item with this id; the reply is decoded under 0x1B51.
    /// </summary>
    public void SendTitleActive(uint itemId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TitleActive.CreateTitleActive(fbb,itemId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B51);
    }

    /// <summary>
    /// Sets the title with this item id; the reply is decoded under 0x1B52.
    /// </summary>
    public void SendTitleSet(uint itemId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TitleSet.CreateTitleSet(fbb, itemId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B52);
    }

    /// <summary>
    /// Buys one entry from a shop, naming the shop type and entry id; its ID 0x0601 sits between
    /// the shop query and the parcel list and is answered under 0x1601.
    /// </summary>
    public void SendPurchaseItem(ushort shopType, uint ShopID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PurchaseItem.CreatePurchaseItem(fbb, shopType, ShopID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0601);
    }

    /// <summary>
    /// Requests the prison state, with no data beyond ID 0x0421; the reply is decoded under 0x1421.
    /// </summary>
    public void SendGetPrison()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPrison.CreateGetPrison(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0421);
    }
    /// <summary>
    /// Sends one ushort type for the prisoner action; the reply is decoded under 0x1422.
    /// </summary>
    public void SendTorturePrisoner(ushort Type)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TorturePrisoner.CreateTorturePrisoner(fbb, Type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0422);
    }
    /// <summary>
    /// Requests the affair state, with no data beyond ID 0x0501; the reply is decoded under 0x1501.
    /// </summary>
    public void SendGetAffair()       //5377
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetAffair.CreateGetAffair(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0501);
    }
    /// <summary>
    /// Sends the chosen option as a ushort; the reply is decoded under 0x1502.
    /// </summary>
    public void SendTakeAffair(ushort Choice)      //5378
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TakeAffair.CreateTakeAffair(fbb, Choice);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0502);
    }
    /// <summary>
    /// Requests the state of one produce type; the reply is decoded under 0x1511.
    /// </summary>
    public void SendGetProduce(ushort ProduceType)      //5393
    { 
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetProduce.CreateGetProduce(fbb, ProduceType);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0511);
    }
    /// <summary>
    /// Takes the produce of the given type; the reply is decoded under 0x1512.
    /// </summary>
    public void SendTakeProduce(ushort Type)            //5394
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TakeProduce.CreateTakeProduce(fbb, Type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0512);
    }
    /// <summary>
    /// Sends a count of times for the affair recovery; the reply is decoded under 0x1503.
    /// </summary>
    public void SendRecoveryAffair(ushort Times)      //5379
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecoveryAffair.CreateRecoveryAffair(fbb, Times);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();

        clientManager.AsyncSendMessage(dataArray, 0x0503);
    }
    /// <summary>
    /// Sends the produce type before the count, matching the schema; the reply is decoded under
    /// 0x1513.
    /// </summary>
    public void SendRecoveryProduce(ushort ProduceType,ushort Times)              //5395
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RecoveryProduce.CreateRecoveryProduce(fbb, ProduceType,Times);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0513);
    }

    /// <summary>
    /// Looks up a guild by id; the reply is decoded under 0x1700.
    /// </summary>
    public void SendFindGuild(uint gid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.FindGuild.CreateFindGuild(fbb, gid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0700);
    }

    /// <summary>
    /// Writes the name and slogan strings before the table, then adds the allowFree flag; the reply
    /// is decoded under 0x1701.
    /// </summary>
    public void SendCreateGuild(string name,string slogan,ushort allowFree)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var nameOffset = fbb.CreateString(name);
        var sloganOffset = fbb.CreateString(slogan);
        var offset = GameServer_Player_Messages.CreateGuild.CreateCreateGuild(fbb, nameOffset,sloganOffset,allowFree);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0701);
    }

    /// <summary>
    /// Asks to join the guild with this id; the reply is decoded under 0x1702.
    /// </summary>
    public void SendJoinGuild(uint guildId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.JoinGuild.CreateJoinGuild(fbb, guildId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0702);
    }
    /// <summary>
    /// Lists guild members, with no data beyond ID 0x0703; the reply is decoded under 0x1703.
    /// </summary>
    public void SendListGuildMember()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ListGuildMember.CreateListGuildMember(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0703);
    }
    /// <summary>
    /// Sets a member's title by player id; the reply is decoded under 0x1704.
    /// </summary>
    public void SendChangeGuildMemberTitle(uint pid, ushort title)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ChangeGuildMemberTitle.CreateChangeGuildMemberTitle(fbb, pid, title);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0704);
    }
    /// <summary>
    /// Leaves the current guild, with no data beyond ID 0x0705; the reply is decoded under 0x1705.
    /// </summary>
    public void SendQuitGuild()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.QuitGuild.CreateQuitGuild(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0705);
    }
    /// <summary>
    /// Expels the member with this player id; the reply is decoded under 0x1706.
    /// </summary>
    public void SendExpelGuildMember(uint pid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ExpelGuildMember.CreateExpelGuildMember(fbb, pid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0706);
    }
    /// <summary>
    /// Disbands the guild, with no data beyond ID 0x0707; the reply is decoded under 0x1707.
    /// </summary>
    public void SendDisbandGuild()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.DisbandGuild.CreateDisbandGuild(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0707);
    }
    /// <summary>
    /// Lists pending join requests, with no data beyond ID 0x0708; the reply is decoded under
    /// 0x1708.
    /// </summary>
    public void SendListGuildJoinRequest()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ListGuildJoinRequest.CreateListGuildJoinRequest(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0708);
    }
    /// <summary>
    /// Answers one player's join request, with approve carried as a ushort flag; the reply is
    /// decoded under 0x1709.
    /// </summary>
    public void SendCheckJoinGuild(uint pid, ushort approve)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.CheckJoinGuild.CreateCheckJoinGuild(fbb, pid, approve);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0709);
    }
    /// <summary>
    /// The new guild name is written as a string before the table; the reply is decoded under
    /// 0x170A.
    /// </summary>
    public void SendModifyGuildName(string gName)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var nameOffset = fbb.CreateString(gName);
        var offset = GameServer_Player_Messages.ModifyGuildName.CreateModifyGuildName(fbb, nameOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x070A);
    }
    /// <summary>
    /// Writes the notice and then the slogan before the table, followed by the allowFree flag; the
    /// reply is decoded under 0x170B.
    /// </summary>
    public void SendModifyGuildInfo(string notice,string slogan, ushort allowFree)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var noticeOffset = fbb.CreateString(notice);
        var sloganffset = fbb.CreateString(slogan);
        var offset = GameServer_Player_Messages.ModifyGuildInfo.CreateModifyGuildInfo(fbb, noticeOffset, sloganffset, allowFree);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x070B);
    }
    /// <summary>
    /// Appoints the player with this id as president; the reply is decoded under 0x170C.
    /// </summary>
    public void SendAppointPresident(uint pid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AppointPresident.CreateAppointPresident(fbb, pid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x070C);
    }
    //大皇帝
    public void SendGetPlayerGuildInfo()
    {
        // Requests the player's own guild info, with no data beyond ID 0x0710; the reply is
        // decoded under 0x1710.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetPlayerGuildInfo.CreateGetPlayerGuildInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0710);
    }

    /// <summary>
    /// Requests the ranking for one guild boss; the reply is decoded under 0x1733.
    /// </summary>
    public void SendGetGuildBossRank(uint bossId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetGuildBossRank.CreateGetGuildBossRank(fbb,bossId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0733);
    }

    //大帝记录
    public void SendGuildGetLog()
    {
        // Requests the guild log, with no data beyond ID 0x0740; the reply is decoded under
        // 0x1740.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GuildGetLog.CreateGuildGetLog(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0740);
    }

    //点击排行榜中的帝国加载
    public void SendGetGuildInfo(uint gid)
    {
        // Requests one guild's info by id; the reply is decoded under 0x1711, separate from the
        // player's own guild info at 0x1710.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetGuildInfo.CreateGetGuildInfo(fbb,gid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0711);
    }

    /// <summary>
    /// Sends one ushort build type; the reply is decoded under 0x1720.
    /// </summary>
    public void SendBuildGuild(ushort type)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.BuildGuild.CreateBuildGuild(fbb,type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0720);
    }

    /// <summary>
    /// Lists guild bosses, with no data beyond ID 0x0730; the reply is decoded under 0x1730.
    /// </summary>
    public void SendListGuildBoss()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ListGuildBoss.CreateListGuildBoss(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0730);
    }

    /// <summary>
    /// Reports the device: OS type plus name and version strings, both written before the table;
    /// the reply is decoded under 0x1203.
    /// </summary>
    public void SendUpdatePlayerDevice(ushort ostype, string osname, string osversion)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var nameOffset = fbb.CreateString(osname);
        var versionOffset = fbb.CreateString(osversion);
        var offset = GameServer_Player_Messages.UpdatePlayerDevice.CreateUpdatePlayerDevice(fbb, ostype, nameOffset,versionOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0203);
    }

    /// <summary>
    /// Despite the method name, the message sent is BeginnerGetRecord under 0x03D1; the reply is
    /// decoded under 0x13D1.
    /// </summary>
    public void SendNewPlayer()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.BeginnerGetRecord.CreateBeginnerGetRecord(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03D1);
    }

    /// <summary>
    /// Sends BeginnerSetRecord with the step under 0x03D0, one below the get request's ID; the
    /// reply is decoded under 0x13D0.
    /// </summary>
    public void SendNewPlayerSet(ushort step)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.BeginnerSetRecord.CreateBeginnerSetRecord(fbb,step);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03D0);
    }

    /// <summary>
    /// Opens a guild boss, naming the type and the boss id; the reply is decoded under 0x1731.
    /// </summary>
    public void SendOpenGuildBoss(ushort type,uint bossId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.OpenGuildBoss.CreateOpenGuildBoss(fbb, type, bossId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0731);
    }

    /// <summary>
    /// Attacks a guild boss with the given hero; the reply is decoded under 0x1732.
    /// </summary>
    public void SendAttackGuildBoss(uint heroId,uint bossId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AttackGuildBoss.CreateAttackGuildBoss(fbb, heroId, bossId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0732);
    }

    //排行
    public void SendRankGetGuildList(ushort rankId)
    {
        // Requests a guild ranking list; its ID 0x0902 is one above the player ranking's and is
        // answered under 0x1902.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RankGetGuildList.CreateRankGetGuildList(fbb, rankId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0902);
    }

    /// <summary>
    /// Requests a player ranking list; the reply is decoded under 0x1901.
    /// </summary>
    public void SendRankGetPlayerList(ushort rankId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RankGetPlayerList.CreateRankGetPlayerList(fbb,rankId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0901);
    }
    //0x2120
    public void SendActivityRankGetInfo(uint aId)
    {
        // Requests the ranking of one activity; the ID sits in the 0x2xxx range, and the plus
        // 0x1000 pairing still holds, giving reply 0x3120.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityRankGetInfo.CreateActivityRankGetInfo(fbb,aId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2120);
    }

    /// <summary>
    /// Sends one ushort rank id; the reply is decoded under 0x1910.
    /// </summary>
    public void SendRankWorship(ushort rankId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RankWorship.CreateRankWorship(fbb,rankId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0910);
    }

    //船
    public void SendPalaceGetList(uint RoomID)
    {
        // Requests the palace list for one room id; the reply is decoded under 0x1B80.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PalaceGetList.CreatePalaceGetList(fbb,RoomID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B80);
    }

    /// <summary>
    /// Names a server and a player on it; the reply is decoded under 0x1B81.
    /// </summary>
    public void SendPalaceWorship(uint ServerID,uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PalaceWorship.CreatePalaceWorship(fbb,ServerID,PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0B81);
    }

    //聚宝盆
    public void SendCabinetGetInfo()
    {
        // Requests cabinet info, with no data beyond ID 0x0BA0; the reply is decoded under 0x1BA0.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.CabinetGetInfo.CreateCabinetGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BA0);
    }
    /// <summary>
    /// Requests one cabinet event by its ushort id; the reply is decoded under 0x1BA1.
    /// </summary>
    public void SendCabinetGetEventInfo(ushort EventID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.CabinetGetEventInfo.CreateCabinetGetEventInfo(fbb,EventID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BA1);
    }

    /// <summary>
    /// Sends an event id with a vector of hero ids. The builder starts at 100 bytes here, which is
    /// only a larger starting capacity; it grows as needed either way.
    /// </summary>
    public void SendCabinetSendHero(ushort EventID,List<uint> list)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(100);
        // The generated CreateHerosVector takes an array, so the list is copied over element by
        // element; an empty list gives an empty vector.
        var temp2 = new uint[list.Count];
        for (var i = 0; i < list.Count; i++)
        {
            temp2[i] = list[i];
        }

        // The vector is written before CreateCabinetSendHero begins its table, as FlatBuffers
        // requires; the reply is decoded under 0x1BA2.
        var vector = GameServer_Player_Messages.CabinetSendHero.CreateHerosVector(fbb, temp2);
        var offset = GameServer_Player_Messages.CabinetSendHero.CreateCabinetSendHero(fbb, (ushort)EventID, vector);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BA2);
    }

    //竞技场
    public void SendArenaGetInfo()
    {
        // Requests the arena overview, with no data beyond ID 0x0800; the reply is decoded under
        // 0x1800.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetInfo.CreateArenaGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0800);
    }
    /// <summary>
    /// Requests arena defence info, with no data beyond ID 0x0801; the reply is decoded under
    /// 0x1801.
    /// </summary>
    public void SendArenaGetDefendInfo()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetDefendInfo.CreateArenaGetDefendInfo(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0801);
    }
    /// <summary>
    /// Requests arena enemy info, with no data beyond ID 0x0802; the reply is decoded under 0x1802.
    /// </summary>
    public void SendArenaGetEnemyInfo()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetEnemyInfo.CreateArenaGetEnemyInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0802);
    }
    /// <summary>
    /// Launches an arena round, with no data beyond ID 0x0803; the reply is decoded under 0x1803.
    /// </summary>
    public void SendArenaLaunch()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaLaunch.CreateArenaLaunch(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0803);
    }

    /// <summary>
    /// Sends the chosen addition as a ushort; the reply is decoded under 0x1804.
    /// </summary>
    public void SendArenaChoiceAddtion(ushort Choice)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaChoiceAddtion.CreateArenaChoiceAddtion(fbb,Choice);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0804);
    }

    /// <summary>
    /// Sends the chosen bonus as a ushort, using the schema's own spelling ArenaChioceBonus; the
    /// reply is decoded under 0x1805.
    /// </summary>
    public void SendArenaChioceBonus(ushort Choice)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaChioceBonus.CreateArenaChioceBonus(fbb,Choice);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0805);
    }

    /// <summary>
    /// Attacks the opponent hero with this id; the reply is decoded under 0x1806.
    /// </summary>
    public void SendArenaAttack(uint OpponentHeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaAttack.CreateArenaAttack(fbb,OpponentHeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0806);
    }

    /// <summary>
    /// Requests arena heroes of one type; the reply is decoded under 0x1807.
    /// </summary>
    public void SendArenaGetHeros(ushort Type)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetHeros.CreateArenaGetHeros(fbb,Type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0807);
    }

    /// <summary>
    /// Sends the type, the hero and the target player, in that order; the reply is decoded under
    /// 0x1808.
    /// </summary>
    public void SendArenaSpecialLaunch(ushort Type,uint HeroID,uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaSpecialLaunch.CreateArenaSpecialLaunch(fbb,Type,HeroID,PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0808);
    }

    /// <summary>
    /// Requests the arena board, with no data beyond ID 0x0809; the reply is decoded under 0x1809.
    /// </summary>
    public void SendArenaGetBoard()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetBoard.CreateArenaGetBoard(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0809);
    }

    /// <summary>
    /// Requests one player's arena info; the reply is decoded under 0x180A.
    /// </summary>
    public void SendArenaGetPlayerInfo(uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaGetPlayerInfo.CreateArenaGetPlayerInfo(fbb,PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x080A);
    }
    /// <summary>
    /// An arena recovery request with no data beyond ID 0x080B; the reply is decoded under 0x180B.
    /// </summary>
    public void SendArenaRecovery()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ArenaRecovery.CreateArenaRecovery(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x080B);
    }
    //活动
    public void SendGetDailyTask()
    {
        // Requests daily tasks, with no data beyond ID 0x0A00; the reply is decoded under 0x1A00.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetDailyTask.CreateGetDailyTask(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A00);
    }

    /// <summary>
    /// Requests an activity's task ranking for one type; sent under 0x2112 and answered under
    /// 0x3112.
    /// </summary>
    public void SendActivityTaskGetRank(uint ActivityID, ushort TypeID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityTaskGetRank.CreateActivityTaskGetRank(fbb,ActivityID, TypeID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2112);
    }

    /// <summary>
    /// Completes one daily task by id; the reply is decoded under 0x1A01.
    /// </summary>
    public void SendDailyTaskFinish(uint TaskID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.DailyTaskFinish.CreateDailyTaskFinish(fbb,TaskID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A01);
    }

    /// <summary>
    /// Claims one daily task bonus by id; the reply is decoded under 0x1A02.
    /// </summary>
    public void SendDailyTaskBonus(uint BonusID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.DailyTaskBonus.CreateDailyTaskBonus(fbb,BonusID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A02);
    }
    /// <summary>
    /// Requests achievements, with no data beyond ID 0x0A10; the reply is decoded under 0x1A10.
    /// </summary>
    public void SendGetAchievement()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetAchievement.CreateGetAchievement(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A10);
    }

    /// <summary>
    /// Completes an achievement of the given type; the reply is decoded under 0x1A11.
    /// </summary>
    public void SendAchievementFinish(ushort Type)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.AchievementFinish.CreateAchievementFinish(fbb,Type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A11);
    }

    /// <summary>
    /// Requests the main line, with no data beyond ID 0x0A20; the reply is decoded under 0x1A20.
    /// </summary>
    public void SendGetMainLine()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetMainLine.CreateGetMainLine(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A20);
    }

    /// <summary>
    /// Completes the current main line step, with no data beyond ID 0x0A21; the reply is decoded
    /// under 0x1A21.
    /// </summary>
    public void SendMainLineFinish()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.MainLineFinish.CreateMainLineFinish(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A21);
    }

    /// <summary>
    /// Requests sign-in info, with no data beyond ID 0x0A30; the reply is decoded under 0x1A30.
    /// </summary>
    public void SendGetSignin()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.GetSignin.CreateGetSignin(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A30);
    }

    /// <summary>
    /// Claims the sign-in bonus, with no data beyond ID 0x0A31; the reply is decoded under 0x1A31.
    /// </summary>
    public void SendSigninBonus()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SigninBonus.CreateSigninBonus(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0A31);
    }

    /// <summary>
    /// Requests one activity's task info; SendGetEventHint also calls this with activity 101. The
    /// reply is decoded under 0x3110.
    /// </summary>
    public void SendActivityTaskGetInfo(uint aid)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityTaskGetInfo.CreateActivityTaskGetInfo(fbb, aid);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2110);
    }

    /// <summary>
    /// Sends the activity, type and task ids in schema order; the reply is decoded under 0x3111.
    /// </summary>
    public void SendActivityTaskFinish(uint ActivityID, ushort TypeID, ushort TaskID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityTaskFinish.CreateActivityTaskFinish(fbb, ActivityID, TypeID, TaskID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2111);
    }

    /// <summary>
    /// Requests the activity list, with no data beyond ID 0x2001; the reply is decoded under
    /// 0x3001.
    /// </summary>
    public void SendActivityGetList()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityGetList.CreateActivityGetList(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2001);
    }

    //上古邮件
    public void SendSysMailGetList()
    {
        // Requests the system mail list, with no data beyond ID 0x03A0; the reply is decoded under
        // 0x13A0.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SysMailGetList.CreateSysMailGetList(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03A0);
    }

    /// <summary>
    /// Processes one system mail by its ulong id; the reply is decoded under 0x13A1.
    /// </summary>
    public void SendSysMailProcess(ulong MailID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SysMailProcess.CreateSysMailProcess(fbb,MailID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x03A1);
    }

    //假面舞会主城
    public void SendSocietyGetInfo()
    {
        // Requests society info, with no data beyond ID 0x0BC0; the reply is decoded under 0x1BC0.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyGetInfo.CreateSocietyGetInfo(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC0);
    }

    /// <summary>
    /// Requests the society team list, with no data beyond ID 0x0BC1; the reply is decoded under
    /// 0x1BC1.
    /// </summary>
    public void SendSocietyGetList()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyGetList.CreateSocietyGetList(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC1);
    }

    /// <summary>
    /// Requests the team led by one player; the reply is decoded under 0x1BC2.
    /// </summary>
    public void SendSocietyGetTeamInfo(uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyGetTeamInfo.CreateSocietyGetTeamInfo(fbb, PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC2);
    }

    /// <summary>
    /// Creates a team, with no data beyond ID 0x0BC3; the reply is decoded under 0x1BC3.
    /// </summary>
    public void SendSocietyCreateTeam()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyCreateTeam.CreateSocietyCreateTeam(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC3);
    }

    /// <summary>
    /// Looks up the team of one player; the reply is decoded under 0x1BC4.
    /// </summary>
    public void SendSocietyFindTeam(uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyFindTeam.CreateSocietyFindTeam(fbb, PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC4);
    }

    /// <summary>
    /// Joins a player's team at the given position; the reply is decoded under 0x1BC5.
    /// </summary>
    public void SendSocietyJoinTeam(uint PlayerID, ushort Pos)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyJoinTeam.CreateSocietyJoinTeam(fbb, PlayerID, Pos);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC5);
    }

    /// <summary>
    /// A society protect request with no data beyond ID 0x0BC6; the reply is decoded under 0x1BC6.
    /// </summary>
    public void SendSocietyProtect()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyProtect.CreateSocietyProtect(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC6);
    }


    /// <summary>
    /// Requests the addition level, with no data beyond ID 0x0BC7; the reply is decoded under
    /// 0x1BC7.
    /// </summary>
    public void SendSocietyGetQuaAddtionLevel()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyGetQuaAddtionLevel.CreateSocietyGetQuaAddtionLevel(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC7);
    }

    /// <summary>
    /// Upgrades the addition level, with no data beyond ID 0x0BC8; the reply is decoded under
    /// 0x1BC8.
    /// </summary>
    public void SendSocietyQuaAddtionUpgrade()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SocietyQuaAddtionUpgrade.CreateSocietyQuaAddtionUpgrade(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BC8);
    }

    //7天活动
    public void SendSevenDaysGetInfo()
    {
        // Requests the seven-day event info, with no data beyond ID 0x0C11; the reply is decoded
        // under 0x1C11.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SevenDaysGetInfo.CreateSevenDaysGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C11);
    }
    /// <summary>
    /// Completes the seven-day step, with no data beyond ID 0x0C12; the reply is decoded under
    /// 0x1C12.
    /// </summary>
    public void SendSevenDaysFinish()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.SevenDaysFinish.CreateSevenDaysFinish(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C12);
    }
    //探险
    public void SendPartyGetList()
    {
        // Requests the party list, with no data beyond ID 0x0BE0; the reply is decoded under
        // 0x1BE0.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyGetList.CreatePartyGetList(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE0);
    }

    /// <summary>
    /// Requests the room of one player; the reply is decoded under 0x1BE1.
    /// </summary>
    public void SendPartyGetRoomInfo(uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyGetRoomInfo.CreatePartyGetRoomInfo(fbb, PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE1);
    }

    /// <summary>
    /// Looks up one player's room; the reply is decoded under 0x1BE2.
    /// </summary>
    public void SendPartyFindRoom(uint PlayerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyFindRoom.CreatePartyFindRoom(fbb, PlayerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE2);
    }

    /// <summary>
    /// Sends the private flag before the room type, as the schema orders them; the reply is decoded
    /// under 0x1BE3.
    /// </summary>
    public void SendPartyCreateRoom(ushort Private, ushort Type)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyCreateRoom.CreatePartyCreateRoom(fbb, Private, Type);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE3);
    }

    /// <summary>
    /// Joins a player's room at a position with a chosen hero; the reply is decoded under 0x1BE4.
    /// </summary>
    public void SendPartyJoinRoom(uint PlayerID, ushort Pos, uint HeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyJoinRoom.CreatePartyJoinRoom(fbb, PlayerID, Pos, HeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE4);
    }

    /// <summary>
    /// Requests party records, with no data beyond ID 0x0BE5; the reply is decoded under 0x1BE5.
    /// </summary>
    public void SendPartyGetRecord()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.PartyGetRecord.CreatePartyGetRecord(fbb, 0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0BE5);
    }

    //兑换
    public void SendActivityHeroExchangeGetInfo(uint ActivityID)
    {
        // Requests hero exchange info for one activity; the reply is decoded under 0x3130.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityHeroExchangeGetInfo.CreateActivityHeroExchangeGetInfo(fbb, ActivityID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2130);
    }
    /// <summary>
    /// Exchanges for one hero within an activity; the reply is decoded under 0x3131.
    /// </summary>
    public void SendActivityHeroExchange(uint ActivityID, uint HeroID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ActivityHeroExchange.CreateActivityHeroExchange(fbb, ActivityID, HeroID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x2131);
    }

    /// <summary>
    /// Requests the relation list, with no data beyond ID 0x0370; the reply is decoded under
    /// 0x1370.
    /// </summary>
    public void SendRelationGetList()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationGetList.CreateRelationGetList(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0370);
    }

    /// <summary>
    /// Requests the relation visit list, with no data beyond ID 0x0371; the reply is decoded under
    /// 0x1371.
    /// </summary>
    public void SendRelationGetVisitList()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationGetVisitList.CreateRelationGetVisitList(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0371);
    }

    /// <summary>
    /// Sends a ulong child id with a uint target player id; the reply is decoded under 0x1372.
    /// </summary>
    public void SendRelationChildVisit(ulong childId,uint targetPlayerId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationChildVisit.CreateRelationChildVisit(fbb,childId,targetPlayerId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0372);
    }

    /// <summary>
    /// Rejects one player's request; the reply is decoded under 0x1373.
    /// </summary>
    public void SendRelationChildReject(uint playerId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationChildReject.CreateRelationChildReject(fbb,playerId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0373);
    }

    /// <summary>
    /// Names the requesting player and the own girl; the reply is decoded under 0x1374.
    /// </summary>
    public void SendRelationChildApprove(uint fromPlayId,uint selfGirlId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationChildApprove.CreateRelationChildApprove(fbb,fromPlayId,selfGirlId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0374);
    }

    /// <summary>
    /// Cancels toward one player; the reply is decoded under 0x1375.
    /// </summary>
    public void SendRelationChildCancel(uint playerID)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationChildCancel.CreateRelationChildCancel(fbb,playerID);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0375);
    }

    /// <summary>
    /// Requests the mail exchanged with one player; the reply is decoded under 0x1380.
    /// </summary>
    public void SendRelationGetMailList(uint playerId)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.RelationGetMailList.CreateRelationGetMailList(fbb,playerId);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0380);
    }

    /// <summary>
    /// Writes the content string before the table, then sends it to the given player; the reply is
    /// decoded under 0x1381.
    /// </summary>
    public void SendRelationSendMail(uint playId, string content)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var contentOffset = fbb.CreateString(content);
        var offset = GameServer_Player_Messages.RelationSendMail.CreateRelationSendMail(fbb ,playId, contentOffset);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0381);       
    }

    /// <summary>
    /// Requests first-consume info, with no data beyond ID 0x0C01; the reply is decoded under
    /// 0x1C01.
    /// </summary>
    public void SendFirstConsumeGetInfo()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.FirstConsumeGetInfo.CreateFirstConsumeGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C01);
    }

    /// <summary>
    /// Claims the first-consume reward, with no data beyond ID 0x0C02; the reply is decoded under
    /// 0x1C02.
    /// </summary>
    public void SendFirstConsumeFinish()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.FirstConsumeFinish.CreateFirstConsumeFinish(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C02);
    }

    /// <summary>
    /// Requests VIP award info, with no data beyond ID 0x0C21; the reply is decoded under 0x1C21.
    /// </summary>
    public void SendVIPAwardGetInfo()
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.VIPAwardGetInfo.CreateVIPAwardGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C21);
    }

    /// <summary>
    /// Claims the VIP award given as a ushort; the reply is decoded under 0x1C22.
    /// </summary>
    public void SendVIPAwardFinish(ushort VIPAward)
    {
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.VIPAwardFinish.CreateVIPAwardFinish(fbb,VIPAward);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C22);
    }
    //消费
    public void SendConsumeGetInfo()
    {
        // Requests consumption info, with no data beyond ID 0x0C03; the reply is decoded under
        // 0x1C03.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.ConsumeGetInfo.CreateConsumeGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C03);
    }
    //月卡
    public void SendTimeCardGetInfo()
    {
        // Requests time card info, with no data beyond ID 0x0C04; the reply is decoded under
        // 0x1C04.
        FlatBufferBuilder fbb = new FlatBufferBuilder(1);
        var offset = GameServer_Player_Messages.TimeCardGetInfo.CreateTimeCardGetInfo(fbb,0);
        fbb.Finish(offset.Value);
        byte[] dataArray = fbb.SizedByteArray();
        clientManager.AsyncSendMessage(dataArray, 0x0C04);
    }

    /// <summary>
    /// Send-result callback given to AsyncRunClient. A successful send does nothing here; only
    /// failures are acted on.
    /// </summary>
    public void ClientSendMsgBack(bool isSuccess, ushort bodyType, Exception ex)
    {
        if (!isSuccess)
        {
            // With no error queue (before any connect or after DisClient) the failure is only
            // logged and no dialog will appear.
            if (ErrorReactor == null)
            {
                Debug.Log("ErrorReactor is null");
                return;
            }
            // The entry is registered under the failed message's ID, but ErrorHandleMsg ignores
            // the ID, so every failed send leads to the same dialog and return to login.
            ErrorReactor.RegisterErrorHandler(bodyType, ErrorHandleMsg);
            Debug.Log("ClientSendMsgBack: " + ex.Message);
        }
    }

    /// <summary>
    /// Receive callback. It decodes nothing itself: a good packet is queued with HandleAllMsg as
    /// its handler, and decoding and notifying happen only when MsgUpdate drains the queue.
    /// </summary>
    public void ClientMessageBack(bool isSuccess, ushort bodyType, byte[] msgBytes, Exception ex)
    {
        if (isSuccess)
        {
            // Reactor is null before the first successful connect, after a failed connect and
            // after DisClient; packets arriving then are discarded with a log line.
            if (Reactor == null)
            {
                Debug.Log("Reactor is NULL");
                return;
            }
            // Wraps the received bytes for FlatBuffers reading; HandleAllMsg later finds the root
            // table in this buffer.
            ByteBuffer bf = new ByteBuffer(msgBytes);
            // The handler keeps the ID, the buffer and the method to call; HandleAllReceivedPacket
            // hands the same buffer and ID back to it.
            BufferHandler handler = new BufferHandler(bodyType, bf, HandleAllMsg);
            Reactor.RegisterHandler(handler);
        }
        else
        {
            // Same rule as on the send side: with no error queue the failure is only logged.
            if (ErrorReactor == null)
            {
                Debug.Log("ErrorReactor is NULL");
                return;
            }
            // While a login or loading screen instance exists, a receive failure queues no dialog
            // and is only logged; on other screens it leads to the error dialog and a return to
            // login.
            if (UILogin.Instance == null && UICSceneLoading.Instance == null)
            {
                ErrorReactor.RegisterErrorHandler(bodyType, ErrorHandleMsg);
            }
            Debug.Log("ClientMessageBack: " + ex.Message);
        }
    }

    /// <summary>
    /// Drains both queues once per call, normal packets first, so replies received before a failure
    /// reach listeners before its dialog appears. Nothing reaches listeners unless this is called
    /// again and again.
    /// </summary>
    public void MsgUpdate()
    {
        HandleAllReceivedPacket();
        ErrorHandleAllReceivedPacket();
    }

    /// <summary>
    /// Dispatches every queued packet in turn. The field is read again on each pass, so a handler
    /// that calls DisClient stops the loop at once.
    /// </summary>
    public void HandleAllReceivedPacket()
    {
        while (m_reactor != null && m_reactor.GetCount() > 0)
        {
            var handle = m_reactor.GetHandler();
            if (handle == null)
            {
                // A null handler ends this pass early; any entries still queued wait for the next
                // MsgUpdate.
                return;
            }
            // Runs HandleAllMsg with the buffer and message ID stored when the packet was queued.
            handle.Receive(handle.ByteF, handle.MsgType);
        }
    }

    /// <summary>
    /// Drains queued errors the same way as the normal queue, stopping when the error reactor is
    /// null or empty.
    /// </summary>
    public void ErrorHandleAllReceivedPacket()
    {
        while (error_Reactor != null && error_Reactor.GetCount() > 0)
        {
            var handle = error_Reactor.GetErrorHandler();
            if (handle == null)
            {
                // A null entry ends this pass; the rest wait for the next MsgUpdate.
                return;
            }
            // null is passed as the buffer because ErrorHandleMsg uses neither the buffer nor the
            // ID.
            handle.Receive(null, handle.MsgType);
        }
        
    }

    /// <summary>
    /// Clears the waiting indicator, then shows a one-button dialog whose text comes from language
    /// entry 892. Pressing the button clears isOpen, moves the game to StateLogin unless it is
    /// already there, cleans up the dialog and returns true to UIMessage.
    /// </summary>
    void ErrorHandleMsg(ByteBuffer bf, ushort bodyType)
    {
        UICWaiting.Cleanup();
        UIMessage.ShowOne(TableManager.LangTable.GetLang(892), TableManager.LangTable.GetLang(LangKey.UI_Confirm), delegate(string btnText)
        {
            UIMessage.isOpen = false;
            if (MainGame.Singleton.CurrentState != StateLogin.Instance)
            {
                MainGame.Singleton.TranslateTo(StateLogin.Instance);
            }
            UIMessage.Cleanup();
            return true;
        }, 0);
        // Set after ShowOne, so isOpen is true while the dialog is up; the button callback sets it
        // back to false.
        UIMessage.isOpen = true;
    }

    /// <summary>
    /// Decodes one received packet by its ID and broadcasts it with NotifyChanged under the same
    /// ID. GetRootAs creates an accessor over bf rather than copying the data, so listeners read
    /// fields from the received bytes when they ask for them.
    /// </summary>
    void HandleAllMsg(ByteBuffer bf, ushort bodyType)
    {
        // The log line prints the message's name from NetworkConfig.msgDic alongside a number
        // parsed from the ID's text.
        Debug.Log("TCP RecvMsg: " + NetworkConfig.msgDic[bodyType] + "(" + Convert.ToInt32(bodyType.ToString(), 16) + ")");
        // Each case maps one ID to one reply type, and the order of the cases has no effect.
        // Adding a reply means adding a case here; a type left out gets no notification.
        switch (bodyType)
        {
            // IDs 0x1001 to 0x1015 (and 0x1002) hold login server replies, decoded with the
            // LoginServer_Player_Messages types; the rest come from GameServer_Player_Messages.
            case 0x1001:
                LoginServer_Player_Messages.LoginReply login = LoginServer_Player_Messages.LoginReply.GetRootAsLoginReply(bf);
                NotifyChanged(0x1001, login);
                break;
            case 0x1010:
                LoginServer_Player_Messages.GetAreasReply getAreaReply = LoginServer_Player_Messages.GetAreasReply.GetRootAsGetAreasReply(bf);
                NotifyChanged(0x1010, getAreaReply);
                break;
            case 0x1011:
                LoginServer_Player_Messages.GetGameServersReply getGamServr = LoginServer_Player_Messages.GetGameServersReply.GetRootAsGetGameServersReply(bf);
                NotifyChanged(0x1011, getGamServr);
                break;
            case 0x1012:
                LoginServer_Player_Messages.GetPlayersReply getPlayer = LoginServer_Player_Messages.GetPlayersReply.GetRootAsGetPlayersReply(bf);
                NotifyChanged(0x1012, getPlayer);
                break;
            case 0x1013:
                LoginServer_Player_Messages.SelectGameServerReply selectServer = LoginServer_Player_Messages.SelectGameServerReply.GetRootAsSelectGameServerReply(bf);
                NotifyChanged(0x1013, selectServer);
                break;
            // Answers SendUpdatePlayerDevice (0x0203).
            case 0x1203:
                GameServer_Player_Messages.UpdatePlayerDeviceReply UpPlayerDevery = GameServer_Player_Messages.UpdatePlayerDeviceReply.GetRootAsUpdatePlayerDeviceReply(bf);
                NotifyChanged(0x1203, UpPlayerDevery);
                break;
            // The beginner record pair: 0x13D1 answers the get request SendNewPlayer and 0x13D0
            // answers the set request SendNewPlayerSet.
            case 0x13D1:
                GameServer_Player_Messages.BeginnerGetRecordReply BReply = GameServer_Player_Messages.BeginnerGetRecordReply.GetRootAsBeginnerGetRecordReply(bf);
                NotifyChanged(0x13D1, BReply);
                break;
            case 0x13D0:
                GameServer_Player_Messages.BeginnerSetRecordReply BSReply = GameServer_Player_Messages.BeginnerSetRecordReply.GetRootAsBeginnerSetRecordReply(bf);
                NotifyChanged(0x13D0, BSReply);
                break;
            // Only this reply and 0x1015 check RetCode before notifying; every other case
            // broadcasts whatever arrived, leaving listeners to inspect any result fields.
            case 0x1014:
                LoginServer_Player_Messages.GetRecomendServerReply getRecomendServerReply = LoginServer_Player_Messages.GetRecomendServerReply.GetRootAsGetRecomendServerReply(bf);
                if (getRecomendServerReply.RetCode == 0)
                {
                    NotifyChanged(0x1014, getRecomendServerReply);
                }
                else
                {
                    Debug.LogError("GetRecomendServerReply ErrorCode: " + getRecomendServerReply.RetCode);
                }
                break;
            // Same rule as 0x1014: a nonzero RetCode is logged and not broadcast.
            case 0x1015:
                LoginServer_Player_Messages.GetServerStatusReply getServerStatusReply = LoginServer_Player_Messages.GetServerStatusReply.GetRootAsGetServerStatusReply(bf);
                if (getServerStatusReply.RetCode == 0)
                {
                    NotifyChanged(0x1015, getServerStatusReply);
                }
                else
                {
                    Debug.LogError("GetServerStatusReply ErrorCode: " + getServerStatusReply.RetCode);
                }
                break;
            // The game server login reply, with the same type name as the login server's 0x1001
            // but from the other namespace.
            case 0x1201:
                GameServer_Player_Messages.LoginReply gsLogin = GameServer_Player_Messages.LoginReply.GetRootAsLoginReply(bf);
                NotifyChanged(0x1201, gsLogin);
                break;
            case 0x1300:
                GameServer_Player_Messages.GetPlayerInfoReply getPlayerInfo = GameServer_Player_Messages.GetPlayerInfoReply.GetRootAsGetPlayerInfoReply(bf);
                NotifyChanged(0x1300, getPlayerInfo);
                break;
            case 0x1307:
                GameServer_Player_Messages.PlayerUpgradeLevelReply upgradeLevel = GameServer_Player_Messages.PlayerUpgradeLevelReply.GetRootAsPlayerUpgradeLevelReply(bf);
                NotifyChanged(0x1307, upgradeLevel);
                break;
            case 0x1308:
                GameServer_Player_Messages.PlayerRenameReply playerRename = GameServer_Player_Messages.PlayerRenameReply.GetRootAsPlayerRenameReply(bf);
                NotifyChanged(0x1308, playerRename);
                break;
            case 0x1301:
                GameServer_Player_Messages.CreatePlayerReply createPlayer = GameServer_Player_Messages.CreatePlayerReply.GetRootAsCreatePlayerReply(bf);
                NotifyChanged(0x1301, createPlayer);
                break;
            case 0x1302:
                GameServer_Player_Messages.GetPlayerAllHeroReply getPlayerAllHero = GameServer_Player_Messages.GetPlayerAllHeroReply.GetRootAsGetPlayerAllHeroReply(bf);
                NotifyChanged(0x1302, getPlayerAllHero);
                break;
            case 0x1310:
                GameServer_Player_Messages.UpgradeHeroLevelReply upgradeHeroLevel = GameServer_Player_Messages.UpgradeHeroLevelReply.GetRootAsUpgradeHeroLevelReply(bf);
                NotifyChanged(0x1310, upgradeHeroLevel);
                break;
            case 0x1311:
                GameServer_Player_Messages.UpgradeHeroRankReply upgradeHeroRank = GameServer_Player_Messages.UpgradeHeroRankReply.GetRootAsUpgradeHeroRankReply(bf);
                NotifyChanged(0x1311, upgradeHeroRank);
                break;
            case 0x1312:
                GameServer_Player_Messages.UpgradeHeroSkillReply upgradeHeroSkill = GameServer_Player_Messages.UpgradeHeroSkillReply.GetRootAsUpgradeHeroSkillReply(bf);
                NotifyChanged(0x1312, upgradeHeroSkill);
                break;
            case 0x1313:
                GameServer_Player_Messages.UpgradeHeroQuaReply upgradeHeroQua = GameServer_Player_Messages.UpgradeHeroQuaReply.GetRootAsUpgradeHeroQuaReply(bf);
                NotifyChanged(0x1313, upgradeHeroQua);
                break;
            case 0x1314:
                GameServer_Player_Messages.UpgradeHeroHaloReply upgradeHeroHalo = GameServer_Player_Messages.UpgradeHeroHaloReply.GetRootAsUpgradeHeroHaloReply(bf);
                NotifyChanged(0x1314, upgradeHeroHalo);
                break;
            case 0x131D:
                GameServer_Player_Messages.ChangeHeroSkinReply changeHeroSkin = GameServer_Player_Messages.ChangeHeroSkinReply.GetRootAsChangeHeroSkinReply(bf);
                NotifyChanged(0x131D, changeHeroSkin);
                break;
            case 0x1315:
                GameServer_Player_Messages.GetExiledHeroReply getExiledHero = GameServer_Player_Messages.GetExiledHeroReply.GetRootAsGetExiledHeroReply(bf);
                NotifyChanged(0x1315, getExiledHero);
                break;
            case 0x1316:
                GameServer_Player_Messages.ExileHeroReply exileHero = GameServer_Player_Messages.ExileHeroReply.GetRootAsExileHeroReply(bf);
                NotifyChanged(0x1316, exileHero);
                break;
            case 0x1317:
                GameServer_Player_Messages.RecallHeroReply recallHero = GameServer_Player_Messages.RecallHeroReply.GetRootAsRecallHeroReply(bf);
                NotifyChanged(0x1317, recallHero);
                break;
            case 0x1318:
                GameServer_Player_Messages.AddHeroExileSeatReply addHereExileSeat = GameServer_Player_Messages.AddHeroExileSeatReply.GetRootAsAddHeroExileSeatReply(bf);
                NotifyChanged(0x1318, addHereExileSeat);
                break;
            case 0x1319:
                GameServer_Player_Messages.GetLearningHeroReply getLearningHero = GameServer_Player_Messages.GetLearningHeroReply.GetRootAsGetLearningHeroReply(bf);
                NotifyChanged(0x1319, getLearningHero);
                break;
            case 0x131A:
                GameServer_Player_Messages.StartHeroLearningReply startHeroLearning = GameServer_Player_Messages.StartHeroLearningReply.GetRootAsStartHeroLearningReply(bf);
                NotifyChanged(0x131A, startHeroLearning);
                break;
            case 0x131B:
                GameServer_Player_Messages.EndHeroLearningReply endHeroLearning = GameServer_Player_Messages.EndHeroLearningReply.GetRootAsEndHeroLearningReply(bf);
                NotifyChanged(0x131B, endHeroLearning);
                break;
            case 0x131C:
                GameServer_Player_Messages.AddHeroLearningSeatReply addHeroLearningSeat = GameServer_Player_Messages.AddHeroLearningSeatReply.GetRootAsAddHeroLearningSeatReply(bf);
                NotifyChanged(0x131C, addHeroLearningSeat);
                break;
            case 0x131E:
                GameServer_Player_Messages.StartAllHeroLearningReply startAllHeroLearning = GameServer_Player_Messages.StartAllHeroLearningReply.GetRootAsStartAllHeroLearningReply(bf);
                NotifyChanged(0x131E, startAllHeroLearning);
                break;
            case 0x131F:
                GameServer_Player_Messages.EndAllHeroLearningReply endAllHeroLearning = GameServer_Player_Messages.EndAllHeroLearningReply.GetRootAsEndAllHeroLearningReply(bf);
                NotifyChanged(0x131F, endAllHeroLearning);
                break;
            // The only case whose decode call is split over two lines; it answers
            // SendRecoveryHeroAct, which sends nothing when the player has no item 13.
            case 0x1320:
                GameServer_Player_Messages.RecoveryHeroActReply recoveryHeroAct =
                    GameServer_Player_Messages.RecoveryHeroActReply.GetRootAsRecoveryHeroActReply(bf);
                NotifyChanged(0x1320, recoveryHeroAct);
                break;
            case 0x1303:
                GameServer_Player_Messages.GetPlayerAllGirlReply getPlayerAllGirl = GameServer_Player_Messages.GetPlayerAllGirlReply.GetRootAsGetPlayerAllGirlReply(bf);
                NotifyChanged(0x1303, getPlayerAllGirl);
                break;
            case 0x1330:
                GameServer_Player_Messages.GetGirlOperationReply getGirlOperation = GameServer_Player_Messages.GetGirlOperationReply.GetRootAsGetGirlOperationReply(bf);
                NotifyChanged(0x1330, getGirlOperation);
                break;
            case 0x1331:
                GameServer_Player_Messages.ApproachesGirlReply approachesGirl = GameServer_Player_Messages.ApproachesGirlReply.GetRootAsApproachesGirlReply(bf);
                NotifyChanged(0x1331, approachesGirl);
                break;
            case 0x1336:
                GameServer_Player_Messages.ChangeGirlSkinReply changeGirlSkin = GameServer_Player_Messages.ChangeGirlSkinReply.GetRootAsChangeGirlSkinReply(bf);
                NotifyChanged(0x1336, changeGirlSkin);
                break;
            case 0x133C:
                GameServer_Player_Messages.ChangeGirlTitleReply changeGirlTitle = GameServer_Player_Messages.ChangeGirlTitleReply.GetRootAsChangeGirlTitleReply(bf);
                NotifyChanged(0x133C, changeGirlTitle);
                break;
            case 0x1337:
                GameServer_Player_Messages.RewardGirlReply rewardGirl = GameServer_Player_Messages.RewardGirlReply.GetRootAsRewardGirlReply(bf);
                NotifyChanged(0x1337, rewardGirl);
                break;
            case 0x1338:
                GameServer_Player_Messages.UpgradeGirlSkillReply upgradeGirlSkill = GameServer_Player_Messages.UpgradeGirlSkillReply.GetRootAsUpgradeGirlSkillReply(bf);
                NotifyChanged(0x1338, upgradeGirlSkill);
                break;
            case 0x1304:
                GameServer_Player_Messages.GetPlayerAllBabyChildReply getPlayerAllBabyChild = GameServer_Player_Messages.GetPlayerAllBabyChildReply.GetRootAsGetPlayerAllBabyChildReply(bf);
                NotifyChanged(0x1304, getPlayerAllBabyChild);
                break;
            case 0x1350:
                GameServer_Player_Messages.AddChildSeatReply addChildSeat = GameServer_Player_Messages.AddChildSeatReply.GetRootAsAddChildSeatReply(bf);
                NotifyChanged(0x1350, addChildSeat);
                break;
            case 0x1351:
                GameServer_Player_Messages.ChangeChildNameReply changeChildName = GameServer_Player_Messages.ChangeChildNameReply.GetRootAsChangeChildNameReply(bf);
                NotifyChanged(0x1351, changeChildName);
                break;
            case 0x1352:
                GameServer_Player_Messages.TrainChildReply trainChild = GameServer_Player_Messages.TrainChildReply.GetRootAsTrainChildReply(bf);
                NotifyChanged(0x1352, trainChild);
                break;
            case 0x133D:
                GameServer_Player_Messages.RewardItemGirlReply rewardItemGirl = GameServer_Player_Messages.RewardItemGirlReply.GetRootAsRewardItemGirlReply(bf);
                NotifyChanged(0x133D, rewardItemGirl);
                break;
            case 0x1305:
                GameServer_Player_Messages.GetPlayerAllAdultChildReply getPlayerAllAdultChild = GameServer_Player_Messages.GetPlayerAllAdultChildReply.GetRootAsGetPlayerAllAdultChildReply(bf);
                NotifyChanged(0x1305, getPlayerAllAdultChild);
                break;
            case 0x1353:
                GameServer_Player_Messages.TestChildReply testChild = GameServer_Player_Messages.TestChildReply.GetRootAsTestChildReply(bf);
                NotifyChanged(0x1353, testChild);
                break;
            case 0x1354:
                GameServer_Player_Messages.GetProposalReply getProposal = GameServer_Player_Messages.GetProposalReply.GetRootAsGetProposalReply(bf);
                NotifyChanged(0x1354, getProposal);
                break;
            case 0x1355:
                GameServer_Player_Messages.ProposalRequestReply proposalRequest = GameServer_Player_Messages.ProposalRequestReply.GetRootAsProposalRequestReply(bf);
                NotifyChanged(0x1355, proposalRequest);
                break;
            case 0x1356:
                GameServer_Player_Messages.ProposalRejectReply proposalReject = GameServer_Player_Messages.ProposalRejectReply.GetRootAsProposalRejectReply(bf);
                NotifyChanged(0x1356, proposalReject);
                break;
            case 0x1357:
                GameServer_Player_Messages.ProposalApproveReply proposalApprove = GameServer_Player_Messages.ProposalApproveReply.GetRootAsProposalApproveReply(bf);
                NotifyChanged(0x1357, proposalApprove);
                break;
            case 0x1358:
                GameServer_Player_Messages.GetWeddingNotifyReply getWeddingNotify = GameServer_Player_Messages.GetWeddingNotifyReply.GetRootAsGetWeddingNotifyReply(bf);
                NotifyChanged(0x1358, getWeddingNotify);
                break;
            case 0x1359:
                GameServer_Player_Messages.CancelProposalRequestReply cancelProposalRequest = GameServer_Player_Messages.CancelProposalRequestReply.GetRootAsCancelProposalRequestReply(bf);
                NotifyChanged(0x1359, cancelProposalRequest);
                break;
            case 0x135A:
                GameServer_Player_Messages.RecoveryChildOperationReply recoveryChildOperation = GameServer_Player_Messages.RecoveryChildOperationReply.GetRootAsRecoveryChildOperationReply(bf);
                NotifyChanged(0x135A, recoveryChildOperation);
                break;
            case 0x1332:
                GameServer_Player_Messages.GetExiledGirlReply getExiledGirl = GameServer_Player_Messages.GetExiledGirlReply.GetRootAsGetExiledGirlReply(bf);
                NotifyChanged(0x1332, getExiledGirl);
                break;
            case 0x1333:
                GameServer_Player_Messages.ExileGirlReply exileGirl = GameServer_Player_Messages.ExileGirlReply.GetRootAsExileGirlReply(bf);
                NotifyChanged(0x1333, exileGirl);
                break;
            case 0x1334:
                GameServer_Player_Messages.RecallGirlReply recallGirl = GameServer_Player_Messages.RecallGirlReply.GetRootAsRecallGirlReply(bf);
                NotifyChanged(0x1334, recallGirl);
                break;
            case 0x1335:
                GameServer_Player_Messages.AddGirlExileSeatReply addGirlExileSeat = GameServer_Player_Messages.AddGirlExileSeatReply.GetRootAsAddGirlExileSeatReply(bf);
                NotifyChanged(0x1335, addGirlExileSeat);
                break;
            case 0x133E:
                GameServer_Player_Messages.RecoveryGirlOperationReply recoveryGirlOperation = GameServer_Player_Messages.RecoveryGirlOperationReply.GetRootAsRecoveryGirlOperationReply(bf);
                NotifyChanged(0x133E, recoveryGirlOperation);
                break;
            case 0x1339:
                GameServer_Player_Messages.GetVisitOperationReply getVisitOperation = GameServer_Player_Messages.GetVisitOperationReply.GetRootAsGetVisitOperationReply(bf);
                NotifyChanged(0x1339, getVisitOperation);
                break;
            case 0x133A:
                GameServer_Player_Messages.IncreaseVisitLuckReply increaseVisitLuck = GameServer_Player_Messages.IncreaseVisitLuckReply.GetRootAsIncreaseVisitLuckReply(bf);
                NotifyChanged(0x133A, increaseVisitLuck);
                break;
            case 0x133B:
                GameServer_Player_Messages.VisitGirlReply visitGirl = GameServer_Player_Messages.VisitGirlReply.GetRootAsVisitGirlReply(bf);
                NotifyChanged(0x133B, visitGirl);
                break;
            case 0x133F:
                GameServer_Player_Messages.RecoveryVisitOperationReply recoveryVisitOperation = GameServer_Player_Messages.RecoveryVisitOperationReply.GetRootAsRecoveryVisitOperationReply(bf);
                NotifyChanged(0x133F, recoveryVisitOperation);
                break;
            // Stage and boss replies: 0x1401 and 0x1402 for stages, 0x1441 and 0x1442 for bosses.
            case 0x1401:
                GameServer_Player_Messages.GetStageReply getStage = GameServer_Player_Messages.GetStageReply.GetRootAsGetStageReply(bf);
                NotifyChanged(0x1401, getStage);
                break;
            case 0x1402:
                GameServer_Player_Messages.PlayStageReply playStage = GameServer_Player_Messages.PlayStageReply.GetRootAsPlayStageReply(bf);
                NotifyChanged(0x1402, playStage);
                break;
            case 0x1441:
                GameServer_Player_Messages.GetBossInfoReply getBossInfo = GameServer_Player_Messages.GetBossInfoReply.GetRootAsGetBossInfoReply(bf);
                NotifyChanged(0x1441, getBossInfo);
                break;
            case 0x1442:
                GameServer_Player_Messages.AttackBossReply attackBoss = GameServer_Player_Messages.AttackBossReply.GetRootAsAttackBossReply(bf);
                NotifyChanged(0x1442, attackBoss);
                break;
            case 0x1202:
                GameServer_Player_Messages.GetServerTimeReply getServerTime = GameServer_Player_Messages.GetServerTimeReply.GetRootAsGetServerTimeReply(bf);
                NotifyChanged(0x1202, getServerTime);
                break;
            case 0x1306:
                GameServer_Player_Messages.GetPlayerAllItemReply getPlayerAllItem = GameServer_Player_Messages.GetPlayerAllItemReply.GetRootAsGetPlayerAllItemReply(bf);
                NotifyChanged(0x1306, getPlayerAllItem);
                break;
            case 0x1600:
                GameServer_Player_Messages.GetShopReply getShop = GameServer_Player_Messages.GetShopReply.GetRootAsGetShopReply(bf);
                NotifyChanged(0x1600, getShop);
                break;
            case 0x1601:
                GameServer_Player_Messages.PurchaseItemReply purchaseItem = GameServer_Player_Messages.PurchaseItemReply.GetRootAsPurchaseItemReply(bf);
                NotifyChanged(0x1601, purchaseItem);
                break;
            case 0x1602:
                GameServer_Player_Messages.GetShopParcelReply getShopParcel = GameServer_Player_Messages.GetShopParcelReply.GetRootAsGetShopParcelReply(bf);
                NotifyChanged(0x1602, getShopParcel);
                break;
            case 0x1603:
                GameServer_Player_Messages.PurchaseParcelReply purchaseParcel = GameServer_Player_Messages.PurchaseParcelReply.GetRootAsPurchaseParcelReply(bf);
                NotifyChanged(0x1603, purchaseParcel);
                break;
            case 0x1B50:
                GameServer_Player_Messages.TitleItemListReply titleItemList = GameServer_Player_Messages.TitleItemListReply.GetRootAsTitleItemListReply(bf);
                NotifyChanged(0x1B50, titleItemList);
                break;
            case 0x1B51:
                GameServer_Player_Messages.TitleActiveReply titleActive = GameServer_Player_Messages.TitleActiveReply.GetRootAsTitleActiveReply(bf);
                NotifyChanged(0x1B51, titleActive);
                break;
            case 0x1B52:
                GameServer_Player_Messages.TitleSetReply titleSet = GameServer_Player_Messages.TitleSetReply.GetRootAsTitleSetReply(bf);
                NotifyChanged(0x1B52, titleSet);
                break;
            case 0x1B00:
                GameServer_Player_Messages.ItemUseReply itemUse = GameServer_Player_Messages.ItemUseReply.GetRootAsItemUseReply(bf);
                NotifyChanged(0x1B00, itemUse);
                break;
            case 0x1B01:
                GameServer_Player_Messages.ItemSynthesisReply itemSynthesis = GameServer_Player_Messages.ItemSynthesisReply.GetRootAsItemSynthesisReply(bf);
                NotifyChanged(0x1B01, itemSynthesis);
                break;
            case 0x1421:
                GameServer_Player_Messages.GetPrisonReply getPrison = GameServer_Player_Messages.GetPrisonReply.GetRootAsGetPrisonReply(bf);
                NotifyChanged(0x1421, getPrison);
                break;
            case 0x1422:
                GameServer_Player_Messages.TorturePrisonerReply torturePrisoner = GameServer_Player_Messages.TorturePrisonerReply.GetRootAsTorturePrisonerReply(bf);
                NotifyChanged(0x1422, torturePrisoner);
                break;
            case 0x1501:
                GameServer_Player_Messages.GetAffairReply getAffair = GameServer_Player_Messages.GetAffairReply.GetRootAsGetAffairReply(bf);
                NotifyChanged(0x1501, getAffair);
                break;
            case 0x1502:
                GameServer_Player_Messages.TakeAffairReply takeAffair = GameServer_Player_Messages.TakeAffairReply.GetRootAsTakeAffairReply(bf);
                NotifyChanged(0x1502, takeAffair);
                break;
            case 0x1511:
                GameServer_Player_Messages.GetProduceReply getProduce = GameServer_Player_Messages.GetProduceReply.GetRootAsGetProduceReply(bf);
                NotifyChanged(0x1511, getProduce);
                break;
            case 0x1512:
                GameServer_Player_Messages.TakeProduceReply takeProduce = GameServer_Player_Messages.TakeProduceReply.GetRootAsTakeProduceReply(bf);
                NotifyChanged(0x1512, takeProduce);
                break;
            case 0x1503:
                GameServer_Player_Messages.RecoveryAffairReply recoveryAffair = GameServer_Player_Messages.RecoveryAffairReply.GetRootAsRecoveryAffairReply(bf);
                NotifyChanged(0x1503, recoveryAffair);
                break;
            case 0x1513:
                GameServer_Player_Messages.RecoveryProduceReply recoveryProduce = GameServer_Player_Messages.RecoveryProduceReply.GetRootAsRecoveryProduceReply(bf);
                NotifyChanged(0x1513, recoveryProduce);
                break;
            case 0x1B80:
                GameServer_Player_Messages.PalaceGetListReply palaceGetList = GameServer_Player_Messages.PalaceGetListReply.GetRootAsPalaceGetListReply(bf);
                NotifyChanged(0x1B80, palaceGetList);
                break;
            case 0x1B81:
                GameServer_Player_Messages.PalaceWorshipReply palaceWorship = GameServer_Player_Messages.PalaceWorshipReply.GetRootAsPalaceWorshipReply(bf);
                NotifyChanged(0x1B81, palaceWorship);
                break;
            case 0x1BA0:
                GameServer_Player_Messages.CabinetGetInfoReply cabinetGetInfo = GameServer_Player_Messages.CabinetGetInfoReply.GetRootAsCabinetGetInfoReply(bf);
                NotifyChanged(0x1BA0, cabinetGetInfo);
                break;
            case 0x1BA1:
                GameServer_Player_Messages.CabinetGetEventInfoReply cabinetGetEventInfo = GameServer_Player_Messages.CabinetGetEventInfoReply.GetRootAsCabinetGetEventInfoReply(bf);
                NotifyChanged(0x1BA1, cabinetGetEventInfo);
                break;
            case 0x1BA2:
                GameServer_Player_Messages.CabinetSendHeroReply cabinetSendHero = GameServer_Player_Messages.CabinetSendHeroReply.GetRootAsCabinetSendHeroReply(bf);
                NotifyChanged(0x1BA2, cabinetSendHero);
                break;
            case 0x1902:
                GameServer_Player_Messages.RankGetGuildListReply rankGetGuildList = GameServer_Player_Messages.RankGetGuildListReply.GetRootAsRankGetGuildListReply(bf);
                NotifyChanged(0x1902, rankGetGuildList);
                break;
            case 0x1901:
                GameServer_Player_Messages.RankGetPlayerListReply rankGetPlayerList = GameServer_Player_Messages.RankGetPlayerListReply.GetRootAsRankGetPlayerListReply(bf);
                NotifyChanged(0x1901, rankGetPlayerList);
                break;
            // An activity reply in the 0x3xxx range, answering SendActivityRankGetInfo's 0x2120.
            case 0x3120:
                GameServer_Player_Messages.ActivityRankGetInfoReply activityRankGetInfo = GameServer_Player_Messages.ActivityRankGetInfoReply.GetRootAsActivityRankGetInfoReply(bf);
                NotifyChanged(0x3120, activityRankGetInfo);
                break;
            case 0x1910:
                GameServer_Player_Messages.RankWorshipReply rankWorship = GameServer_Player_Messages.RankWorshipReply.GetRootAsRankWorshipReply(bf);
                NotifyChanged(0x1910, rankWorship);
                break;
            case 0x1733:
                GameServer_Player_Messages.GetGuildBossRankReply getGuildBossRank = GameServer_Player_Messages.GetGuildBossRankReply.GetRootAsGetGuildBossRankReply(bf);
                NotifyChanged(0x1733, getGuildBossRank);
                break;
            case 0x1740:
                GameServer_Player_Messages.GuildGetLogReply guildGetLog = GameServer_Player_Messages.GuildGetLogReply.GetRootAsGuildGetLogReply(bf);
                NotifyChanged(0x1740, guildGetLog);
                break;
            case 0x1700:
                GameServer_Player_Messages.FindGuildReply findGuild = GameServer_Player_Messages.FindGuildReply.GetRootAsFindGuildReply(bf);
                NotifyChanged(0x1700, findGuild);
                break;
            case 0x1701:
                GameServer_Player_Messages.CreateGuildReply createGuild = GameServer_Player_Messages.CreateGuildReply.GetRootAsCreateGuildReply(bf);
                NotifyChanged(0x1701, createGuild);
                break;
            case 0x1702:
                GameServer_Player_Messages.JoinGuildReply joinGuild = GameServer_Player_Messages.JoinGuildReply.GetRootAsJoinGuildReply(bf);
                NotifyChanged(0x1702, joinGuild);
                break;
            case 0x1703:
                GameServer_Player_Messages.ListGuildMemberReply listGuildMember = GameServer_Player_Messages.ListGuildMemberReply.GetRootAsListGuildMemberReply(bf);
                NotifyChanged(0x1703, listGuildMember);
                break;
            case 0x1704:
                GameServer_Player_Messages.ChangeGuildMemberTitleReply changeGuildMemberTitle = GameServer_Player_Messages.ChangeGuildMemberTitleReply.GetRootAsChangeGuildMemberTitleReply(bf);
                NotifyChanged(0x1704, changeGuildMemberTitle);
                break;
            case 0x1705:
                GameServer_Player_Messages.QuitGuildReply quitGuild = GameServer_Player_Messages.QuitGuildReply.GetRootAsQuitGuildReply(bf);
                NotifyChanged(0x1705, quitGuild);
                break;
            case 0x1706:
                GameServer_Player_Messages.ExpelGuildMemberReply expelGuildMember = GameServer_Player_Messages.ExpelGuildMemberReply.GetRootAsExpelGuildMemberReply(bf);
                NotifyChanged(0x1706, expelGuildMember);
                break;
            case 0x1707:
                GameServer_Player_Messages.DisbandGuildReply disbandGuild = GameServer_Player_Messages.DisbandGuildReply.GetRootAsDisbandGuildReply(bf);
                NotifyChanged(0x1707, disbandGuild);
                break;
            case 0x1708:
                GameServer_Player_Messages.ListGuildJoinRequestReply listGuildJoinRequest = GameServer_Player_Messages.ListGuildJoinRequestReply.GetRootAsListGuildJoinRequestReply(bf);
                NotifyChanged(0x1708, listGuildJoinRequest);
                break;
            case 0x1709:
                GameServer_Player_Messages.CheckJoinGuildReply checkJoinGuild = GameServer_Player_Messages.CheckJoinGuildReply.GetRootAsCheckJoinGuildReply(bf);
                NotifyChanged(0x1709, checkJoinGuild);
                break;
            case 0x170A:
                GameServer_Player_Messages.ModifyGuildNameReply modifyGuildName = GameServer_Player_Messages.ModifyGuildNameReply.GetRootAsModifyGuildNameReply(bf);
                NotifyChanged(0x170A, modifyGuildName);
                break;
            case 0x170B:
                GameServer_Player_Messages.ModifyGuildInfoReply modifyGuildInfo = GameServer_Player_Messages.ModifyGuildInfoReply.GetRootAsModifyGuildInfoReply(bf);
                NotifyChanged(0x170B, modifyGuildInfo);
                break;
            case 0x170C:
                GameServer_Player_Messages.AppointPresidentReply appointPresident = GameServer_Player_Messages.AppointPresidentReply.GetRootAsAppointPresidentReply(bf);
                NotifyChanged(0x170C, appointPresident);
                break;
            case 0x1710:
                GameServer_Player_Messages.GetPlayerGuildInfoReply getPlayerGuildInfo = GameServer_Player_Messages.GetPlayerGuildInfoReply.GetRootAsGetPlayerGuildInfoReply(bf);
                NotifyChanged(0x1710, getPlayerGuildInfo);
                break;
            case 0x1711:
                GameServer_Player_Messages.GetGuildInfoReply getGuildInfo = GameServer_Player_Messages.GetGuildInfoReply.GetRootAsGetGuildInfoReply(bf);
                NotifyChanged(0x1711, getGuildInfo);
                break;
            case 0x1720:
                GameServer_Player_Messages.BuildGuildReply buildGuild = GameServer_Player_Messages.BuildGuildReply.GetRootAsBuildGuildReply(bf);
                NotifyChanged(0x1720, buildGuild);
                break;
            case 0x1730:
                GameServer_Player_Messages.ListGuildBossReply listGuildBoss = GameServer_Player_Messages.ListGuildBossReply.GetRootAsListGuildBossReply(bf);
                NotifyChanged(0x1730, listGuildBoss);
                break;
            case 0x1731:
                GameServer_Player_Messages.OpenGuildBossReply openGuildBoss = GameServer_Player_Messages.OpenGuildBossReply.GetRootAsOpenGuildBossReply(bf);
                NotifyChanged(0x1731, openGuildBoss);
                break;
            case 0x1732:
                GameServer_Player_Messages.AttackGuildBossReply attackGuildBoss = GameServer_Player_Messages.AttackGuildBossReply.GetRootAsAttackGuildBossReply(bf);
                NotifyChanged(0x1732, attackGuildBoss);
                break;
            case 0x1800:
                GameServer_Player_Messages.ArenaGetInfoReply ArenaGetInfo = GameServer_Player_Messages.ArenaGetInfoReply.GetRootAsArenaGetInfoReply(bf);
                NotifyChanged(0x1800, ArenaGetInfo);
                break;
            case 0x1801:
                GameServer_Player_Messages.ArenaGetDefendInfoReply ArenaGetDefendInfo = GameServer_Player_Messages.ArenaGetDefendInfoReply.GetRootAsArenaGetDefendInfoReply(bf);
                NotifyChanged(0x1801, ArenaGetDefendInfo);
                break;
            case 0x1802:
                GameServer_Player_Messages.ArenaGetEnemyInfoReply ArenaGetEnemyInfo = GameServer_Player_Messages.ArenaGetEnemyInfoReply.GetRootAsArenaGetEnemyInfoReply(bf);
                NotifyChanged(0x1802, ArenaGetEnemyInfo);
                break;
            case 0x1803:
                GameServer_Player_Messages.ArenaLaunchReply ArenaLaunch = GameServer_Player_Messages.ArenaLaunchReply.GetRootAsArenaLaunchReply(bf);
                NotifyChanged(0x1803, ArenaLaunch);
                break;
            case 0x1804:
                GameServer_Player_Messages.ArenaChoiceAddtionReply ArenaChoiceAddtion = GameServer_Player_Messages.ArenaChoiceAddtionReply.GetRootAsArenaChoiceAddtionReply(bf);
                NotifyChanged(0x1804, ArenaChoiceAddtion);
                break;
            case 0x1805:
                GameServer_Player_Messages.ArenaChioceBonusReply ArenaChioceBonus = GameServer_Player_Messages.ArenaChioceBonusReply.GetRootAsArenaChioceBonusReply(bf);
                NotifyChanged(0x1805, ArenaChioceBonus);
                break;
            case 0x1806:
                GameServer_Player_Messages.ArenaAttackReply ArenaAttack = GameServer_Player_Messages.ArenaAttackReply.GetRootAsArenaAttackReply(bf);
                NotifyChanged(0x1806, ArenaAttack);
                break;
            case 0x1807:
                GameServer_Player_Messages.ArenaGetHerosReply ArenaGetHeros = GameServer_Player_Messages.ArenaGetHerosReply.GetRootAsArenaGetHerosReply(bf);
                NotifyChanged(0x1807, ArenaGetHeros);
                break;
            case 0x1808:
                GameServer_Player_Messages.ArenaSpecialLaunchReply ArenaSpecialLaunch = GameServer_Player_Messages.ArenaSpecialLaunchReply.GetRootAsArenaSpecialLaunchReply(bf);
                NotifyChanged(0x1808, ArenaSpecialLaunch);
                break;
            case 0x1809:
                GameServer_Player_Messages.ArenaGetBoardReply ArenaGetBoard = GameServer_Player_Messages.ArenaGetBoardReply.GetRootAsArenaGetBoardReply(bf);
                NotifyChanged(0x1809, ArenaGetBoard);
                break;
            case 0x180A:
                GameServer_Player_Messages.ArenaGetPlayerInfoReply ArenaGetPlayerInfo = GameServer_Player_Messages.ArenaGetPlayerInfoReply.GetRootAsArenaGetPlayerInfoReply(bf);
                NotifyChanged(0x180A, ArenaGetPlayerInfo);
                break;
            case 0x180B:
                GameServer_Player_Messages.ArenaRecoveryReply ArenaRecovery = GameServer_Player_Messages.ArenaRecoveryReply.GetRootAsArenaRecoveryReply(bf);
                NotifyChanged(0x180B, ArenaRecovery);
                break;
            // Answers SendActivityTaskGetRank (0x2112); the other activity task replies 0x3110 and
            // 0x3111 follow further down.
            case 0x3112:
                GameServer_Player_Messages.ActivityTaskGetRankReply ActivityTaskGetRank = GameServer_Player_Messages.ActivityTaskGetRankReply.GetRootAsActivityTaskGetRankReply(bf);
                NotifyChanged(0x3112, ActivityTaskGetRank);
                break;
            case 0x1A00:
                GameServer_Player_Messages.GetDailyTaskReply GetDailyTask = GameServer_Player_Messages.GetDailyTaskReply.GetRootAsGetDailyTaskReply(bf);
                NotifyChanged(0x1A00, GetDailyTask);
                break;
            case 0x1A01:
                GameServer_Player_Messages.DailyTaskFinishReply DailyTaskFinish = GameServer_Player_Messages.DailyTaskFinishReply.GetRootAsDailyTaskFinishReply(bf);
                NotifyChanged(0x1A01, DailyTaskFinish);
                break;
            case 0x1A02:
                GameServer_Player_Messages.DailyTaskBonusReply DailyTaskBonus = GameServer_Player_Messages.DailyTaskBonusReply.GetRootAsDailyTaskBonusReply(bf);
                NotifyChanged(0x1A02, DailyTaskBonus);
                break;
            case 0x1A10:
                GameServer_Player_Messages.GetAchievementReply GetAchievement = GameServer_Player_Messages.GetAchievementReply.GetRootAsGetAchievementReply(bf);
                NotifyChanged(0x1A10, GetAchievement);
                break;
            case 0x1A11:
                GameServer_Player_Messages.AchievementFinishReply AchievementFinish = GameServer_Player_Messages.AchievementFinishReply.GetRootAsAchievementFinishReply(bf);
                NotifyChanged(0x1A11, AchievementFinish);
                break;
            case 0x1A20:
                GameServer_Player_Messages.GetMainLineReply GetMainLine = GameServer_Player_Messages.GetMainLineReply.GetRootAsGetMainLineReply(bf);
                NotifyChanged(0x1A20, GetMainLine);
                break;
            case 0x1A21:
                GameServer_Player_Messages.MainLineFinishReply MainLineFinish = GameServer_Player_Messages.MainLineFinishReply.GetRootAsMainLineFinishReply(bf);
                NotifyChanged(0x1A21, MainLineFinish);
                break;
            case 0x1A30:
                GameServer_Player_Messages.GetSigninReply GetSignin = GameServer_Player_Messages.GetSigninReply.GetRootAsGetSigninReply(bf);
                NotifyChanged(0x1A30, GetSignin);
                break;
            case 0x1A31:
                GameServer_Player_Messages.SigninBonusReply SigninBonus = GameServer_Player_Messages.SigninBonusReply.GetRootAsSigninBonusReply(bf);
                NotifyChanged(0x1A31, SigninBonus);
                break;
            case 0x3111:
                GameServer_Player_Messages.ActivityTaskFinishReply ActivityTaskFinish = GameServer_Player_Messages.ActivityTaskFinishReply.GetRootAsActivityTaskFinishReply(bf);
                NotifyChanged(0x3111, ActivityTaskFinish);
                break;
            case 0x3110:
                GameServer_Player_Messages.ActivityTaskGetInfoReply ActivityTaskGetInfo = GameServer_Player_Messages.ActivityTaskGetInfoReply.GetRootAsActivityTaskGetInfoReply(bf);
                NotifyChanged(0x3110, ActivityTaskGetInfo);
                break;
            case 0x3001:
                GameServer_Player_Messages.ActivityGetListReply ActivityGetList = GameServer_Player_Messages.ActivityGetListReply.GetRootAsActivityGetListReply(bf);
                NotifyChanged(0x3001, ActivityGetList);
                break;
            case 0x1C11:
                GameServer_Player_Messages.SevenDaysGetInfoReply SevenDaysGetInfo = GameServer_Player_Messages.SevenDaysGetInfoReply.GetRootAsSevenDaysGetInfoReply(bf);
                NotifyChanged(0x1C11, SevenDaysGetInfo);
                break;
            case 0x1C12:
                GameServer_Player_Messages.SevenDaysFinishReply SevenDaysFinish = GameServer_Player_Messages.SevenDaysFinishReply.GetRootAsSevenDaysFinishReply(bf);
                NotifyChanged(0x1C12, SevenDaysFinish);
                break;
            case 0x1C01:
                GameServer_Player_Messages.FirstConsumeGetInfoReply FirstConsumeGetInfo = GameServer_Player_Messages.FirstConsumeGetInfoReply.GetRootAsFirstConsumeGetInfoReply(bf);
                NotifyChanged(0x1C01, FirstConsumeGetInfo);
                break;
            case 0x1C02:
                GameServer_Player_Messages.FirstConsumeFinishReply FirstConsumeFinish = GameServer_Player_Messages.FirstConsumeFinishReply.GetRootAsFirstConsumeFinishReply(bf);
                NotifyChanged(0x1C02, FirstConsumeFinish);
                break;
            case 0x1C21:
                GameServer_Player_Messages.VIPAwardGetInfoReply VIPAwardGetInfo = GameServer_Player_Messages.VIPAwardGetInfoReply.GetRootAsVIPAwardGetInfoReply(bf);
                NotifyChanged(0x1C21, VIPAwardGetInfo);
                break;
            case 0x1C22:
                GameServer_Player_Messages.VIPAwardFinishReply VIPAwardFinish = GameServer_Player_Messages.VIPAwardFinishReply.GetRootAsVIPAwardFinishReply(bf);
                NotifyChanged(0x1C22, VIPAwardFinish);
                break;
            case 0x1C03:
                GameServer_Player_Messages.ConsumeGetInfoReply ConsumeGetInfo = GameServer_Player_Messages.ConsumeGetInfoReply.GetRootAsConsumeGetInfoReply(bf);
                NotifyChanged(0x1C03, ConsumeGetInfo);
                break;
            case 0x1C04:
                GameServer_Player_Messages.TimeCardGetInfoReply TimeCardGetInfo = GameServer_Player_Messages.TimeCardGetInfoReply.GetRootAsTimeCardGetInfoReply(bf);
                NotifyChanged(0x1C04, TimeCardGetInfo);
                break;
            case 0x13A0:
                GameServer_Player_Messages.SysMailGetListReply SysMailGetList = GameServer_Player_Messages.SysMailGetListReply.GetRootAsSysMailGetListReply(bf);
                NotifyChanged(0x13A0, SysMailGetList);
                break;
            case 0x13A1:
                GameServer_Player_Messages.SysMailProcessReply SysMailProcess = GameServer_Player_Messages.SysMailProcessReply.GetRootAsSysMailProcessReply(bf);
                NotifyChanged(0x13A1, SysMailProcess);
                break;
            // 0xA001 to 0xA003 are decoded whenever they arrive; no send method in this class is
            // paired with them.
            case 0xA001:
                GameServer_Player_Messages.NotifyNewMail NotifyNewMail = GameServer_Player_Messages.NotifyNewMail.GetRootAsNotifyNewMail(bf);
                NotifyChanged(0xA001, NotifyNewMail);
                break;
            case 0x13B0:
                GameServer_Player_Messages.ChatGetHistoryReply ChatGetHistory = GameServer_Player_Messages.ChatGetHistoryReply.GetRootAsChatGetHistoryReply(bf);
                NotifyChanged(0x13B0, ChatGetHistory);
                break;
            case 0x13C0:
                GameServer_Player_Messages.GetEventHintReply getEventHint = GameServer_Player_Messages.GetEventHintReply.GetRootAsGetEventHintReply(bf);
                NotifyChanged(0x13C0, getEventHint);
                break;
            // Chat notifications come in under this ID, separate from the history reply 0x13B0.
            case 0xA002:
                GameServer_Player_Messages.NotifyChat NotifyChat = GameServer_Player_Messages.NotifyChat.GetRootAsNotifyChat(bf);
                NotifyChanged(0xA002, NotifyChat);
                break;
            case 0x1BC0:
                GameServer_Player_Messages.SocietyGetInfoReply SocietyGetInfo = GameServer_Player_Messages.SocietyGetInfoReply.GetRootAsSocietyGetInfoReply(bf);
                NotifyChanged(0x1BC0, SocietyGetInfo);
                break;
            case 0x1BC1:
                GameServer_Player_Messages.SocietyGetListReply SocietyGetList = GameServer_Player_Messages.SocietyGetListReply.GetRootAsSocietyGetListReply(bf);
                NotifyChanged(0x1BC1, SocietyGetList);
                break;
            case 0x1BC2:
                GameServer_Player_Messages.SocietyGetTeamInfoReply SocietyGetTeamInfo = GameServer_Player_Messages.SocietyGetTeamInfoReply.GetRootAsSocietyGetTeamInfoReply(bf);
                NotifyChanged(0x1BC2, SocietyGetTeamInfo);
                break;
            case 0x1BC3:
                GameServer_Player_Messages.SocietyCreateTeamReply SocietyCreateTeam = GameServer_Player_Messages.SocietyCreateTeamReply.GetRootAsSocietyCreateTeamReply(bf);
                NotifyChanged(0x1BC3, SocietyCreateTeam);
                break;
            case 0x1BC4:
                GameServer_Player_Messages.SocietyFindTeamReply SocietyFindTeam = GameServer_Player_Messages.SocietyFindTeamReply.GetRootAsSocietyFindTeamReply(bf);
                NotifyChanged(0x1BC4, SocietyFindTeam);
                break;
            case 0x1BC5:
                GameServer_Player_Messages.SocietyJoinTeamReply SocietyJoinTeam = GameServer_Player_Messages.SocietyJoinTeamReply.GetRootAsSocietyJoinTeamReply(bf);
                NotifyChanged(0x1BC5, SocietyJoinTeam);
                break;
            case 0x1BC6:
                GameServer_Player_Messages.SocietyProtectReply SocietyProtect = GameServer_Player_Messages.SocietyProtectReply.GetRootAsSocietyProtectReply(bf);
                NotifyChanged(0x1BC6, SocietyProtect);
                break;
            case 0x1BC7:
                GameServer_Player_Messages.SocietyGetQuaAddtionLevelReply SocietyGetQuaAddtionLevel = GameServer_Player_Messages.SocietyGetQuaAddtionLevelReply.GetRootAsSocietyGetQuaAddtionLevelReply(bf);
                NotifyChanged(0x1BC7, SocietyGetQuaAddtionLevel);
                break;
            case 0x1BC8:
                GameServer_Player_Messages.SocietyQuaAddtionUpgradeReply SocietyQuaAddtionUpgrade = GameServer_Player_Messages.SocietyQuaAddtionUpgradeReply.GetRootAsSocietyQuaAddtionUpgradeReply(bf);
                NotifyChanged(0x1BC8, SocietyQuaAddtionUpgrade);
                break;
            case 0x1BE0:
                GameServer_Player_Messages.PartyGetListReply PartyGetList = GameServer_Player_Messages.PartyGetListReply.GetRootAsPartyGetListReply(bf);
                NotifyChanged(0x1BE0, PartyGetList);
                break;
            case 0x1BE1:
                GameServer_Player_Messages.PartyGetRoomInfoReply PartyGetRoomInfo = GameServer_Player_Messages.PartyGetRoomInfoReply.GetRootAsPartyGetRoomInfoReply(bf);
                NotifyChanged(0x1BE1, PartyGetRoomInfo);
                break;
            case 0x1BE2:
                GameServer_Player_Messages.PartyFindRoomReply PartyFindRoom = GameServer_Player_Messages.PartyFindRoomReply.GetRootAsPartyFindRoomReply(bf);
                NotifyChanged(0x1BE2, PartyFindRoom);
                break;
            case 0x1BE3:
                GameServer_Player_Messages.PartyCreateRoomReply PartyCreateRoom = GameServer_Player_Messages.PartyCreateRoomReply.GetRootAsPartyCreateRoomReply(bf);
                NotifyChanged(0x1BE3, PartyCreateRoom);
                break;
            case 0x1BE4:
                GameServer_Player_Messages.PartyJoinRoomReply PartyJoinRoom = GameServer_Player_Messages.PartyJoinRoomReply.GetRootAsPartyJoinRoomReply(bf);
                NotifyChanged(0x1BE4, PartyJoinRoom);
                break;
            case 0x1BE5:
                GameServer_Player_Messages.PartyGetRecordReply PartyGetRecord = GameServer_Player_Messages.PartyGetRecordReply.GetRootAsPartyGetRecordReply(bf);
                NotifyChanged(0x1BE5, PartyGetRecord);
                break;
            case 0x3130:
                GameServer_Player_Messages.ActivityHeroExchangeGetInfoReply ActivityHeroExchangeGetInfo = GameServer_Player_Messages.ActivityHeroExchangeGetInfoReply.GetRootAsActivityHeroExchangeGetInfoReply(bf);
                NotifyChanged(0x3130, ActivityHeroExchangeGetInfo);
                break;
            case 0x3131:
                GameServer_Player_Messages.ActivityHeroExchangeReply ActivityHeroExchange = GameServer_Player_Messages.ActivityHeroExchangeReply.GetRootAsActivityHeroExchangeReply(bf);
                NotifyChanged(0x3131, ActivityHeroExchange);
                break;
            case 0x1370:
                GameServer_Player_Messages.RelationGetListReply relationListRep = GameServer_Player_Messages.RelationGetListReply.GetRootAsRelationGetListReply(bf);
                NotifyChanged(0x1370,relationListRep);
                break;
            case 0x1371:
                GameServer_Player_Messages.RelationGetVisitListReply relationGetVisitListReply = GameServer_Player_Messages.RelationGetVisitListReply.GetRootAsRelationGetVisitListReply(bf);
                NotifyChanged(0x1371,relationGetVisitListReply);
                break;
            case 0x1372:
                GameServer_Player_Messages.RelationChildVisitReply RelationChildVisit = GameServer_Player_Messages.RelationChildVisitReply.GetRootAsRelationChildVisitReply(bf);
                NotifyChanged(0x1372, RelationChildVisit);
                break;
            case 0x1373:
                GameServer_Player_Messages.RelationChildRejectReply RelationChildReject = GameServer_Player_Messages.RelationChildRejectReply.GetRootAsRelationChildRejectReply(bf);
                NotifyChanged(0x1373, RelationChildReject);
                break;
            case 0x1374:
                GameServer_Player_Messages.RelationChildApproveReply RelationChildApprove = GameServer_Player_Messages.RelationChildApproveReply.GetRootAsRelationChildApproveReply(bf);
                NotifyChanged(0x1374, RelationChildApprove);
                break;
            case 0x1375:
                GameServer_Player_Messages.RelationChildCancelReply RelationChildCancel = GameServer_Player_Messages.RelationChildCancelReply.GetRootAsRelationChildCancelReply(bf);
                NotifyChanged(0x1375, RelationChildCancel);
                break;
            case 0x1380:
                GameServer_Player_Messages.RelationGetMailListReply RelationGetMailList = GameServer_Player_Messages.RelationGetMailListReply.GetRootAsRelationGetMailListReply(bf);
                NotifyChanged(0x1380, RelationGetMailList);
                break;
            case 0x1381:
                GameServer_Player_Messages.RelationSendMailReply RelationSendMail = GameServer_Player_Messages.RelationSendMailReply.GetRootAsRelationSendMailReply(bf);
                NotifyChanged(0x1381, RelationSendMail);
                break;
            // The last of the notification IDs, decoded as NotifyRecharge.
            case 0xA003:
                GameServer_Player_Messages.NotifyRecharge NotifyRecharge = GameServer_Player_Messages.NotifyRecharge.GetRootAsNotifyRecharge(bf);
                NotifyChanged(0xA003, NotifyRecharge);
                break;
            // A login server reply with no send method in this class; it is still decoded and
            // broadcast whenever it arrives.
            case 0x1002:
                LoginServer_Player_Messages.GetGameVersionReply reply = LoginServer_Player_Messages.GetGameVersionReply.GetRootAsGetGameVersionReply(bf);
                NotifyChanged(0x1002, reply);
                break;
            // IDs not listed above, such as 0x13B1, end here without any notification.
            default:
                return;
        }
    }


}
