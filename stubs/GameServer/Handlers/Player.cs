// Stand-in for the game's game server: game login and the player record (see Server.cs).
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>RetCodes the client checks (its ErrorNo: UILogin tests 257, UILoginCreate compares
        /// RetCode with ErrorNo.USER_ALREADY_EXIST / USER_NICKNAME_EXIST, which must have these values).</summary>
        public const uint USER_NOT_EXIST = 257;
        public const uint USER_ALREADY_EXIST = 258;
        public const uint USER_NICKNAME_EXIST = 259;

        /// <summary>Login 0x0201 {PlayerID, PlayerToken}: any token is accepted.</summary>
        [Request(0x0201)]
        byte[] LoginPlayer(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, GameServer_Player_Messages.LoginReply.CreateLoginReply(fbb, 0));
        }

        [Request(0x0203)]
        byte[] UpdatePlayerDevice(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.UpdatePlayerDevice req = GameServer_Player_Messages.UpdatePlayerDevice.GetRootAsUpdatePlayerDevice(bb);
            p.OSType = req.OSType;
            p.OSName = req.OSName ?? "";
            p.OSVersion = req.OSVersion ?? "";
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, UpdatePlayerDeviceReply.CreateUpdatePlayerDeviceReply(fbb, 0));
        }

        /// <summary>GetPlayerInfo 0x0300 {PlayerID}: the account's player; 257 (USER_NOT_EXIST) before
        /// CreatePlayer, which makes the client open UILoginCreate.</summary>
        [Request(0x0300)]
        byte[] GetPlayerInfo(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.GetPlayerInfo.GetRootAsGetPlayerInfo(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            RelationState inLaw = p.Relations.Find(r => r.PlayerID == pid);
            if (p.Created && inLaw != null)
                return Finish(fbb, GetPlayerInfoReply.CreateGetPlayerInfoReply(fbb, 0, InLawInfoOf(fbb, inLaw)));
            if (!p.Created || (pid != 0 && pid != p.PlayerID))
                return Finish(fbb, GetPlayerInfoReply.CreateGetPlayerInfoReply(fbb, USER_NOT_EXIST));
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, GetPlayerInfoReply.CreateGetPlayerInfoReply(fbb, 0, player));
        }

        /// <summary>CreatePlayer 0x0301 {Avatar, Nickname}: refused when the account already has its player
        /// (USER_ALREADY_EXIST) or the nickname is taken (USER_NICKNAME_EXIST).</summary>
        [Request(0x0301)]
        byte[] CreatePlayer(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.CreatePlayer req = GameServer_Player_Messages.CreatePlayer.GetRootAsCreatePlayer(bb);
            string nickname = req.Nickname ?? "";
            uint ret = 0;
            if (p.Created)
                ret = USER_ALREADY_EXIST;
            else if (p.TakenNames.Contains(nickname))
                ret = USER_NICKNAME_EXIST;
            else
            {
                p.Created = true;
                p.Nickname = nickname;
                p.Avatar = req.Avatar ?? "";
            }
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, CreatePlayerReply.CreateCreatePlayerReply(fbb, ret));
        }

        /// <summary>GetServerTime 0x0202: Unix seconds (PropStatic.serverTime).</summary>
        [Request(0x0202)]
        byte[] GetServerTime(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, GetServerTimeReply.CreateGetServerTimeReply(fbb, ServerTime: (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
        }

        /// <summary>GetEventHint 0x03C0: the seven staff dots of UIMain (UIMain.RefreshPlayerUI needs all seven).</summary>
        [Request(0x03C0)]
        byte[] GetEventHint(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset hints = GetEventHintReply.CreateHintsVector(fbb, p.EventHints);
            return Finish(fbb, GetEventHintReply.CreateGetEventHintReply(fbb, RetCode: 0, HintsOffset: hints));
        }

        /// <summary>The player record as the client's PropStatic.UpdateUserInfo reads it.</summary>
        public static Offset<PlayerInfo> PlayerInfoOf(FlatBufferBuilder fbb, PlayerState p)
        {
            StringOffset nickname = fbb.CreateString(p.Nickname);
            StringOffset avatar = fbb.CreateString(p.Avatar);
            StringOffset guildName = fbb.CreateString(p.GuildName);
            VectorOffset titles = GameServer_Player_Messages.PlayerInfo.CreateTitleListVector(fbb, p.Titles.ToArray());
            return GameServer_Player_Messages.PlayerInfo.CreatePlayerInfo(fbb, PlayerID: p.PlayerID, NicknameOffset: nickname,
                AvatarOffset: avatar, Level: p.Level, Exp: p.Exp, VIP: p.VIP, Title: p.Title, TitleListOffset: titles,
                Attack: p.Attack, Intelligence: p.Intelligence, Policy: p.Policy, Charm: p.Charm, Intimacy: p.Intimacy,
                GuildNameOffset: guildName, StageID: p.StageID, Money: p.Money, Food: p.Food, Soldier: p.Soldier, Diamond: p.Diamond);
        }
    }
}
