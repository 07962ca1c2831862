// Stand-in for the game's game server: alliances (see Server.cs; state in StageState.cs). Tables read:
// GuildExp (level caps), GuildContribute (daily builds), GuildBoss (alliance bosses).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>RetCodes the alliance code checks: 19 the alliance is full (lang 757), 275 the name is
        /// taken (759), 792 the office does not allow it (860); 1 is any other refusal (no such alliance,
        /// not a member, waiting time...).</summary>
        public const uint GUILD_FULL = 19;
        public const uint GUILD_NAME_TAKEN = 275;
        public const uint GUILD_NO_RIGHT = 792;
        public const uint GUILD_REFUSED = 1;
        /// <summary>Diamonds to create or rename (UI_AllianceCreate checks 500).</summary>
        public const ulong GUILD_CREATE_COST = 500;
        /// <summary>Seconds after a quit before the account may join or create again.</summary>
        public const ulong GUILD_COLDING = 3600;

        static List<JsonElement> TableRows(string name)
        {
            string path = FindResource("TableData/" + name + ".txt");
            if (path == null) return new List<JsonElement>();
            using (JsonDocument doc = JsonDocument.Parse(System.IO.File.ReadAllText(path)))
                return doc.RootElement.EnumerateArray().Select(e => e.Clone()).ToList();
        }

        static JsonElement? TableRow(string name, int id)
        {
            foreach (JsonElement row in TableRows(name))
                if (row.GetProperty("ID").GetInt32() == id) return row;
            return null;
        }

        static int Field(JsonElement? row, string field)
        {
            JsonElement v;
            return row != null && row.Value.TryGetProperty(field, out v) ? v.GetInt32() : 0;
        }

        static GuildState MyGuild(PlayerState p) { return p.Guilds.FirstOrDefault(g => g.GuildID == p.GuildID && p.GuildID != 0); }

        static GuildMemberState MyMember(PlayerState p)
        {
            GuildState g = MyGuild(p);
            return g == null ? null : g.Members.FirstOrDefault(m => m.PlayerID == p.PlayerID);
        }

        /// <summary>The account as an alliance member, refreshed from the player record.</summary>
        static GuildMemberState MemberOf(PlayerState p)
        {
            return new GuildMemberState { PlayerID = p.PlayerID, Nickname = p.Nickname, Avatar = p.Avatar, Level = p.Level,
                Force = p.Power, LastLogin = Now() };
        }

        static void GuildLog(GuildState g, PlayerState p, ushort op, uint v1 = 0, uint v2 = 0)
        {
            g.Logs.Insert(0, new GuildLogState { Time = Now(), PlayerID = p.PlayerID, Nickname = p.Nickname, Operation = op, Value1 = v1, Value2 = v2 });
        }

        static void Enter(PlayerState p, GuildState g, ushort title)
        {
            GuildMemberState me = MemberOf(p);
            me.Title = title;
            g.Members.Add(me);
            g.Requests.RemoveAll(r => r.PlayerID == p.PlayerID);
            p.GuildID = g.GuildID;
            p.GuildName = g.GuildName;
            p.GuildTitle = title;
            GuildLog(g, p, 1);
        }

        static void Leave(PlayerState p)
        {
            GuildState g = MyGuild(p);
            if (g != null) g.Members.RemoveAll(m => m.PlayerID == p.PlayerID);
            p.GuildID = 0;
            p.GuildName = "";
            p.GuildTitle = 0;
            p.BuildToday = 0;
            p.GuildColding = Now() + GUILD_COLDING;
        }

        static int MemberCap(GuildState g) { return Field(TableRow("GuildExp", g.Level), "Number"); }

        static Offset<GuildInfo> GuildInfoOf(FlatBufferBuilder fbb, GuildState g)
        {
            GuildMemberState president = g.Members.FirstOrDefault(m => m.PlayerID == g.PresidentID);
            StringOffset name = fbb.CreateString(g.GuildName);
            StringOffset pname = fbb.CreateString(president == null ? "" : president.Nickname);
            StringOffset notice = fbb.CreateString(g.Notice);
            StringOffset slogan = fbb.CreateString(g.Slogan);
            return GuildInfo.CreateGuildInfo(fbb, GuildID: g.GuildID, GuildNameOffset: name, PresidentID: g.PresidentID,
                PresidentNicknameOffset: pname, NoticeOffset: notice, SloganOffset: slogan, Level: g.Level, Exp: g.Exp,
                Wealth: g.Wealth, Force: g.Force, Members: (ushort)g.Members.Count, AllowFreeJoin: g.AllowFreeJoin);
        }

        static Offset<ScoreInfo> ScoreOf(FlatBufferBuilder fbb, GuildMemberState m)
        {
            return ScoreInfo.CreateScoreInfo(fbb, GUILD_SCORE_ID, m == null ? 0 : m.Score, m == null ? 0 : m.HisScore);
        }

        /// <summary>FindGuild 0x0700 {GuildID}: the alliance, or 1 when there is none.</summary>
        [Request(0x0700)]
        byte[] FindGuild(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.FindGuild.GetRootAsFindGuild(bb).GuildID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = p.Guilds.FirstOrDefault(x => x.GuildID == id);
            if (g == null)
                return Finish(fbb, FindGuildReply.CreateFindGuildReply(fbb, GUILD_REFUSED));
            Offset<GuildInfo> info = GuildInfoOf(fbb, g);
            return Finish(fbb, FindGuildReply.CreateFindGuildReply(fbb, 0, info, g.AllowFreeJoin));
        }

        /// <summary>CreateGuild 0x0701 {GuildName, Slogan, AllowFreeJoin}: 500 diamonds; the account becomes
        /// its president, and the stand-in's applicant asks to join.</summary>
        [Request(0x0701)]
        byte[] CreateGuild(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.CreateGuild req = GameServer_Player_Messages.CreateGuild.GetRootAsCreateGuild(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            string name = req.GuildName ?? "";
            uint ret = 0;
            if (p.GuildID != 0 || p.GuildColding > Now() || p.Diamond < GUILD_CREATE_COST || name.Length == 0)
                ret = GUILD_REFUSED;
            else if (p.Guilds.Any(g => g.GuildName == name))
                ret = GUILD_NAME_TAKEN;
            else
            {
                p.Diamond -= GUILD_CREATE_COST;
                GuildState g = new GuildState { GuildID = p.NextGuildID++, GuildName = name, Slogan = req.Slogan ?? "",
                    AllowFreeJoin = req.AllowFreeJoin, PresidentID = p.PlayerID, Requests = { p.Applicant } };
                p.Guilds.Add(g);
                Enter(p, g, 1);
            }
            return Finish(fbb, CreateGuildReply.CreateCreateGuildReply(fbb, ret, p.Diamond));
        }

        /// <summary>JoinGuild 0x0702 {GuildID, 0 = any open alliance with room}: an open alliance takes the
        /// account at once, a closed one records the request; 19 when full, 1 when there is none or the
        /// account must still wait.</summary>
        [Request(0x0702)]
        byte[] JoinGuild(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.JoinGuild.GetRootAsJoinGuild(bb).GuildID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = id == 0
                ? p.Guilds.FirstOrDefault(x => x.AllowFreeJoin == 1 && x.Members.Count < MemberCap(x))
                : p.Guilds.FirstOrDefault(x => x.GuildID == id);
            uint ret = 0;
            if (g == null || p.GuildID != 0 || p.GuildColding > Now())
                ret = GUILD_REFUSED;
            else if (g.Members.Count >= MemberCap(g))
                ret = GUILD_FULL;
            else if (g.AllowFreeJoin == 1)
                Enter(p, g, 4);
            else if (!g.Requests.Any(r => r.PlayerID == p.PlayerID))
                g.Requests.Add(MemberOf(p));
            return Finish(fbb, JoinGuildReply.CreateJoinGuildReply(fbb, ret));
        }

        /// <summary>ListGuildMember 0x0703: the members of the account's alliance.</summary>
        [Request(0x0703)]
        byte[] ListGuildMember(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            List<GuildMemberState> members = g == null ? new List<GuildMemberState>() : g.Members;
            Offset<GuildMemberDetailInfo>[] rows = members.Select(m =>
            {
                StringOffset nick = fbb.CreateString(m.Nickname);
                StringOffset avatar = fbb.CreateString(m.Avatar);
                Offset<ScoreInfo> score = ScoreOf(fbb, m);
                return GuildMemberDetailInfo.CreateGuildMemberDetailInfo(fbb, PlayerID: m.PlayerID, NicknameOffset: nick,
                    AvatarOffset: avatar, Title: m.Title, Level: m.Level, Force: m.Force, ScoreOffset: score,
                    LastLogin: m.LastLogin, LastBuild: m.LastBuild);
            }).ToArray();
            VectorOffset vector = ListGuildMemberReply.CreateMembersVector(fbb, rows);
            return Finish(fbb, ListGuildMemberReply.CreateListGuildMemberReply(fbb, vector));
        }

        /// <summary>ChangeGuildMemberTitle 0x0704 {PlayerID, Title}: only over a lower office, and within the
        /// level's number of vice-presidents (2) and elites (3); else 792.</summary>
        [Request(0x0704)]
        byte[] ChangeGuildMemberTitle(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChangeGuildMemberTitle req = GameServer_Player_Messages.ChangeGuildMemberTitle.GetRootAsChangeGuildMemberTitle(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = MyGuild(p);
            GuildMemberState target = g == null ? null : g.Members.FirstOrDefault(m => m.PlayerID == req.PlayerID);
            if (target == null || req.Title < 2 || req.Title > 4)
                return Finish(fbb, ChangeGuildMemberTitleReply.CreateChangeGuildMemberTitleReply(fbb, GUILD_REFUSED, req.PlayerID));
            JsonElement? level = TableRow("GuildExp", g.Level);
            int cap = req.Title == 2 ? Field(level, "VicePresidentNum") : req.Title == 3 ? Field(level, "EliteNum") : int.MaxValue;
            if (p.GuildTitle >= target.Title || p.GuildTitle >= req.Title || g.Members.Count(m => m.Title == req.Title) >= cap)
                return Finish(fbb, ChangeGuildMemberTitleReply.CreateChangeGuildMemberTitleReply(fbb, GUILD_NO_RIGHT, req.PlayerID));
            target.Title = req.Title;
            return Finish(fbb, ChangeGuildMemberTitleReply.CreateChangeGuildMemberTitleReply(fbb, 0, req.PlayerID, req.Title));
        }

        /// <summary>QuitGuild 0x0705: the account leaves (a president hands the alliance to the next member;
        /// an alliance left empty is gone) and must wait an hour to join again.</summary>
        [Request(0x0705)]
        byte[] QuitGuild(ByteBuffer bb, PlayerState p)
        {
            GuildState g = MyGuild(p);
            Leave(p);
            if (g != null && g.PresidentID == p.PlayerID)
            {
                GuildMemberState next = g.Members.OrderBy(m => m.Title).FirstOrDefault();
                if (next == null) p.Guilds.Remove(g);
                else { next.Title = 1; g.PresidentID = next.PlayerID; }
            }
            FlatBufferBuilder fbb = new FlatBufferBuilder(16);
            return Finish(fbb, QuitGuildReply.CreateQuitGuildReply(fbb));
        }

        /// <summary>ExpelGuildMember 0x0706 {PlayerID}: over a lower office only (792 otherwise).</summary>
        [Request(0x0706)]
        byte[] ExpelGuildMember(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.ExpelGuildMember.GetRootAsExpelGuildMember(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = MyGuild(p);
            GuildMemberState target = g == null ? null : g.Members.FirstOrDefault(m => m.PlayerID == pid);
            if (target == null || p.GuildTitle >= target.Title)
                return Finish(fbb, ExpelGuildMemberReply.CreateExpelGuildMemberReply(fbb, GUILD_NO_RIGHT));
            g.Members.Remove(target);
            return Finish(fbb, ExpelGuildMemberReply.CreateExpelGuildMemberReply(fbb, 0, g.Force, (ushort)g.Members.Count));
        }

        /// <summary>DisbandGuild 0x0707: the president ends the alliance (792 for anyone else).</summary>
        [Request(0x0707)]
        byte[] DisbandGuild(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(16);
            GuildState g = MyGuild(p);
            if (g == null || g.PresidentID != p.PlayerID)
                return Finish(fbb, DisbandGuildReply.CreateDisbandGuildReply(fbb, GUILD_NO_RIGHT));
            Leave(p);
            p.Guilds.Remove(g);
            return Finish(fbb, DisbandGuildReply.CreateDisbandGuildReply(fbb, 0));
        }

        /// <summary>ListGuildJoinRequest 0x0708: those asking to join the account's alliance.</summary>
        [Request(0x0708)]
        byte[] ListGuildJoinRequest(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            List<GuildMemberState> requests = g == null ? new List<GuildMemberState>() : g.Requests;
            Offset<GuildJoinRequestInfo>[] rows = requests.Select(r =>
            {
                StringOffset nick = fbb.CreateString(r.Nickname);
                StringOffset avatar = fbb.CreateString(r.Avatar);
                return GuildJoinRequestInfo.CreateGuildJoinRequestInfo(fbb, PlayerID: r.PlayerID, NicknameOffset: nick,
                    AvatarOffset: avatar, Level: r.Level, Force: r.Force);
            }).ToArray();
            VectorOffset vector = ListGuildJoinRequestReply.CreateRequestVector(fbb, rows);
            return Finish(fbb, ListGuildJoinRequestReply.CreateListGuildJoinRequestReply(fbb, vector));
        }

        /// <summary>CheckJoinGuild 0x0709 {PlayerID (0 = every request), Approve}: approves (while there is
        /// room) or refuses requests; officers only (792).</summary>
        [Request(0x0709)]
        byte[] CheckJoinGuild(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.CheckJoinGuild req = GameServer_Player_Messages.CheckJoinGuild.GetRootAsCheckJoinGuild(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = MyGuild(p);
            if (g == null || p.GuildTitle > 3)
                return Finish(fbb, CheckJoinGuildReply.CreateCheckJoinGuildReply(fbb, GUILD_NO_RIGHT));
            List<GuildMemberState> chosen = g.Requests.Where(r => req.PlayerID == 0 || r.PlayerID == req.PlayerID).ToList();
            if (req.Approve == 1 && g.Members.Count + chosen.Count > MemberCap(g))
                return Finish(fbb, CheckJoinGuildReply.CreateCheckJoinGuildReply(fbb, GUILD_FULL));
            foreach (GuildMemberState r in chosen)
            {
                g.Requests.Remove(r);
                if (req.Approve == 1) { r.Title = 4; g.Members.Add(r); }
            }
            return Finish(fbb, CheckJoinGuildReply.CreateCheckJoinGuildReply(fbb, 0));
        }

        /// <summary>ModifyGuildName 0x070A {GuildName}: the president renames for 500 diamonds.</summary>
        [Request(0x070A)]
        byte[] ModifyGuildName(ByteBuffer bb, PlayerState p)
        {
            string name = GameServer_Player_Messages.ModifyGuildName.GetRootAsModifyGuildName(bb).GuildName ?? "";
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = MyGuild(p);
            uint ret = 0;
            if (g == null || p.GuildTitle != 1) ret = GUILD_NO_RIGHT;
            else if (p.Diamond < GUILD_CREATE_COST || name.Length == 0) ret = GUILD_REFUSED;
            else if (p.Guilds.Any(x => x.GuildName == name)) ret = GUILD_NAME_TAKEN;
            else
            {
                p.Diamond -= GUILD_CREATE_COST;
                g.GuildName = name;
                p.GuildName = name;
            }
            StringOffset n = fbb.CreateString(g == null ? "" : g.GuildName);
            return Finish(fbb, ModifyGuildNameReply.CreateModifyGuildNameReply(fbb, ret, n, p.Diamond));
        }

        /// <summary>ModifyGuildInfo 0x070B {Notice, Slogan, AllowFreeJoin}: officers change the texts and
        /// whether anyone may join.</summary>
        [Request(0x070B)]
        byte[] ModifyGuildInfo(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ModifyGuildInfo req = GameServer_Player_Messages.ModifyGuildInfo.GetRootAsModifyGuildInfo(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            if (g == null || p.GuildTitle > 2)
                return Finish(fbb, ModifyGuildInfoReply.CreateModifyGuildInfoReply(fbb, GUILD_NO_RIGHT));
            if (req.Notice != null) g.Notice = req.Notice;
            if (req.Slogan != null) g.Slogan = req.Slogan;
            g.AllowFreeJoin = req.AllowFreeJoin;
            Offset<GuildInfo> info = GuildInfoOf(fbb, g);
            return Finish(fbb, ModifyGuildInfoReply.CreateModifyGuildInfoReply(fbb, 0, info));
        }

        /// <summary>AppointPresident 0x070C {PlayerID}: the president hands over and becomes a member.</summary>
        [Request(0x070C)]
        byte[] AppointPresident(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.AppointPresident.GetRootAsAppointPresident(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            GuildState g = MyGuild(p);
            GuildMemberState target = g == null ? null : g.Members.FirstOrDefault(m => m.PlayerID == pid);
            if (target == null || p.GuildTitle != 1 || pid == p.PlayerID)
                return Finish(fbb, AppointPresidentReply.CreateAppointPresidentReply(fbb, GUILD_NO_RIGHT));
            target.Title = 1;
            g.PresidentID = pid;
            MyMember(p).Title = 4;
            p.GuildTitle = 4;
            return Finish(fbb, AppointPresidentReply.CreateAppointPresidentReply(fbb, 0, g.Wealth));
        }

        /// <summary>GetPlayerGuildInfo 0x0710: the account's alliance, office, contribution and today's
        /// build; without one, RetCode 1 and the end of its waiting time.</summary>
        [Request(0x0710)]
        byte[] GetPlayerGuildInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            if (g == null)
                return Finish(fbb, GetPlayerGuildInfoReply.CreateGetPlayerGuildInfoReply(fbb, GUILD_REFUSED,
                    Colding: p.GuildColding > Now() ? p.GuildColding : 0));
            GuildMemberState me = MyMember(p);
            Offset<GuildInfo> info = GuildInfoOf(fbb, g);
            Offset<ScoreInfo> score = ScoreOf(fbb, me);
            return Finish(fbb, GetPlayerGuildInfoReply.CreateGetPlayerGuildInfoReply(fbb, 0, p.BuildToday, info, score, p.GuildTitle));
        }

        /// <summary>GetGuildInfo 0x0711 {GuildID}: any alliance with its members' names and offices.</summary>
        [Request(0x0711)]
        byte[] GetGuildInfo(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.GetGuildInfo.GetRootAsGetGuildInfo(bb).GuildID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = p.Guilds.FirstOrDefault(x => x.GuildID == id);
            if (g == null)
                return Finish(fbb, GetGuildInfoReply.CreateGetGuildInfoReply(fbb, GUILD_REFUSED));
            Offset<GuildMemberBriefInfo>[] rows = g.Members.Select(m =>
                GuildMemberBriefInfo.CreateGuildMemberBriefInfo(fbb, m.PlayerID, fbb.CreateString(m.Nickname), m.Title)).ToArray();
            Offset<GuildInfo> info = GuildInfoOf(fbb, g);
            VectorOffset vector = GetGuildInfoReply.CreateMembersVector(fbb, rows);
            return Finish(fbb, GetGuildInfoReply.CreateGetGuildInfoReply(fbb, 0, info, vector));
        }

        /// <summary>Adds alliance exp, rising a level at each GuildExp row's Exp.</summary>
        static void AddGuildExp(GuildState g, ulong exp)
        {
            g.Exp += exp;
            for (JsonElement? row = TableRow("GuildExp", g.Level); row != null && TableRow("GuildExp", g.Level + 1) != null
                && g.Exp >= (ulong)Field(row, "Exp"); row = TableRow("GuildExp", g.Level))
            {
                g.Exp -= (ulong)Field(row, "Exp");
                g.Level++;
            }
        }

        /// <summary>BuildGuild 0x0720 {GuildContribute id}: once a day; the first three rows cost their
        /// Diamonds, later rows ItemNum of ItemId. Gives the alliance GuildExp and Asset (wealth) and the
        /// member Contribution.</summary>
        [Request(0x0720)]
        byte[] BuildGuild(ByteBuffer bb, PlayerState p)
        {
            ushort id = GameServer_Player_Messages.BuildGuild.GetRootAsBuildGuild(bb).Type;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            GuildState g = MyGuild(p);
            List<JsonElement> rows = TableRows("GuildContribute");
            int index = rows.FindIndex(r => r.GetProperty("ID").GetInt32() == id);
            if (g == null || index < 0 || p.BuildToday != 0)
                return Finish(fbb, BuildGuildReply.CreateBuildGuildReply(fbb, GUILD_REFUSED));
            JsonElement row = rows[index];
            uint costItem;
            ulong cost;
            if (index <= 2) { costItem = 4; cost = (ulong)Field(row, "Diamonds"); }
            else { costItem = (uint)Field(row, "ItemId"); cost = (ulong)Field(row, "ItemNum"); }
            ulong have = costItem == 4 ? p.Diamond : p.Items.TryGetValue(costItem, out have) ? have : 0;
            if (have < cost)
                return Finish(fbb, BuildGuildReply.CreateBuildGuildReply(fbb, SHOP_ITEM_NOT_ENOUGH));
            if (costItem == 4) p.Diamond -= cost; else p.Items[costItem] = have - cost;
            p.BuildToday = id;
            p.Count(37, 1);
            GuildMemberState me = MyMember(p);
            me.Score += (ulong)Field(row, "Contribution");
            me.HisScore += (ulong)Field(row, "Contribution");
            me.LastBuild = Now();
            g.Wealth += (ulong)Field(row, "Asset");
            AddGuildExp(g, (ulong)Field(row, "GuildExp"));
            GuildLog(g, p, 4, 0, id);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, costItem, have - cost);
            Offset<ScoreInfo> score = ScoreOf(fbb, me);
            return Finish(fbb, BuildGuildReply.CreateBuildGuildReply(fbb, 0, item, score, g.Wealth, g.Level, g.Exp));
        }

        static Offset<BossInfo> GuildBossOf(FlatBufferBuilder fbb, GuildBossState b)
        {
            VectorOffset heroes = BossInfo.CreateAvailableHerosVector(fbb, b.Heroes.ToArray());
            VectorOffset none = BossInfo.CreateUnrecoverableVector(fbb, new uint[0]);
            return BossInfo.CreateBossInfo(fbb, AvailableTime: b.AvailableTime, BossID: b.BossID, HPLeft: b.HPLeft, HP: b.HP,
                AvailableHerosOffset: heroes, UnrecoverableOffset: none);
        }

        /// <summary>ListGuildBoss 0x0730: every GuildBoss row in table order, with the boss once opened.</summary>
        [Request(0x0730)]
        byte[] ListGuildBoss(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            List<Offset<GuildBossInfo>> rows = new List<Offset<GuildBossInfo>>();
            foreach (JsonElement row in TableRows("GuildBoss"))
            {
                GuildBossState b = null;
                if (g != null) g.Bosses.TryGetValue((uint)row.GetProperty("ID").GetInt32(), out b);
                if (b == null)
                    rows.Add(GuildBossInfo.CreateGuildBossInfo(fbb, default(Offset<BossInfo>), 0));
                else
                    rows.Add(GuildBossInfo.CreateGuildBossInfo(fbb, GuildBossOf(fbb, b), b.Status));
            }
            VectorOffset vector = ListGuildBossReply.CreateBossVector(fbb, rows.ToArray());
            return Finish(fbb, ListGuildBossReply.CreateListGuildBossReply(fbb, vector));
        }

        /// <summary>OpenGuildBoss 0x0731 {Type 1 wealth / 2 diamonds, BossID}: officers (title 1-2) open a
        /// boss for a day with the alliance's NeedWealth or their own NeedMoney diamonds.</summary>
        [Request(0x0731)]
        byte[] OpenGuildBoss(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.OpenGuildBoss req = GameServer_Player_Messages.OpenGuildBoss.GetRootAsOpenGuildBoss(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            GuildState g = MyGuild(p);
            JsonElement? cfg = TableRow("GuildBoss", (int)req.BossID);
            if (g == null || cfg == null || g.Bosses.ContainsKey(req.BossID) || g.Level < Field(cfg, "OpenLv"))
                return Finish(fbb, OpenGuildBossReply.CreateOpenGuildBossReply(fbb, GUILD_REFUSED));
            if (p.GuildTitle > 2)
                return Finish(fbb, OpenGuildBossReply.CreateOpenGuildBossReply(fbb, GUILD_NO_RIGHT));
            if (req.Type == 1)
            {
                if (g.Wealth < (ulong)Field(cfg, "NeedWealth"))
                    return Finish(fbb, OpenGuildBossReply.CreateOpenGuildBossReply(fbb, SHOP_ITEM_NOT_ENOUGH));
                g.Wealth -= (ulong)Field(cfg, "NeedWealth");
            }
            else
            {
                if (p.Diamond < (ulong)Field(cfg, "NeedMoney"))
                    return Finish(fbb, OpenGuildBossReply.CreateOpenGuildBossReply(fbb, SHOP_ITEM_NOT_ENOUGH));
                p.Diamond -= (ulong)Field(cfg, "NeedMoney");
            }
            ulong hp = (ulong)Field(cfg, "Hp");
            GuildBossState b = new GuildBossState { BossID = req.BossID, HP = hp, HPLeft = hp, AvailableTime = Now() + 86400,
                Heroes = p.Heroes.Select(h => h.HeroID).ToList() };
            g.Bosses[req.BossID] = b;
            GuildLog(g, p, 2, req.BossID, req.Type);
            Offset<BossInfo> boss = GuildBossOf(fbb, b);
            return Finish(fbb, OpenGuildBossReply.CreateOpenGuildBossReply(fbb, 0, boss, g.Wealth, p.Diamond));
        }

        /// <summary>AttackGuildBoss 0x0732 {HeroID, BossID}: the hero strikes for 100 times its four
        /// attributes and waits for a revive; the member gains the boss's Contribution and the alliance its
        /// GuildExp per strike, and the blow that fells the boss gives money.</summary>
        [Request(0x0732)]
        byte[] AttackGuildBoss(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.AttackGuildBoss req = GameServer_Player_Messages.AttackGuildBoss.GetRootAsAttackGuildBoss(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            GuildState g = MyGuild(p);
            GuildBossState b = null;
            if (g != null) g.Bosses.TryGetValue(req.BossID, out b);
            HeroState hero = p.Heroes.FirstOrDefault(h => h.HeroID == req.HeroID);
            if (b == null || b.Status != 1 || hero == null || !b.Heroes.Contains(req.HeroID))
                return Finish(fbb, AttackGuildBossReply.CreateAttackGuildBossReply(fbb, GUILD_REFUSED));
            JsonElement? cfg = TableRow("GuildBoss", (int)req.BossID);
            ulong damage = Math.Min(b.HPLeft, 100 * (hero.Attack + hero.Intelligence + hero.Policy + hero.Charm));
            b.HPLeft -= damage;
            b.Heroes.Remove(req.HeroID);
            ulong contribution = (ulong)Field(cfg, "Contribution");
            GuildMemberState me = MyMember(p);
            me.Score += contribution;
            me.HisScore += contribution;
            ulong[] mine;
            if (!b.Damage.TryGetValue(p.PlayerID, out mine)) b.Damage[p.PlayerID] = mine = new ulong[2];
            mine[0] += damage;
            mine[1] += contribution;
            AddGuildExp(g, (ulong)Field(cfg, "GuildExp"));
            List<Offset<ItemInfo>> items = new List<Offset<ItemInfo>>();
            if (b.HPLeft == 0)
            {
                b.Status = 2;
                p.Money += 2000;
                items.Add(ItemInfo.CreateItemInfo(fbb, 1, 2000));
                GuildLog(g, p, 3, req.BossID);
            }
            Offset<BossInfo> boss = GuildBossOf(fbb, b);
            VectorOffset vector = AttackGuildBossReply.CreateItemVector(fbb, items.ToArray());
            Offset<ScoreInfo> score = ScoreOf(fbb, me);
            return Finish(fbb, AttackGuildBossReply.CreateAttackGuildBossReply(fbb, 0, boss, vector, score, damage, g.Level, g.Exp));
        }

        /// <summary>GetGuildBossRank 0x0733 {BossID}: the members who struck the boss, most damage first.</summary>
        [Request(0x0733)]
        byte[] GetGuildBossRank(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.GetGuildBossRank.GetRootAsGetGuildBossRank(bb).BossID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            GuildBossState b = null;
            if (g != null) g.Bosses.TryGetValue(id, out b);
            List<KeyValuePair<uint, ulong[]>> board = b == null ? new List<KeyValuePair<uint, ulong[]>>()
                : b.Damage.OrderByDescending(d => d.Value[0]).ToList();
            Offset<GuildBossRankInfo>[] rows = board.Select((d, i) =>
            {
                GuildMemberState m = g.Members.FirstOrDefault(x => x.PlayerID == d.Key);
                StringOffset nick = fbb.CreateString(m == null ? "" : m.Nickname);
                return GuildBossRankInfo.CreateGuildBossRankInfo(fbb, nick, d.Key, (uint)(i + 1), d.Value[0], d.Value[1]);
            }).ToArray();
            VectorOffset vector = GetGuildBossRankReply.CreateRankVector(fbb, rows);
            return Finish(fbb, GetGuildBossRankReply.CreateGetGuildBossRankReply(fbb, id, vector));
        }

        /// <summary>GuildGetLog 0x0740: the alliance's log, newest first.</summary>
        [Request(0x0740)]
        byte[] GuildGetLog(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            GuildState g = MyGuild(p);
            List<GuildLogState> logs = g == null ? new List<GuildLogState>() : g.Logs;
            Offset<GuildLogInfo>[] rows = logs.Select(l =>
            {
                StringOffset nick = fbb.CreateString(l.Nickname);
                return GuildLogInfo.CreateGuildLogInfo(fbb, Time: l.Time, PlayerID: l.PlayerID, NicknameOffset: nick,
                    Operation: l.Operation, OperationValue1: l.Value1, OperationValue2: l.Value2);
            }).ToArray();
            VectorOffset vector = GuildGetLogReply.CreateLogVector(fbb, rows);
            return Finish(fbb, GuildGetLogReply.CreateGuildGetLogReply(fbb, vector));
        }

        /// <summary>RankGetGuildList 0x0902 {RankID}: the alliances by level, then force.</summary>
        [Request(0x0902)]
        byte[] RankGetGuildList(ByteBuffer bb, PlayerState p)
        {
            ushort rankId = GameServer_Player_Messages.RankGetGuildList.GetRootAsRankGetGuildList(bb).RankID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            List<GuildState> board = p.Guilds.OrderByDescending(g => g.Level).ThenByDescending(g => g.Force).ToList();
            Offset<RankGuildListInfo>[] rows = board.Select(g =>
            {
                GuildMemberState president = g.Members.FirstOrDefault(m => m.PlayerID == g.PresidentID);
                StringOffset name = fbb.CreateString(g.GuildName);
                StringOffset pname = fbb.CreateString(president == null ? "" : president.Nickname);
                return RankGuildListInfo.CreateRankGuildListInfo(fbb, g.Force, g.GuildID, name, g.Level, (ushort)g.Members.Count, pname);
            }).ToArray();
            int mine = board.FindIndex(g => g.GuildID == p.GuildID);
            VectorOffset vector = RankGetGuildListReply.CreateRankListVector(fbb, rows);
            return Finish(fbb, RankGetGuildListReply.CreateRankGetGuildListReply(fbb, 0, vector, rankId, (uint)(mine + 1)));
        }
    }
}
