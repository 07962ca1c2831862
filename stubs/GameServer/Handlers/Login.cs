// Stand-in for the game's login server: the login codes 0x0001-0x0015 (see Server.cs).
// Two areas of one server each (server n in area n); SelectGameServer points back at this listener.
using FlatBuffers;
using LoginServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Login 0x0001 {Ticket}: any ticket is accepted.</summary>
        [Request(0x0001)]
        byte[] Login(ByteBuffer bb, PlayerState p)
        {
            p.Ticket = LoginServer_Player_Messages.Login.GetRootAsLogin(bb).Ticket ?? "";
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, LoginReply.CreateLoginReply(fbb));
        }

        /// <summary>GetGameVersion 0x0002: PlatformSetting.txt's GameVersion, which the client compares verbatim.</summary>
        [Request(0x0002)]
        byte[] GetGameVersion(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            StringOffset version = fbb.CreateString(GameVersion);
            GetGameVersionReply.StartGetGameVersionReply(fbb);
            GetGameVersionReply.AddVersion(fbb, version);
            return Finish(fbb, GetGameVersionReply.EndGetGameVersionReply(fbb));
        }

        /// <summary>The names of the servers 1..n (server n is the one server of area n, named as its area).</summary>
        static readonly string[] ServerNames = { "1", "2" };

        [Request(0x0010)]
        byte[] GetAreas(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<AreaInfo>[] area = new Offset<AreaInfo>[ServerNames.Length];
            for (int i = 0; i < area.Length; i++)
                area[i] = AreaInfo.CreateAreaInfo(fbb, AreaID: (uint)i + 1, AreaNameOffset: fbb.CreateString(ServerNames[i]));
            VectorOffset areas = GetAreasReply.CreateAreasVector(fbb, area);
            GetAreasReply.StartGetAreasReply(fbb);
            GetAreasReply.AddAreas(fbb, areas);
            return Finish(fbb, GetAreasReply.EndGetAreasReply(fbb));
        }

        /// <summary>GetGameServers 0x0011 {AreaID}: the server of that area (none for an unknown area).</summary>
        [Request(0x0011)]
        byte[] GetGameServers(ByteBuffer bb, PlayerState p)
        {
            uint area = LoginServer_Player_Messages.GetGameServers.GetRootAsGetGameServers(bb).AreaID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<GameServerInfo>[] list = area >= 1 && area <= ServerNames.Length ? new[] { GameServerInfo(fbb, p, area) } : new Offset<GameServerInfo>[0];
            VectorOffset servers = GetGameServersReply.CreateServersVector(fbb, list);
            GetGameServersReply.StartGetGameServersReply(fbb);
            GetGameServersReply.AddServers(fbb, servers);
            return Finish(fbb, GetGameServersReply.EndGetGameServersReply(fbb));
        }

        /// <summary>GetPlayers 0x0012: the account's player once created; an empty list sends the client
        /// on to GetRecomendServer.</summary>
        [Request(0x0012)]
        byte[] GetPlayers(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<PlayerInfo>[] players = p.Created
                ? new[] { PlayerInfo.CreatePlayerInfo(fbb, Level: p.Level, PlayerID: p.PlayerID, ServerID: p.ServerID) }
                : new Offset<PlayerInfo>[0];
            VectorOffset vector = GetPlayersReply.CreatePlayersVector(fbb, players);
            GetPlayersReply.StartGetPlayersReply(fbb);
            GetPlayersReply.AddRetCode(fbb, 0);
            GetPlayersReply.AddPlayers(fbb, vector);
            return Finish(fbb, GetPlayersReply.EndGetPlayersReply(fbb));
        }

        /// <summary>SelectGameServer 0x0013 {ServerID}: the game server is this listener (127.0.0.1, its own port);
        /// the account plays on the server chosen.</summary>
        [Request(0x0013)]
        byte[] SelectGameServer(ByteBuffer bb, PlayerState p)
        {
            uint sid = LoginServer_Player_Messages.SelectGameServer.GetRootAsSelectGameServer(bb).ServerID;
            if (sid >= 1 && sid <= ServerNames.Length)
            {
                p.ServerID = sid;
                p.ServerName = ServerNames[sid - 1];
            }
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            StringOffset token = fbb.CreateString(p.Token);
            StringOffset address = fbb.CreateString("127.0.0.1");
            SelectGameServerReply.StartSelectGameServerReply(fbb);
            SelectGameServerReply.AddRetCode(fbb, 0);
            SelectGameServerReply.AddPlayerID(fbb, p.PlayerID);
            SelectGameServerReply.AddPlayerToken(fbb, token);
            SelectGameServerReply.AddServerAddress(fbb, address);
            SelectGameServerReply.AddServerPort(fbb, Port);
            return Finish(fbb, SelectGameServerReply.EndSelectGameServerReply(fbb));
        }

        [Request(0x0014)]
        byte[] GetRecomendServer(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<GameServerInfo> server = GameServerInfo(fbb, p, p.ServerID);
            GetRecomendServerReply.StartGetRecomendServerReply(fbb);
            GetRecomendServerReply.AddRetCode(fbb, 0);
            GetRecomendServerReply.AddServer(fbb, server);
            return Finish(fbb, GetRecomendServerReply.EndGetRecomendServerReply(fbb));
        }

        /// <summary>GetServerStatus 0x0015 {ServerID}: one reply per request, for the id asked.</summary>
        [Request(0x0015)]
        byte[] GetServerStatus(ByteBuffer bb, PlayerState p)
        {
            uint sid = LoginServer_Player_Messages.GetServerStatus.GetRootAsGetServerStatus(bb).ServerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<GameServerInfo> server = GameServerInfo(fbb, p, sid);
            GetServerStatusReply.StartGetServerStatusReply(fbb);
            GetServerStatusReply.AddRetCode(fbb, 0);
            GetServerStatusReply.AddServer(fbb, server);
            return Finish(fbb, GetServerStatusReply.EndGetServerStatusReply(fbb));
        }

        static Offset<GameServerInfo> GameServerInfo(FlatBufferBuilder fbb, PlayerState p, uint sid)
        {
            StringOffset name = fbb.CreateString(sid >= 1 && sid <= ServerNames.Length ? ServerNames[sid - 1] : p.ServerName);
            return LoginServer_Player_Messages.GameServerInfo.CreateGameServerInfo(fbb, ServerID: sid, ServerNameOffset: name, ServerStatus: p.ServerStatus);
        }
    }
}
