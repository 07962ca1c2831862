// Stand-in for the game server's player store: the one account of the server stand-in (see Server.cs),
// kept in memory. Handlers read and change it under lock; later handlers add the fields they need.
using System.Collections.Generic;

namespace GameServer
{
    public class PlayerState
    {
        // login server
        public uint ServerID = 1;
        public string ServerName = "1";
        public ushort ServerStatus = 1;
        public string Ticket = "";
        public string Token = "token";

        // game server: Created turns true with CreatePlayer 0x0301; until then GetPlayerInfo answers 257
        public bool Created;
        public uint PlayerID = 10001;
        public string Nickname = "";
        public string Avatar = "";
        public ushort Level = 1;
        public ulong Exp;
        public ushort VIP;
        public ulong VIPExp;
        public ushort Title;
        public List<uint> Titles = new List<uint>();
        public ulong Diamond = 100;
        public ulong Money = 10000;
        public ulong Food = 10000;
        public ulong Soldier = 10000;
        public ulong Attack;
        public ulong Intelligence;
        public ulong Policy;
        public ulong Charm;
        public uint Intimacy;
        public uint GuildID;
        public string GuildName = "";
        public uint MainLineID = 1;
        public uint StageID = 1;
        public ushort OSType;
        public string OSName = "";
        public string OSVersion = "";
        public ushort BeginnerStep;

        /// <summary>Nicknames other accounts hold: CreatePlayer/PlayerRename with one of them is refused.</summary>
        public HashSet<string> TakenNames = new HashSet<string>();

        public List<HeroState> Heroes = new List<HeroState>();
        public List<GirlState> Girls = new List<GirlState>();
        /// <summary>Item id -> amount.</summary>
        public Dictionary<uint, ulong> Items = new Dictionary<uint, ulong>();
    }

    public class HeroState
    {
        public uint HeroID;
        public ushort Level = 1;
        public ulong Exp;
    }

    public class GirlState
    {
        public uint GirlID;
        public uint Intimacy;
        public uint Charm;
    }
}
