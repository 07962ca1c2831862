// Stand-in for the game server's player store: the one account of the server stand-in (see Server.cs),
// kept in memory. Handlers read and change it under lock; later handlers add the fields they need.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>A new account. Start options, read from the environment as HEROES is (HeroState.cs):
        /// LEVEL (office level), SILVER, DIAMONDS, STAGE (campaign stage reached, 6 = the boss), CONSORTS
        /// (consorts 1..n of the Girl table) and ITEMS (bag items as id:amount,id:amount); unset, the defaults below.</summary>
        public PlayerState()
        {
            Level = (ushort)StartOption("LEVEL", Level);
            Money = StartOption("SILVER", Money);
            Diamond = StartOption("DIAMONDS", Diamond);
            StageID = (uint)StartOption("STAGE", StageID);
            EnemyLeft = StageRules.EnemiesOf(StageID, SubStage);
            Girls = Enumerable.Range(1, (int)StartOption("CONSORTS", 1)).Select(i => new GirlState { GirlID = (uint)i }).ToList();
            foreach (string item in (Environment.GetEnvironmentVariable("ITEMS") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = item.Split(':');
                Items[uint.Parse(pair[0])] = ulong.Parse(pair[1]);
            }
            TakenNames.UnionWith(Guilds.SelectMany(g => g.Members).Select(m => m.Nickname).Append(RivalName).Append(Applicant.Nickname).Concat(SocietyRivalGuests.Select(s => s.Nickname)));
        }

        static ulong StartOption(string name, ulong fallback)
        {
            ulong value;
            return ulong.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
        }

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
        public List<uint> Titles = new List<uint> { 20001 };
        public ulong Diamond = 100;
        public ulong Money = 10000;
        public ulong Food = 10000;
        public ulong Soldier = 10000;
        // the sums of the heroes' attributes (a hero starts with 10 of each), the children's and their spouses'
        public ulong Attack { get { return Sum(h => h.Attack, c => c.Attack); } }
        public ulong Intelligence { get { return Sum(h => h.Intelligence, c => c.Intelligence); } }
        public ulong Policy { get { return Sum(h => h.Policy, c => c.Policy); } }
        public ulong Charm { get { return Sum(h => h.Charm, c => c.Charm); } }
        ulong Sum(Func<HeroState, ulong> hero, Func<ChildState, uint> child)
        {
            return Children.Aggregate(Heroes.Aggregate(0UL, (s, h) => s + hero(h)),
                (s, c) => s + child(c) + (c.Spouse == null ? 0 : child(c.Spouse)));
        }
        /// <summary>The power the client shows: the sum of the four attributes.</summary>
        public ulong Power { get { return Attack + Intelligence + Policy + Charm; } }
        public uint Intimacy;
        public uint GuildID;
        public string GuildName = "";
        public uint StageID = 1;
        public ushort OSType;
        public string OSName = "";
        public string OSVersion = "";

        /// <summary>Nicknames other accounts hold (the other players the stand-in lists, named at start):
        /// CreatePlayer/PlayerRename with one of them is refused.</summary>
        public HashSet<string> TakenNames = new HashSet<string>();

        // a new player's first hero, consort and bag (ids of src/Resources/TableData: Hero, Girl, Item)
        public List<HeroState> Heroes = StartHeroes();
        public List<GirlState> Girls;
        /// <summary>Item id -> amount (bag items; resources are the fields above).</summary>
        public Dictionary<uint, ulong> Items = new Dictionary<uint, ulong> { { 13, 2 }, { 26, 2 } };

        // tasks: main line (MainTask id and progress), daily tasks (DailyTask id -> progress), daily points
        // and the claimed flags of the DailyTaskDrop rows, achievements (type -> progress)
        public long MainLineID = 1;
        public ulong MainLineValue;
        public Dictionary<uint, ulong> DailyTasks = Server.QuestRows("DailyTask").ToDictionary(r => (uint)Server.QuestInt(r, "ID"), r => 0UL);
        public ushort DailyPoint;
        public ushort[] DailyBonus = new ushort[5];
        public Dictionary<ushort, ulong> Achievements = new Dictionary<ushort, ulong> { { 5, 0 }, { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 }, { 6, 0 }, { 7, 0 }, { 8, 0 }, { 9, 0 }, { 11, 0 }, { 12, 0 }, { 13, 0 }, { 10, 0 }, { 15, 0 }, { 17, 0 } };
        /// <summary>VIP reward status per tier (index 0 = tier 1); 1 = claimable.</summary>
        public ushort[] VIPAwards = new ushort[15];
        /// <summary>Event hints of the main screen (7 staff dots; 1 = dot, 2 = figure hidden).</summary>
        public ushort[] EventHints = new ushort[7];
    }

    public partial class HeroState
    {
        public uint HeroID;
        public ushort Level = 1;
        public ulong Exp;
        public uint RankID = 1;
        public uint QuaExp;
        public ulong SkillExp;
        public ulong Exiled;
        public uint SkinID;
        public ulong Attack = 10, Intelligence = 10, Policy = 10, Charm = 10;
        /// <summary>HeroSkill ids.</summary>
        public List<uint> Skills = new List<uint> { 1, 3 };
        /// <summary>Halo ids.</summary>
        public List<uint> Halo = new List<uint> { 1 };
        /// <summary>Qualifications id -> level.</summary>
        public Dictionary<uint, ushort> Qualities = new Dictionary<uint, ushort> { { 1, 1 }, { 2, 1 }, { 3, 1 }, { 4, 1 } };
    }

    public class GirlState
    {
        public uint GirlID;
        public uint Intimacy = 10;
        public uint Charm = 10;
        public ulong SkillExp;
        public ulong Exiled;
        /// <summary>GirlConferring id: a consort starts in rank 1, the one group of the list without a cap.</summary>
        public ushort Title = 1;
        /// <summary>GirlSkill id -> level.</summary>
        public Dictionary<uint, ushort> Skills = new Dictionary<uint, ushort> { { 1, 1 } };
    }
}
