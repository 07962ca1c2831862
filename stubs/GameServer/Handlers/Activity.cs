// Stand-in for the game's game server: seven-day and first-recharge rewards, recharge records, time
// cards, VIP rewards, events, event and player rankings (see Server.cs). Nothing here grants what only
// a payment grants: recharges come from the billing side, which answers unpaid.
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
        static ulong QuestNow() { return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

        /// <summary>SevenDaysGetInfo 0x0C11: rewards taken (Days) and Stats 1 while today's is waiting.</summary>
        [Request(0x0C11)]
        byte[] SevenDaysGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, SevenDaysGetInfoReply.CreateSevenDaysGetInfoReply(fbb, RetCode: 0, Days: p.SevenDays,
                Stats: (ushort)(p.SevenDaysToday || p.SevenDays >= 7 ? 0 : 1)));
        }

        /// <summary>SevenDaysFinish 0x0C12: today's SevenDay row (Type1..9 1 item, 2 hero, 3 consort); once a day.</summary>
        [Request(0x0C12)]
        byte[] SevenDaysFinish(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            JsonElement? cfg = QuestRow("SevenDay", p.SevenDays + 1);
            if (p.SevenDaysToday || cfg == null)
                return Finish(fbb, SevenDaysFinishReply.CreateSevenDaysFinishReply(fbb, RetCode: ERR_NOT_REACHED, Days: p.SevenDays));
            List<KeyValuePair<int, int>> items = new List<KeyValuePair<int, int>>();
            Offset<HeroInfo> hero = default(Offset<HeroInfo>);
            Offset<GirlInfo> girl = default(Offset<GirlInfo>);
            for (int i = 1; i <= 9; i++)
            {
                int type = QuestInt(cfg.Value, "Type" + i), id = QuestInt(cfg.Value, "ItemId" + i);
                if (type == 1) items.Add(new KeyValuePair<int, int>(id, QuestInt(cfg.Value, "Num" + i)));
                else if (type == 2) hero = HeroInfoOf(fbb, GiveHero(p, (uint)id));
                else if (type == 3) girl = GirlInfoOf(fbb, GiveGirl(p, (uint)id));
            }
            VectorOffset item = GiveItems(fbb, p, items, SevenDaysFinishReply.CreateItemVector);
            p.SevenDays++;
            p.SevenDaysToday = true;
            return Finish(fbb, SevenDaysFinishReply.CreateSevenDaysFinishReply(fbb, RetCode: 0, Days: p.SevenDays, ItemOffset: item,
                GotHeroOffset: hero, GotGirlOffset: girl));
        }

        static HeroState GiveHero(PlayerState p, uint id)
        {
            HeroState h = p.Heroes.FirstOrDefault(x => x.HeroID == id);
            if (h == null) { p.Heroes.Add(h = new HeroState { HeroID = id }); p.Count(4, 1); }
            return h;
        }

        static GirlState GiveGirl(PlayerState p, uint id)
        {
            GirlState g = p.Girls.FirstOrDefault(x => x.GirlID == id);
            if (g == null) p.Girls.Add(g = new GirlState { GirlID = id });
            return g;
        }

        /// <summary>FirstConsumeGetInfo 0x0C01: the first-recharge reward (hero 3, diamonds) and its status.</summary>
        [Request(0x0C01)]
        byte[] FirstConsumeGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset item = FirstConsumeGetInfoReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, 4, 100) });
            return Finish(fbb, FirstConsumeGetInfoReply.CreateFirstConsumeGetInfoReply(fbb, RetCode: 0, Status: p.FirstConsume, ItemOffset: item, Hero: 3));
        }

        /// <summary>FirstConsumeFinish 0x0C02: the reward, only after a paid first recharge (status 1); else 796.</summary>
        [Request(0x0C02)]
        byte[] FirstConsumeFinish(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (p.FirstConsume != 1)
                return Finish(fbb, FirstConsumeFinishReply.CreateFirstConsumeFinishReply(fbb, RetCode: ERR_NOT_REACHED));
            p.FirstConsume = 2;
            Offset<HeroInfo> hero = HeroInfoOf(fbb, GiveHero(p, 3));
            VectorOffset item = GiveItems(fbb, p, new[] { new KeyValuePair<int, int>(4, 100) }, FirstConsumeFinishReply.CreateItemVector);
            return Finish(fbb, FirstConsumeFinishReply.CreateFirstConsumeFinishReply(fbb, RetCode: 0, ItemOffset: item, GotHeroOffset: hero));
        }

        /// <summary>ConsumeGetInfo 0x0C03: the pay ids recharged (their double-diamond badge goes).</summary>
        [Request(0x0C03)]
        byte[] ConsumeGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset consume = ConsumeGetInfoReply.CreateConsumeVector(fbb, p.Consumed.ToArray());
            return Finish(fbb, ConsumeGetInfoReply.CreateConsumeGetInfoReply(fbb, RetCode: 0, ConsumeOffset: consume));
        }

        /// <summary>TimeCardGetInfo 0x0C04: card 1 (month) and 2 (year) with their end time, when owned.</summary>
        [Request(0x0C04)]
        byte[] TimeCardGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            List<Offset<TimeCardInfo>> cards = new List<Offset<TimeCardInfo>>();
            if (p.MonthCardEnd > 0) cards.Add(TimeCardInfo.CreateTimeCardInfo(fbb, 1, p.MonthCardEnd));
            if (p.YearCardEnd > 0) cards.Add(TimeCardInfo.CreateTimeCardInfo(fbb, 2, p.YearCardEnd));
            VectorOffset vector = TimeCardGetInfoReply.CreateCardsVector(fbb, cards.ToArray());
            return Finish(fbb, TimeCardGetInfoReply.CreateTimeCardGetInfoReply(fbb, RetCode: 0, CardsOffset: vector));
        }

        /// <summary>VIPAwardGetInfo 0x0C21: the reward status of each VIP tier (index 0 = tier 1).</summary>
        [Request(0x0C21)]
        byte[] VIPAwardGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset status = VIPAwardGetInfoReply.CreateStatusVector(fbb, p.VIPAwards);
            return Finish(fbb, VIPAwardGetInfoReply.CreateVIPAwardGetInfoReply(fbb, StatusOffset: status));
        }

        /// <summary>VIPAwardFinish 0x0C22 {VIPAward}: a claimable tier (status 1) gives its Vip row items; else 796.</summary>
        [Request(0x0C22)]
        byte[] VIPAwardFinish(ByteBuffer bb, PlayerState p)
        {
            ushort vip = GameServer_Player_Messages.VIPAwardFinish.GetRootAsVIPAwardFinish(bb).VIPAward;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            JsonElement? cfg = QuestRows("Vip").Where(r => QuestInt(r, "Level") == vip).Cast<JsonElement?>().FirstOrDefault();
            if (vip < 1 || vip > p.VIPAwards.Length || p.VIPAwards[vip - 1] != 1 || cfg == null)
                return Finish(fbb, VIPAwardFinishReply.CreateVIPAwardFinishReply(fbb, RetCode: ERR_NOT_REACHED, VIPAward: vip));
            p.VIPAwards[vip - 1] = 2;
            VectorOffset item = GiveItems(fbb, p, RowItems(cfg.Value, "ItemId{0}", "Number{0}", 4), VIPAwardFinishReply.CreateItemVector);
            return Finish(fbb, VIPAwardFinishReply.CreateVIPAwardFinishReply(fbb, RetCode: 0, ItemOffset: item, VIPAward: vip));
        }

        /// <summary>ActivityGetList 0x2001: every event of the Activity table is running.</summary>
        [Request(0x2001)]
        byte[] ActivityGetList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset list = ActivityGetListReply.CreateActivityVector(fbb, QuestRows("Activity").Select(r => (uint)QuestInt(r, "ID")).ToArray());
            return Finish(fbb, ActivityGetListReply.CreateActivityGetListReply(fbb, RetCode: 0, ActivityOffset: list));
        }

        /// <summary>The task rows of an event: limit rewards (type 1) one per ActivityLimitReward row (its ID and
        /// TypeID); recharge events (3, 4) one of the event's TypeID. Progress: ActivityValue (recharge: 0).</summary>
        List<KeyValuePair<ushort, ushort>> ActivityTasks(uint activityId)
        {
            List<KeyValuePair<ushort, ushort>> tasks = new List<KeyValuePair<ushort, ushort>>();
            JsonElement? act = QuestRow("Activity", (int)activityId);
            if (act == null) return tasks;
            int type = QuestInt(act.Value, "ActivityType"), excel = QuestInt(act.Value, "ExcelId");
            if (type == 1)
                foreach (JsonElement r in QuestRows("ActivityLimitReward").Where(r => QuestInt(r, "ActivityID") == excel))
                    tasks.Add(new KeyValuePair<ushort, ushort>((ushort)QuestInt(r, "ID"), (ushort)QuestInt(r, "TypeID")));
            else if (type == 3 || type == 4)
            {
                JsonElement? cfg = QuestRow(type == 3 ? "ActivityRechargeQuota" : "ActivityRechargeDay", excel);
                if (cfg != null) tasks.Add(new KeyValuePair<ushort, ushort>(1, (ushort)QuestInt(cfg.Value, "TypeID")));
            }
            return tasks;
        }

        /// <summary>ActivityTaskGetInfo 0x2110 {ActivityID}: the event's tasks with progress and the ids taken.</summary>
        [Request(0x2110)]
        byte[] ActivityTaskGetInfo(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.ActivityTaskGetInfo.GetRootAsActivityTaskGetInfo(bb).ActivityID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong value;
            p.ActivityValue.TryGetValue(id, out value);
            List<ushort> taken;
            if (!p.ActivityTaken.TryGetValue(id, out taken)) taken = new List<ushort>();
            Offset<ActivityTaskInfo>[] infos = ActivityTasks(id).Select(t => ActivityTaskInfo.CreateActivityTaskInfo(fbb, Type: t.Value, ID: t.Key,
                Value: value, FinishedOffset: ActivityTaskInfo.CreateFinishedVector(fbb, taken.ToArray()))).ToArray();
            VectorOffset tasks = ActivityTaskGetInfoReply.CreateTaskVector(fbb, infos);
            ulong now = QuestNow();
            return Finish(fbb, ActivityTaskGetInfoReply.CreateActivityTaskGetInfoReply(fbb, RetCode: 0, ActivityID: id, TaskOffset: tasks,
                OpenTime: now - 86400, CloseTime: now + 6 * 86400));
        }

        /// <summary>ActivityTaskFinish 0x2111 {ActivityID, TypeID, TaskID}: an ActivityTask row whose TaskValue1 the
        /// event's progress reached gives its rewards, once; else 796.</summary>
        [Request(0x2111)]
        byte[] ActivityTaskFinish(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ActivityTaskFinish req = GameServer_Player_Messages.ActivityTaskFinish.GetRootAsActivityTaskFinish(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            JsonElement? cfg = QuestRow("ActivityTask", req.TaskID);
            ulong value;
            p.ActivityValue.TryGetValue(req.ActivityID, out value);
            List<ushort> taken;
            if (!p.ActivityTaken.TryGetValue(req.ActivityID, out taken)) p.ActivityTaken[req.ActivityID] = taken = new List<ushort>();
            if (cfg == null || taken.Contains(req.TaskID) || value < (ulong)QuestInt(cfg.Value, "TaskValue1"))
                return Finish(fbb, ActivityTaskFinishReply.CreateActivityTaskFinishReply(fbb, RetCode: ERR_NOT_REACHED, ActivityID: req.ActivityID, TaskID: req.TaskID));
            taken.Add(req.TaskID);
            VectorOffset item = GiveItems(fbb, p, RowItems(cfg.Value, "TaskReward{0}ID", "TaskReward{0}Num", 15), ActivityTaskFinishReply.CreateItemVector);
            return Finish(fbb, ActivityTaskFinishReply.CreateActivityTaskFinishReply(fbb, RetCode: 0, ActivityID: req.ActivityID, ItemOffset: item, TaskID: req.TaskID));
        }

        /// <summary>The one player as a ranking row (rank 1).</summary>
        static Offset<RankPlayerListInfo> RankRowOf(FlatBufferBuilder fbb, PlayerState p, ulong score)
        {
            StringOffset nickname = fbb.CreateString(p.Nickname);
            StringOffset server = fbb.CreateString(p.ServerName);
            return RankPlayerListInfo.CreateRankPlayerListInfo(fbb, Level: p.Level, NicknameOffset: nickname, PlayerID: p.PlayerID,
                Title: p.Title, ServerNameOffset: server, Rank: 1, Score: score);
        }

        /// <summary>ActivityTaskGetRank 0x2112 {ActivityID, TypeID}: the event's ranking (the player, first).</summary>
        [Request(0x2112)]
        byte[] ActivityTaskGetRank(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ActivityTaskGetRank req = GameServer_Player_Messages.ActivityTaskGetRank.GetRootAsActivityTaskGetRank(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong value;
            p.ActivityValue.TryGetValue(req.ActivityID, out value);
            VectorOffset list = ActivityTaskGetRankReply.CreateRankListVector(fbb, new[] { RankRowOf(fbb, p, value) });
            return Finish(fbb, ActivityTaskGetRankReply.CreateActivityTaskGetRankReply(fbb, RankListOffset: list, TypeID: req.TypeID, Rank: 1, Score: value));
        }

        /// <summary>ActivityRankGetInfo 0x2120 {ActivityID}: a rank event's times and ranking (the player, first).</summary>
        [Request(0x2120)]
        byte[] ActivityRankGetInfo(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.ActivityRankGetInfo.GetRootAsActivityRankGetInfo(bb).ActivityID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong score = p.Power;
            VectorOffset list = ActivityRankGetInfoReply.CreateRankListVector(fbb, new[] { RankRowOf(fbb, p, score) });
            ulong now = QuestNow();
            return Finish(fbb, ActivityRankGetInfoReply.CreateActivityRankGetInfoReply(fbb, RetCode: 0, ActivityID: id,
                OpenTime: now - 86400, CloseTime: now + 6 * 86400, Rank: 1, RankListOffset: list, Score: score));
        }

        /// <summary>RankGetPlayerList 0x0901 {RankID}: the rankings of UI_RankList (RankBoard).</summary>
        [Request(0x0901)]
        byte[] RankGetPlayerList(ByteBuffer bb, PlayerState p)
        {
            ushort id = GameServer_Player_Messages.RankGetPlayerList.GetRootAsRankGetPlayerList(bb).RankID;
            if (id == RANK_FUBEN) return StageRankGetPlayerList(bb, p);
            if (id < 11001 || id > 11003) return ArenaRankGetPlayerList(bb, p);
            return RankBoard(id, p);
        }

        /// <summary>The worship rankings 11001 power, 11002 stage, 11003 intimacy (the player, first); Worship 1
        /// once worshipped today.</summary>
        static byte[] RankBoard(ushort id, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong score = id == 11002 ? p.StageID : id == 11003 ? p.Intimacy : p.Power;
            VectorOffset list = RankGetPlayerListReply.CreateRankListVector(fbb, new[] { RankRowOf(fbb, p, score) });
            return Finish(fbb, RankGetPlayerListReply.CreateRankGetPlayerListReply(fbb, RetCode: 0, Rank: 1, RankListOffset: list,
                Worship: p.Worshipped.Contains(id) ? 1 : 0, RankID: id, Score: score));
        }

        /// <summary>RankWorship 0x0910 {RankID}: once a day per ranking, 100 diamonds; again: 796.</summary>
        [Request(0x0910)]
        byte[] RankWorship(ByteBuffer bb, PlayerState p)
        {
            ushort id = GameServer_Player_Messages.RankWorship.GetRootAsRankWorship(bb).RankID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (!p.Worshipped.Add(id))
                return Finish(fbb, RankWorshipReply.CreateRankWorshipReply(fbb, RetCode: ERR_NOT_REACHED, RankID: id));
            p.Count(27, 1);
            VectorOffset items = GiveItems(fbb, p, new[] { new KeyValuePair<int, int>(4, 100) }, RankWorshipReply.CreateItemsVector);
            return Finish(fbb, RankWorshipReply.CreateRankWorshipReply(fbb, RetCode: 0, ItemsOffset: items, RankID: id));
        }
    }
}
