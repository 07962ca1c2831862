// Stand-in for the game server's player store (see PlayerState.cs): the arena (YaMen), the prison, the
// cabinet, the academy (society), the palace and the feasts of the one player.
using System.Collections.Generic;

namespace GameServer
{
    public partial class PlayerState
    {
        // arena: the chase the player's arena hero runs against one rival's heroes
        public ushort ArenaLaunched;
        public ushort ArenaType = 1;
        public uint ArenaHeroID;
        public ulong ArenaHP = 100, ArenaHPLeft = 100;
        public ushort ArenaAttackAddtion, ArenaSkillAddtion;
        public ushort ArenaChoiceAddtion;
        public ushort ArenaBonus;
        public ulong ArenaScore;
        /// <summary>Arena-only item (kept by the client in arenaInfoData.ArenaItem), spent on temporary boosts.</summary>
        public uint ArenaItemID = 11;
        public ulong ArenaItemAmount = 2;
        public uint RivalID = 20001;
        public string RivalName = "Rival";
        public ulong RivalScore = 10;
        public ushort RivalHeroCount = 3;
        public List<ArenaFoe> ArenaFoes = new List<ArenaFoe>();
        public List<ushort> ArenaAddtions = new List<ushort> { 1, 2, 3 };
        /// <summary>The six chest prizes of the last pick (item id, amount).</summary>
        public List<KeyValuePair<uint, ulong>> ArenaBonusList = new List<KeyValuePair<uint, ulong>>();
        public List<ArenaBoardEntry> ArenaBoard = new List<ArenaBoardEntry>
        {
            new ArenaBoardEntry { HeroID = 2, Nickname = "Rival", PlayerID = 20001, Type = 1, TargetNickname = "Guest", Kills = 3, AllKilled = 1, Time = (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600 },
        };

        // prison: prisoners taken in stages (Prison.txt ids 1..PrisonerNum), the one being questioned and
        // its HP (in hundredths of a percent), and today's questionings
        public ushort PrisonerNum = 2;
        public uint PrisonerID = 1;
        public ushort PrisonerHP = 10000;
        public ushort PrisonTimesLimit = 10, PrisonTimesAvailable = 10;

        // cabinet: the events of today (Cabinet.txt ids) and who each has sent
        public ushort CabinetStatus = 1;
        public Dictionary<ushort, List<string>> CabinetParticipants = new Dictionary<ushort, List<string>>
        {
            { 1, new List<string>() }, { 2, new List<string> { "Rival" } },
        };
        public HashSet<ushort> CabinetSended = new HashSet<ushort>();
        public HashSet<uint> CabinetHeroesSent = new HashSet<uint>();

        // academy (society): the study team the player leads or sits in (chairman id, 0 = none), the
        // player's study score and the level of its qualification bonus (University.txt)
        public uint SocietyTeam;
        public ulong SocietyScore = 150;
        public ushort SocietyQuaLevel;
        public ulong SocietyProtection;
        public List<SocietySeat> SocietySeats = new List<SocietySeat>();
        public ulong SocietyAvailableTime;
        /// <summary>Who sits in the rival's team besides the player.</summary>
        public List<SocietySeat> SocietyRivalGuests = new List<SocietySeat> { new SocietySeat { Pos = 1, PlayerID = 20002, Nickname = "Guest", Level = 1, Score = 40 } };

        // palace: worshipped today, and the worships the player has had
        public ushort PalaceWorshipped;
        public ulong PalaceWorships;

        // feasts: the player's own feast (0 none, 1 running, 2 ended) and its guests, the feast score
        // and the feasts held
        public ushort PartyStatus;
        public ushort PartyType;
        public ulong PartyAvailableTime;
        public ulong PartyScore = 50;
        public ulong RivalPartyScore = 80;
        public List<PartyGuest> PartyGuests = new List<PartyGuest>();
        /// <summary>The player's heroes sitting at the rival's feast.</summary>
        public List<PartyGuest> PartyGuestsAtRival = new List<PartyGuest>();
        public List<PartyRecord> PartyRecords = new List<PartyRecord>();
        /// <summary>Feast exchange shop (EnShopType.YanHui = Party = 2): Shop.txt id -> stock left (-1 unlimited).</summary>
        public Dictionary<uint, int> PartyShopStock = new Dictionary<uint, int> { { 1, 5 }, { 2, -1 }, { 3, 3 } };
        public Dictionary<uint, uint> PartyShopPrice = new Dictionary<uint, uint> { { 1, 20 }, { 2, 10 }, { 3, 200 } };
    }

    public class ArenaFoe
    {
        public uint HeroID;
        public ushort Level = 1;
        public uint RankID = 1;
        public uint Quality = 40;
        public long HP = 30;
    }

    public class ArenaBoardEntry
    {
        public uint HeroID;
        public string Nickname;
        public uint PlayerID;
        public ulong Time;
        public ushort Type;
        public string TargetNickname;
        public ushort Kills;
        public ushort AllKilled;
    }

    public class SocietySeat
    {
        public ushort Pos;
        public uint PlayerID;
        public string Nickname;
        public ushort Level;
        public ulong Score;
    }

    public class PartyGuest
    {
        public uint PlayerID;
        public string Nickname;
        public ushort Pos;
        public uint HeroID;
        public uint Attrib;
    }

    public class PartyRecord
    {
        public int PartyType;
        public ulong OpenTime;
        public ushort GuestNumber;
        public ulong TotalAttrib;
        public ulong Score;
    }
}
