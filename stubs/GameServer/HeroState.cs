// Stand-in for the game server's player store: the hero parts of the one account (see PlayerState.cs):
// exile seats, college seats, and the hero tables the hero handlers check against.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GameServer
{
    public partial class PlayerState
    {
        /// <summary>Exile seat id -> exiled hero (0 = empty); a new player has two seats.</summary>
        public SortedDictionary<uint, Seat> ExileSeats = new SortedDictionary<uint, Seat> { { 1, new Seat() }, { 2, new Seat() } };
        /// <summary>Diamonds for the next exile seat (0 = no more seats).</summary>
        public ushort ExileSeatCost = 50;
        /// <summary>How long an exile lasts; recalling earlier costs 100 diamonds a day left.</summary>
        public ulong ExileSeconds = 3 * 86400;
        /// <summary>College seat id -> hero studying there (0 = empty); a new player has two seats.</summary>
        public SortedDictionary<uint, Seat> LearningSeats = new SortedDictionary<uint, Seat> { { 1, new Seat() }, { 2, new Seat() } };
        /// <summary>Diamonds for the next college seat (0 = no more seats).</summary>
        public ushort LearningSeatCost = 50;
        /// <summary>How long one study lasts, and what it gives (book exp, skill exp).</summary>
        public ulong LearningSeconds = 60;
        public uint LearningQuaExp = 10;
        public ulong LearningSkillExp = 100;
        /// <summary>Seat limit of the exile estate and the college.</summary>
        public int MaxSeats = 10;

        /// <summary>The new player's roster: the first hero, or HEROES heroes (ids 1..HEROES of the Hero
        /// table, e.g. 30 to open the exile estate) when that environment variable is set.</summary>
        public static List<HeroState> StartHeroes()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("HEROES"), out count) || count < 1) count = 1;
            return Enumerable.Range(1, count).Select(i => new HeroState { HeroID = (uint)i }).ToList();
        }

        public HeroState Hero(uint id) { return Heroes.FirstOrDefault(h => h.HeroID == id); }

        public static ulong Now() { return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }

    /// <summary>One exile or college seat: the hero in it (0 = empty) and when its time is up.</summary>
    public class Seat
    {
        public uint HeroID;
        public ulong EndTime;
    }

    public partial class HeroState
    {
        /// <summary>Skins owned (HeroSkin ids).</summary>
        public List<uint> SkinList = new List<uint>();
    }

    /// <summary>The game's hero tables (src/Resources/TableData), read once with the client's own row classes.</summary>
    public static class HeroTables
    {
        public static readonly Dictionary<int, RankConfig> Rank = Load<RankConfig>("Rank").ToDictionary(r => r.ID);
        public static readonly Dictionary<int, HeroExpConfig> Exp = Load<HeroExpConfig>("HeroExp").ToDictionary(r => r.ID);
        public static readonly Dictionary<int, SkillConfig> Skill = Load<SkillConfig>("HeroSkill").ToDictionary(r => r.ID);
        public static readonly Dictionary<int, HaloConfig> Halo = Load<HaloConfig>("Halo").ToDictionary(r => r.ID);
        public static readonly Dictionary<int, QualificationsConfig> Qua = Load<QualificationsConfig>("Qualifications").ToDictionary(r => r.ID);
        public static readonly List<QuaLvUpConfig> QuaLvUp = Load<QuaLvUpConfig>("QuaLvUp");
        public static readonly Dictionary<int, HeroConfig> Hero = Load<HeroConfig>("Hero").ToDictionary(r => r.ID);
        public static readonly Dictionary<int, ActivityHeroListConfig> ExchangeHero = Load<ActivityHeroListConfig>("ActivityHeroList").ToDictionary(r => r.HeroId);

        static List<T> Load<T>(string name)
        {
            string path = Server.FindResource("TableData/" + name + ".txt");
            return path == null ? new List<T>() : LitJson.JsonMapper.ToObject<List<T>>(File.ReadAllText(path));
        }
    }
}
