// Stand-in for the game server's store of campaign, world boss and alliance state: the one account's
// part of it (see PlayerState.cs), plus the other alliances and players the account meets.
using System.Collections.Generic;

namespace GameServer
{
    public partial class PlayerState
    {
        // campaign (StageID is in PlayerState.cs): sub-stage 1..8 of the current stage and the enemy
        // soldiers (on a boss stage: the boss HP) left in it; hero ids that may fight the stage boss
        public int SubStage = 1;
        public ulong EnemyLeft = StageRules.EnemiesOf(1, 1);
        public List<uint> StageHeroes = new List<uint> { 1 };

        // world boss (Fb row BossID): HP, heroes that may still attack, dungeon score, damage dealt
        public uint WorldBossID = 1;
        public ulong WorldBossHP = 20000;
        public ulong WorldBossHPLeft = 20000;
        public List<uint> WorldBossHeroes = new List<uint> { 1 };
        public ulong FuBenScore;
        public ulong FuBenHisScore;
        /// <summary>FuBen shop id -> stock left (-1 unlimited).</summary>
        public Dictionary<uint, int> FuBenStock = new Dictionary<uint, int> { { 51, 3 }, { 52, -1 } };

        // alliance: the alliances of the server (the account's one, if any, is GuildID in PlayerState.cs)
        public List<GuildState> Guilds = new List<GuildState>
        {
            new GuildState { GuildID = 101, GuildName = "Sea Wolves", PresidentID = 20001, Level = 2, Exp = 500, Wealth = 3000, AllowFreeJoin = 1,
                Slogan = "All hands on deck", Notice = "Welcome aboard",
                Members = { new GuildMemberState { PlayerID = 20001, Nickname = "Wolf", Title = 1, Level = 5, Force = 900, Score = 1200, HisScore = 1500, LastLogin = SeededLogin } } },
            new GuildState { GuildID = 102, GuildName = "Closed Harbour", PresidentID = 20002, Level = 1, Exp = 100, Wealth = 800, AllowFreeJoin = 0,
                Slogan = "By invitation", Notice = "",
                Members = { new GuildMemberState { PlayerID = 20002, Nickname = "Gatekeeper", Title = 1, Level = 3, Force = 400, LastLogin = SeededLogin } } },
        };
        /// <summary>When the stand-in's other players last logged in: two hours before the server started.</summary>
        static readonly ulong SeededLogin = (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 7200;
        /// <summary>The stand-in's player who applies to the alliance the account founds (600 contribution from
        /// earlier alliances: enough for an elite's post, not a deputy's).</summary>
        public GuildMemberState Applicant = new GuildMemberState { PlayerID = 20003, Nickname = "Mate", Level = 3, Force = 300, Score = 600, HisScore = 600, LastLogin = SeededLogin };
        /// <summary>The account's title in its alliance (1 president .. 4 member).</summary>
        public ushort GuildTitle;
        /// <summary>GuildContribute id built today (0 none).</summary>
        public ushort BuildToday;
        /// <summary>Unix time until which the account may not join or create (set on quit).</summary>
        public ulong GuildColding;
        /// <summary>Alliance shop id -> stock left (-1 unlimited).</summary>
        public Dictionary<uint, int> GuildStock = new Dictionary<uint, int> { { 41, 2 }, { 42, -1 } };
        public uint NextGuildID = 201;
    }

    public class GuildState
    {
        public uint GuildID;
        public string GuildName = "";
        public uint PresidentID;
        public string Notice = "";
        public string Slogan = "";
        public ushort Level = 1;
        public ulong Exp;
        public ulong Wealth;
        public ushort AllowFreeJoin = 1;
        public List<GuildMemberState> Members = new List<GuildMemberState>();
        /// <summary>Players asking to join (a closed alliance).</summary>
        public List<GuildMemberState> Requests = new List<GuildMemberState>();
        /// <summary>(time, player, nickname, operation 1..4, value1, value2), newest first.</summary>
        public List<GuildLogState> Logs = new List<GuildLogState>();
        /// <summary>GuildBoss id -> the opened boss (absent: not opened).</summary>
        public Dictionary<uint, GuildBossState> Bosses = new Dictionary<uint, GuildBossState>();

        public ulong Force { get { ulong f = 0; foreach (GuildMemberState m in Members) f += m.Force; return f; } }
    }

    public class GuildMemberState
    {
        public uint PlayerID;
        public string Nickname = "";
        public string Avatar = "";
        public ushort Title = 4;
        public ushort Level = 1;
        public ulong Force;
        public ulong Score;
        public ulong HisScore;
        public ulong LastLogin;
        public ulong LastBuild;
    }

    public class GuildLogState
    {
        public ulong Time;
        public uint PlayerID;
        public string Nickname = "";
        public ushort Operation;
        public uint Value1, Value2;
    }

    public class GuildBossState
    {
        public uint BossID;
        public ulong HP, HPLeft;
        /// <summary>Status: 1 open, 2 finished.</summary>
        public ushort Status = 1;
        public ulong AvailableTime;
        public List<uint> Heroes = new List<uint>();
        /// <summary>Player id -> (damage, score) on this boss.</summary>
        public Dictionary<uint, ulong[]> Damage = new Dictionary<uint, ulong[]>();
    }

    /// <summary>The stand-in's campaign rules (Stage.txt: stage 6 is the boss, BossHp its HP).</summary>
    public static class StageRules
    {
        public const int LastStage = 6;
        public const int SubStages = 8;
        public const ulong BossHp = 5000;

        /// <summary>Enemy soldiers of a sub-stage: ten times the stage's Power (100 per stage id), growing 1.3% per sub-stage.</summary>
        public static ulong EnemiesOf(uint stage, int sub)
        {
            if (stage >= LastStage) return BossHp;
            return (ulong)(stage * 100 * 10 * System.Math.Pow(1.013, sub - 1));
        }
    }
}
