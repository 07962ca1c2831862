// Stand-in for the game's game server: consorts, their exile, visits, children, marriage and in-laws
// (see Server.cs). Plain rules: each request checks what it spends and answers the RetCode the client
// tests (775 = not enough diamonds, 774/512 = not enough items or energy), else changes the one player.
using System;
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        public const uint NotEnoughDiamond = 775;
        public const uint NotEnoughItem = 774;
        public const uint NotEnoughTimes = 512;
        /// <summary>One day of exile in seconds, and how long an exile lasts.</summary>
        const ulong Day = 86400, ExileDays = 3;
        /// <summary>Energy comes back one point an hour.</summary>
        const ulong EnergyPeriod = 3600;

        static ulong GirlNow() { return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

        /// <summary>GetPlayerAllGirl 0x0303: every consort (PropGirl.UpdateGirlData).</summary>
        [Request(0x0303)]
        byte[] GetPlayerAllGirl(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<GirlInfo>[] girls = p.Girls.Select(g => GirlInfoOf(fbb, g, p)).ToArray();
            VectorOffset vector = GetPlayerAllGirlReply.CreateGirlsVector(fbb, girls);
            return Finish(fbb, GetPlayerAllGirlReply.CreateGetPlayerAllGirlReply(fbb, GirlsOffset: vector));
        }

        public static Offset<GirlInfo> GirlInfoOf(FlatBufferBuilder fbb, GirlState g, PlayerState p = null)
        {
            // a consort's six skills (Girl rows Skill1-6); the ones not learnt are level 0 (locked)
            Offset<GirlSkillInfo>[] skills = Enumerable.Range(1, 6).Select(id => (uint)id)
                .Select(id => GirlSkillInfo.CreateGirlSkillInfo(fbb, SkillID: id, SkillLevel: g.Skills.TryGetValue(id, out ushort lv) ? lv : (ushort)0)).ToArray();
            VectorOffset skill = GirlInfo.CreateSkillVector(fbb, skills);
            VectorOffset skins = GirlInfo.CreateSkinListVector(fbb, new uint[0]);
            ushort children = p == null ? (ushort)0 : (ushort)p.Children.Count(c => c.GirlID == g.GirlID);
            return GirlInfo.CreateGirlInfo(fbb, GirlID: g.GirlID, Intimacy: g.Intimacy, Charm: g.Charm, SkillExp: g.SkillExp,
                Exiled: g.Exiled, Title: g.Title, SkillOffset: skill, SkinListOffset: skins, Children: children);
        }

        static Offset<OperationColdingInfo> Colding(FlatBufferBuilder fbb, ushort limited, ushort available, ulong time)
        {
            return OperationColdingInfo.CreateOperationColdingInfo(fbb, limited, available, time);
        }

        /// <summary>Gives back the energy points whose hour has passed.</summary>
        static void Regain(ref ushort available, ushort limited, ref ulong availableTime)
        {
            while (available < limited && availableTime != 0 && availableTime <= GirlNow())
            {
                available++;
                availableTime = available < limited ? availableTime + EnergyPeriod : 0;
            }
        }

        static void Spend(ref ushort available, ushort limited, ref ulong availableTime, ushort n)
        {
            available -= n;
            if (availableTime == 0) availableTime = GirlNow() + EnergyPeriod;
        }

        static GirlState GirlOf(PlayerState p, uint girlId)
        {
            return p.Girls.FirstOrDefault(g => g.GirlID == girlId);
        }

        static ulong ItemCount(PlayerState p, uint itemId)
        {
            ulong n;
            return p.Items.TryGetValue(itemId, out n) ? n : 0;
        }

        /// <summary>Diamonds are item 4 to the client (EnResourceType.Diamond).</summary>
        static Offset<ItemInfo> DiamondInfo(FlatBufferBuilder fbb, PlayerState p)
        {
            return ItemInfo.CreateItemInfo(fbb, 4, p.Diamond);
        }

        static Offset<ChildInfo> ChildInfoOf(FlatBufferBuilder fbb, ChildState c)
        {
            StringOffset name = c.Name == null ? default(StringOffset) : fbb.CreateString(c.Name);
            return ChildInfo.CreateChildInfo(fbb, c.ChildID, c.GirlID, name, c.Sex, c.Attack, c.Intelligence, c.Policy, c.Charm);
        }

        static Offset<BabyChildInfo> BabyChildInfoOf(FlatBufferBuilder fbb, ChildState c)
        {
            Offset<ChildInfo> child = ChildInfoOf(fbb, c);
            Offset<OperationColdingInfo> op = Colding(fbb, c.TimesLimited, c.TimesAvailable, c.AvailableTime);
            return BabyChildInfo.CreateBabyChildInfo(fbb, child, c.Exp, c.Level, op, c.LevelLimit, c.Visit, c.LastVisit);
        }

        static Offset<AdultChildInfo> AdultChildInfoOf(FlatBufferBuilder fbb, ChildState c)
        {
            Offset<ChildInfo> child = ChildInfoOf(fbb, c);
            Offset<ChildInfo> spouse = c.Spouse == null ? default(Offset<ChildInfo>) : ChildInfoOf(fbb, c.Spouse);
            StringOffset father = c.Spouse == null ? default(StringOffset) : fbb.CreateString(c.Spouse.FatherName);
            return AdultChildInfo.CreateAdultChildInfo(fbb, child, c.Status, spouse, c.Spouse == null ? 0 : c.Spouse.FatherID,
                father, c.ProposalTime, c.WeddedTime);
        }

        // ---------------------------------------------------------------- consorts

        /// <summary>GetGirlOperation 0x0330: the visit energy.</summary>
        [Request(0x0330)]
        byte[] GetGirlOperation(ByteBuffer bb, PlayerState p)
        {
            Regain(ref p.GirlTimesAvailable, p.GirlTimesLimited, ref p.GirlAvailableTime);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<OperationColdingInfo> op = Colding(fbb, p.GirlTimesLimited, p.GirlTimesAvailable, p.GirlAvailableTime);
            return Finish(fbb, GetGirlOperationReply.CreateGetGirlOperationReply(fbb, 0, op));
        }

        /// <summary>ApproachesGirl 0x0331 {Type 0 one visit, 1 all energy}: each visit gives a consort (in turn)
        /// 10 skill exp; every second visit brings a child while a seat is free.</summary>
        [Request(0x0331)]
        byte[] ApproachesGirl(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.ApproachesGirl.GetRootAsApproachesGirl(bb).Type;
            Regain(ref p.GirlTimesAvailable, p.GirlTimesLimited, ref p.GirlAvailableTime);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (p.GirlTimesAvailable == 0 || p.Girls.Count == 0)
                return Finish(fbb, ApproachesGirlReply.CreateApproachesGirlReply(fbb, NotEnoughTimes, type));
            int times = type == 1 ? p.GirlTimesAvailable : 1;
            List<uint[]> results = new List<uint[]>();
            ChildState born = null;
            for (int i = 0; i < times; i++)
            {
                GirlState g = p.Girls[p.Approaches % p.Girls.Count];
                p.Approaches++;
                g.SkillExp += 10;
                results.Add(new uint[] { g.GirlID, 10 });
                if (born == null && p.Approaches % 2 == 0 && p.Children.Count(c => !c.Adult) < p.ChildSeatLimit)
                    born = NewChild(p, g.GirlID);
            }
            Spend(ref p.GirlTimesAvailable, p.GirlTimesLimited, ref p.GirlAvailableTime, (ushort)times);
            p.Count(15, (ulong)times);
            if (born != null) p.Count(17, 1);
            Offset<ApproachesGirlResult>[] res = results
                .Select(r => ApproachesGirlResult.CreateApproachesGirlResult(fbb, r[0], 0, r[1])).ToArray();
            VectorOffset vector = ApproachesGirlReply.CreateResultVector(fbb, res);
            Offset<OperationColdingInfo> op = Colding(fbb, p.GirlTimesLimited, p.GirlTimesAvailable, p.GirlAvailableTime);
            Offset<BabyChildInfo> child = born == null ? default(Offset<BabyChildInfo>) : BabyChildInfoOf(fbb, born);
            return Finish(fbb, ApproachesGirlReply.CreateApproachesGirlReply(fbb, 0, type, vector, op, child));
        }

        /// <summary>A newborn of a consort; its stats are added to the player's.</summary>
        static ChildState NewChild(PlayerState p, uint girlId)
        {
            ChildState c = new ChildState { ChildID = p.NextChildID++, GirlID = girlId, Sex = (ushort)(p.NextChildID % 2) };
            p.Children.Add(c);
            return c;
        }

        /// <summary>RecoveryGirlOperation 0x033E: item 26 fills the energy.</summary>
        [Request(0x033E)]
        byte[] RecoveryGirlOperation(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (ItemCount(p, 26) == 0)
                return Finish(fbb, RecoveryGirlOperationReply.CreateRecoveryGirlOperationReply(fbb, NotEnoughItem));
            p.Items[26]--;
            p.GirlTimesAvailable = p.GirlTimesLimited;
            p.GirlAvailableTime = 0;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 26, p.Items[26]);
            Offset<OperationColdingInfo> op = Colding(fbb, p.GirlTimesLimited, p.GirlTimesAvailable, p.GirlAvailableTime);
            return Finish(fbb, RecoveryGirlOperationReply.CreateRecoveryGirlOperationReply(fbb, 0, item, op));
        }

        /// <summary>RewardGirl 0x0337 {GirlID}: greeting for Intimacy×10 diamonds (at most 1000); +1 intimacy,
        /// +10 skill exp.</summary>
        [Request(0x0337)]
        byte[] RewardGirl(ByteBuffer bb, PlayerState p)
        {
            GirlState g = GirlOf(p, GameServer_Player_Messages.RewardGirl.GetRootAsRewardGirl(bb).GirlID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (g == null)
                return Finish(fbb, RewardGirlReply.CreateRewardGirlReply(fbb, 260));
            ulong cost = Math.Min((ulong)g.Intimacy * 10, 1000);
            if (p.Diamond < cost)
                return Finish(fbb, RewardGirlReply.CreateRewardGirlReply(fbb, NotEnoughDiamond));
            p.Diamond -= cost;
            g.Intimacy++;
            g.SkillExp += 10;
            p.Intimacy++;
            Offset<GirlInfo> girl = GirlInfoOf(fbb, g, p);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, RewardGirlReply.CreateRewardGirlReply(fbb, 0, g.Intimacy, girl, PlayerOffset: player));
        }

        /// <summary>RewardItemGirl 0x033D {GirlID, Item}: gifts as the item rows' ClassValue1 says: 111/112 give
        /// 1/5 intimacy, 113/114 1/5 charm.</summary>
        [Request(0x033D)]
        byte[] RewardItemGirl(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RewardItemGirl req = GameServer_Player_Messages.RewardItemGirl.GetRootAsRewardItemGirl(bb);
            GirlState g = GirlOf(p, req.GirlID);
            ItemInfo want = req.Item.Value;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (g == null || want.ItemAmount == 0 || ItemCount(p, want.ItemID) < want.ItemAmount)
                return Finish(fbb, RewardItemGirlReply.CreateRewardItemGirlReply(fbb, NotEnoughItem));
            p.Items[want.ItemID] -= want.ItemAmount;
            uint gain = (uint)want.ItemAmount * (want.ItemID % 2 == 0 ? 5u : 1u);
            if (want.ItemID <= 112) { g.Intimacy += gain; p.Intimacy += gain; }
            else g.Charm += gain;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, want.ItemID, p.Items[want.ItemID]);
            Offset<GirlInfo> girl = GirlInfoOf(fbb, g, p);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, RewardItemGirlReply.CreateRewardItemGirlReply(fbb, 0, item, girl, PlayerOffset: player));
        }

        /// <summary>UpgradeGirlSkill 0x0338 {GirlID, SkillID}: costs the GirlSkillExp row's Consume of skill exp
        /// (100 per level here).</summary>
        [Request(0x0338)]
        byte[] UpgradeGirlSkill(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.UpgradeGirlSkill req = GameServer_Player_Messages.UpgradeGirlSkill.GetRootAsUpgradeGirlSkill(bb);
            GirlState g = GirlOf(p, req.GirlID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            ushort level;
            if (g == null) return Finish(fbb, UpgradeGirlSkillReply.CreateUpgradeGirlSkillReply(fbb, 260));
            g.Skills.TryGetValue(req.SkillID, out level);
            ulong cost = (ulong)Math.Max(1, (int)level) * 100;
            if (g.SkillExp < cost)
                return Finish(fbb, UpgradeGirlSkillReply.CreateUpgradeGirlSkillReply(fbb, NotEnoughItem, req.SkillID));
            g.SkillExp -= cost;
            g.Skills[req.SkillID] = (ushort)(level + 1);
            Offset<GirlInfo> girl = GirlInfoOf(fbb, g, p);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, UpgradeGirlSkillReply.CreateUpgradeGirlSkillReply(fbb, 0, req.SkillID, girl, PlayerOffset: player));
        }

        /// <summary>ChangeGirlTitle 0x033C {GirlID, Title}: confers a title (GirlConferring id).</summary>
        [Request(0x033C)]
        byte[] ChangeGirlTitle(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChangeGirlTitle req = GameServer_Player_Messages.ChangeGirlTitle.GetRootAsChangeGirlTitle(bb);
            GirlState g = GirlOf(p, req.GirlID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (g == null) return Finish(fbb, ChangeGirlTitleReply.CreateChangeGirlTitleReply(fbb, 260));
            g.Title = (ushort)req.Title;
            return Finish(fbb, ChangeGirlTitleReply.CreateChangeGirlTitleReply(fbb, 0, g.GirlID, g.Title));
        }

        /// <summary>ChangeGirlSkin 0x0336 {GirlID, SkinID}.</summary>
        [Request(0x0336)]
        byte[] ChangeGirlSkin(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChangeGirlSkin req = GameServer_Player_Messages.ChangeGirlSkin.GetRootAsChangeGirlSkin(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, ChangeGirlSkinReply.CreateChangeGirlSkinReply(fbb, 0, req.GirlID, (int)req.SkinID));
        }

        // ---------------------------------------------------------------- exile

        /// <summary>GetExiledGirl 0x0332: the exile seats and the price of the next one.</summary>
        [Request(0x0332)]
        byte[] GetExiledGirl(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ExiledGirlInfo>[] seats = p.GirlExileSeats
                .Select(s => ExiledGirlInfo.CreateExiledGirlInfo(fbb, s.Key, (uint)s.Value[0], s.Value[1])).ToArray();
            VectorOffset vector = GetExiledGirlReply.CreateExileListVector(fbb, seats);
            return Finish(fbb, GetExiledGirlReply.CreateGetExiledGirlReply(fbb, 0, p.GirlExileAddCost, vector));
        }

        /// <summary>ExileGirl 0x0333 {ExileID, GirlID}: sends a consort away for three days.</summary>
        [Request(0x0333)]
        byte[] ExileGirl(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ExileGirl req = GameServer_Player_Messages.ExileGirl.GetRootAsExileGirl(bb);
            GirlState g = GirlOf(p, req.GirlID);
            ulong[] seat;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (g == null || !p.GirlExileSeats.TryGetValue(req.ExileID, out seat) || seat[0] != 0 || g.Exiled > GirlNow())
                return Finish(fbb, ExileGirlReply.CreateExileGirlReply(fbb, 777));
            seat[0] = g.GirlID;
            seat[1] = GirlNow() + ExileDays * Day;
            g.Exiled = seat[1];
            Offset<ExiledGirlInfo> info = ExiledGirlInfo.CreateExiledGirlInfo(fbb, req.ExileID, g.GirlID, seat[1]);
            return Finish(fbb, ExileGirlReply.CreateExileGirlReply(fbb, 0, info));
        }

        /// <summary>RecallGirl 0x0334 {ExileID, GirlID}: 10 diamonds per day left.</summary>
        [Request(0x0334)]
        byte[] RecallGirl(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RecallGirl req = GameServer_Player_Messages.RecallGirl.GetRootAsRecallGirl(bb);
            ulong[] seat;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (!p.GirlExileSeats.TryGetValue(req.ExileID, out seat) || seat[0] == 0 || GirlOf(p, (uint)seat[0]) == null)
                return Finish(fbb, RecallGirlReply.CreateRecallGirlReply(fbb, 260));
            ulong left = seat[1] > GirlNow() ? seat[1] - GirlNow() : 0;
            ulong cost = (left + Day - 1) / Day * 10;
            if (p.Diamond < cost)
                return Finish(fbb, RecallGirlReply.CreateRecallGirlReply(fbb, NotEnoughDiamond));
            p.Diamond -= cost;
            GirlState g = GirlOf(p, (uint)seat[0]);
            g.Exiled = 0;
            seat[0] = 0;
            seat[1] = 0;
            return Finish(fbb, RecallGirlReply.CreateRecallGirlReply(fbb, 0, p.Diamond, req.ExileID, g.GirlID));
        }

        /// <summary>AddGirlExileSeat 0x0335: a new seat for the current price; the next costs 100 more.</summary>
        [Request(0x0335)]
        byte[] AddGirlExileSeat(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (p.Diamond < p.GirlExileAddCost)
                return Finish(fbb, AddGirlExileSeatReply.CreateAddGirlExileSeatReply(fbb, NotEnoughDiamond));
            p.Diamond -= p.GirlExileAddCost;
            p.GirlExileAddCost += 100;
            ulong id = p.GirlExileSeats.Keys.Max() + 1;
            p.GirlExileSeats[id] = new ulong[] { 0, 0 };
            return Finish(fbb, AddGirlExileSeatReply.CreateAddGirlExileSeatReply(fbb, 0, p.GirlExileAddCost, p.Diamond, id));
        }

        // ---------------------------------------------------------------- visits

        Offset<OperationColdingInfo> VisitColding(FlatBufferBuilder fbb, PlayerState p)
        {
            return Colding(fbb, p.VisitTimesLimited, p.VisitTimesAvailable, p.VisitAvailableTime);
        }

        /// <summary>GetVisitOperation 0x0339: visit energy, luck and the three luck prices.</summary>
        [Request(0x0339)]
        byte[] GetVisitOperation(ByteBuffer bb, PlayerState p)
        {
            Regain(ref p.VisitTimesAvailable, p.VisitTimesLimited, ref p.VisitAvailableTime);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            VectorOffset costs = GetVisitOperationReply.CreateIncreaseLuckCostVector(fbb, p.LuckCost);
            Offset<OperationColdingInfo> op = VisitColding(fbb, p);
            return Finish(fbb, GetVisitOperationReply.CreateGetVisitOperationReply(fbb, 0, op, p.Luck, costs));
        }

        /// <summary>IncreaseVisitLuck 0x033A {ItemID 1 silver, 2 food, 4 diamonds}: +2 luck with silver or food,
        /// +10 with diamonds, as the luck popup says (at most 100), for the matching price; 769 = diamonds short, 512 = silver or food short.</summary>
        [Request(0x033A)]
        byte[] IncreaseVisitLuck(ByteBuffer bb, PlayerState p)
        {
            uint itemId = GameServer_Player_Messages.IncreaseVisitLuck.GetRootAsIncreaseVisitLuck(bb).ItemID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong left;
            if (itemId == 4)
            {
                if (p.Diamond < p.LuckCost[2]) return Finish(fbb, IncreaseVisitLuckReply.CreateIncreaseVisitLuckReply(fbb, 769));
                left = p.Diamond -= p.LuckCost[2];
            }
            else if (itemId == 2)
            {
                if (p.Food < p.LuckCost[1]) return Finish(fbb, IncreaseVisitLuckReply.CreateIncreaseVisitLuckReply(fbb, NotEnoughTimes));
                left = p.Food -= p.LuckCost[1];
            }
            else
            {
                itemId = 1;
                if (p.Money < p.LuckCost[0]) return Finish(fbb, IncreaseVisitLuckReply.CreateIncreaseVisitLuckReply(fbb, NotEnoughTimes));
                left = p.Money -= p.LuckCost[0];
            }
            p.Luck = (ushort)Math.Min(100, p.Luck + (itemId == 4 ? 10 : 2));
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, itemId, left);
            VectorOffset costs = IncreaseVisitLuckReply.CreateIncreaseLuckCostVector(fbb, p.LuckCost);
            return Finish(fbb, IncreaseVisitLuckReply.CreateIncreaseVisitLuckReply(fbb, 0, item, p.Luck, costs));
        }

        /// <summary>VisitGirl 0x033B {Type 0 one visit, 1 all energy; MinLuck; auto raise with silver/food}: each
        /// visit meets the BuildingVisit rows in turn (event 1 = consort 1, 2 = consort 2). Meeting an owned
        /// consort gives +1 intimacy; a consort not yet met gains 5000 attraction and joins at 10000. Each visit
        /// costs 5 luck; below MinLuck it is raised with silver or food when asked.</summary>
        [Request(0x033B)]
        byte[] VisitGirl(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.VisitGirl req = GameServer_Player_Messages.VisitGirl.GetRootAsVisitGirl(bb);
            Regain(ref p.VisitTimesAvailable, p.VisitTimesLimited, ref p.VisitAvailableTime);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (p.VisitTimesAvailable == 0)
                return Finish(fbb, VisitGirlReply.CreateVisitGirlReply(fbb, NotEnoughTimes));
            int times = req.Type == 1 ? p.VisitTimesAvailable : 1;
            List<uint[]> events = new List<uint[]>();
            for (int i = 0; i < times; i++)
            {
                if (p.Luck < req.MinLuck && req.AutoIncreaseLuck1 != 0 && p.Money >= p.LuckCost[0]) { p.Money -= p.LuckCost[0]; p.Luck += 10; }
                else if (p.Luck < req.MinLuck && req.AutoIncreaseLuck2 != 0 && p.Food >= p.LuckCost[1]) { p.Food -= p.LuckCost[1]; p.Luck += 10; }
                uint eventId = (uint)(p.Visits % 2 + 1);
                p.Visits++;
                p.Luck = (ushort)Math.Max(0, p.Luck - 5);
                GirlState g = GirlOf(p, eventId);
                uint attract;
                if (g != null)
                {
                    g.Intimacy++;
                    p.Intimacy++;
                    attract = 10000;
                }
                else
                {
                    p.GirlAttract.TryGetValue(eventId, out attract);
                    attract += 5000;
                    p.GirlAttract[eventId] = attract;
                    if (attract >= 10000)
                    {
                        g = new GirlState { GirlID = eventId };
                        p.Girls.Add(g);
                    }
                }
                events.Add(new uint[] { eventId, eventId, g == null ? 0 : g.Intimacy, attract });
            }
            Spend(ref p.VisitTimesAvailable, p.VisitTimesLimited, ref p.VisitAvailableTime, (ushort)times);
            p.Count(10, (ulong)times);
            p.Count(16, (ulong)times);   // the daily task's visit type
            Offset<VistitEvent>[] ev = events
                .Select(e => VistitEvent.CreateVistitEvent(fbb, GirlID: e[1], Intimacy: e[2], EventID: e[0], Attract: e[3])).ToArray();
            VectorOffset evVector = VisitGirlReply.CreateEventVector(fbb, ev);
            Offset<OperationColdingInfo> op = VisitColding(fbb, p);
            VectorOffset resources = VisitGirlReply.CreateResourceLeftVector(fbb, new[] { p.Money, p.Food, p.Soldier });
            return Finish(fbb, VisitGirlReply.CreateVisitGirlReply(fbb, 0, evVector, op, req.Type, p.Luck, p.LuckCost[0], resources));
        }

        /// <summary>RecoveryVisitOperation 0x033F: item 27 fills the visit energy.</summary>
        [Request(0x033F)]
        byte[] RecoveryVisitOperation(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (ItemCount(p, 27) == 0)
                return Finish(fbb, RecoveryVisitOperationReply.CreateRecoveryVisitOperationReply(fbb, NotEnoughDiamond));
            p.Items[27]--;
            p.VisitTimesAvailable = p.VisitTimesLimited;
            p.VisitAvailableTime = 0;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 27, p.Items[27]);
            Offset<OperationColdingInfo> op = VisitColding(fbb, p);
            return Finish(fbb, RecoveryVisitOperationReply.CreateRecoveryVisitOperationReply(fbb, 0, item, op));
        }

        // ---------------------------------------------------------------- children

        /// <summary>GetPlayerAllBabyChild 0x0304: the children not yet grown up, the seats and the seat price.</summary>
        [Request(0x0304)]
        byte[] GetPlayerAllBabyChild(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            foreach (ChildState c in p.Children.Where(c => !c.Adult))
                Regain(ref c.TimesAvailable, c.TimesLimited, ref c.AvailableTime);
            Offset<BabyChildInfo>[] babies = p.Children.Where(c => !c.Adult).Select(c => BabyChildInfoOf(fbb, c)).ToArray();
            VectorOffset vector = GetPlayerAllBabyChildReply.CreateChildrenVector(fbb, babies);
            return Finish(fbb, GetPlayerAllBabyChildReply.CreateGetPlayerAllBabyChildReply(fbb, 0, p.ChildAddCost, vector, p.ChildSeatLimit));
        }

        /// <summary>AddChildSeat 0x0350: one more seat for the current price.</summary>
        [Request(0x0350)]
        byte[] AddChildSeat(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (p.Diamond < p.ChildAddCost)
                return Finish(fbb, AddChildSeatReply.CreateAddChildSeatReply(fbb, NotEnoughDiamond));
            p.Diamond -= p.ChildAddCost;
            p.ChildSeatLimit++;
            p.ChildAddCost += 100;
            return Finish(fbb, AddChildSeatReply.CreateAddChildSeatReply(fbb, 0, p.ChildAddCost, p.Diamond, p.ChildSeatLimit));
        }

        /// <summary>ChangeChildName 0x0351 {ChildID, ChildName}: the first name is free, a new one costs 20 diamonds.</summary>
        [Request(0x0351)]
        byte[] ChangeChildName(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ChangeChildName req = GameServer_Player_Messages.ChangeChildName.GetRootAsChangeChildName(bb);
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == req.ChildID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (c == null) return Finish(fbb, ChangeChildNameReply.CreateChangeChildNameReply(fbb, 260));
            ulong cost = string.IsNullOrEmpty(c.Name) ? 0 : p.ChildRenameCost;
            if (p.Diamond < cost)
                return Finish(fbb, ChangeChildNameReply.CreateChangeChildNameReply(fbb, NotEnoughDiamond));
            p.Diamond -= cost;
            c.Name = req.ChildName ?? "";
            StringOffset name = fbb.CreateString(c.Name);
            return Finish(fbb, ChangeChildNameReply.CreateChangeChildNameReply(fbb, 0, c.ChildID, p.Diamond, name));
        }

        /// <summary>TrainChild 0x0352 {ChildID, 0 = all}: each training spends one point and gives 500 exp
        /// (100 a level, up to the level cap) and +5 to each stat a level.</summary>
        [Request(0x0352)]
        byte[] TrainChild(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.TrainChild.GetRootAsTrainChild(bb).ChildID;
            List<ChildState> trained = new List<ChildState>();
            foreach (ChildState c in p.Children.Where(c => !c.Adult && (id == 0 || c.ChildID == id)))
            {
                Regain(ref c.TimesAvailable, c.TimesLimited, ref c.AvailableTime);
                if (c.TimesAvailable == 0 || c.Level >= c.LevelLimit || string.IsNullOrEmpty(c.Name)) continue;
                Spend(ref c.TimesAvailable, c.TimesLimited, ref c.AvailableTime, 1);
                c.Exp += 500;
                while (c.Exp >= 100 && c.Level < c.LevelLimit)
                {
                    c.Exp -= 100;
                    c.Level++;
                    c.Attack += 5; c.Intelligence += 5; c.Policy += 5; c.Charm += 5;
                }
                trained.Add(c);
            }
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (trained.Count == 0)
                return Finish(fbb, TrainChildReply.CreateTrainChildReply(fbb, NotEnoughTimes));
            p.Count(26, (ulong)trained.Count);
            Offset<BabyChildInfo>[] babies = trained.Select(c => BabyChildInfoOf(fbb, c)).ToArray();
            VectorOffset vector = TrainChildReply.CreateChildrenVector(fbb, babies);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, TrainChildReply.CreateTrainChildReply(fbb, 0, vector, 0, player));
        }

        /// <summary>RecoveryChildOperation 0x035A {ChildID, 0 = all}: item 13 fills the training points.</summary>
        [Request(0x035A)]
        byte[] RecoveryChildOperation(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.RecoveryChildOperation.GetRootAsRecoveryChildOperation(bb).ChildID;
            List<ChildState> list = p.Children.Where(c => !c.Adult && (id == 0 || c.ChildID == id)).ToList();
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (ItemCount(p, 13) < (ulong)list.Count || list.Count == 0)
                return Finish(fbb, RecoveryChildOperationReply.CreateRecoveryChildOperationReply(fbb, NotEnoughItem));
            p.Items[13] -= (ulong)list.Count;
            foreach (ChildState c in list) { c.TimesAvailable = c.TimesLimited; c.AvailableTime = 0; }
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 13, p.Items[13]);
            VectorOffset ids = RecoveryChildOperationReply.CreateChildrenVector(fbb, list.Select(c => (uint)c.ChildID).ToArray());
            return Finish(fbb, RecoveryChildOperationReply.CreateRecoveryChildOperationReply(fbb, 0, item, ids));
        }

        /// <summary>TestChild 0x0353 {ChildID}: the exam of a child at its level cap; it grows up.</summary>
        [Request(0x0353)]
        byte[] TestChild(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.TestChild.GetRootAsTestChild(bb).ChildID;
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == id && !x.Adult);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            if (c == null || c.Level < c.LevelLimit)
                return Finish(fbb, TestChildReply.CreateTestChildReply(fbb, 260));
            c.Adult = true;
            Offset<AdultChildInfo> adult = AdultChildInfoOf(fbb, c);
            return Finish(fbb, TestChildReply.CreateTestChildReply(fbb, 0, adult));
        }

        // ---------------------------------------------------------------- marriage

        /// <summary>GetPlayerAllAdultChild 0x0305: the grown-up children.</summary>
        [Request(0x0305)]
        byte[] GetPlayerAllAdultChild(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<AdultChildInfo>[] adults = p.Children.Where(c => c.Adult).Select(c => AdultChildInfoOf(fbb, c)).ToArray();
            VectorOffset vector = GetPlayerAllAdultChildReply.CreateChildrenVector(fbb, adults);
            return Finish(fbb, GetPlayerAllAdultChildReply.CreateGetPlayerAllAdultChildReply(fbb, 0, vector));
        }

        /// <summary>The other families' grown-up children on offer: one of the other sex for each own adult
        /// not married, made once and kept until married or rejected.</summary>
        static void FillOffers(PlayerState p)
        {
            foreach (ChildState c in p.Children.Where(c => c.Adult && c.Status != 3))
            {
                if (p.Offers.Any(o => o.FatherID == 20000 + (uint)c.ChildID)) continue;
                p.Offers.Add(new ChildState
                {
                    ChildID = 1000 + c.ChildID, GirlID = 1, Name = "Lan", Sex = (ushort)(1 - c.Sex), Adult = true,
                    Attack = c.Attack, Intelligence = c.Intelligence, Policy = c.Policy, Charm = c.Charm,
                    FatherID = 20000 + (uint)c.ChildID, FatherName = "Li"
                });
            }
        }

        /// <summary>GetProposal 0x0354 {ChildID: offers for that child, 0 = every offer made to the player}.</summary>
        [Request(0x0354)]
        byte[] GetProposal(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.GetProposal.GetRootAsGetProposal(bb).ChildID;
            FillOffers(p);
            ChildState own = p.Children.FirstOrDefault(c => c.ChildID == id);
            IEnumerable<ChildState> offers = own == null ? p.Offers : p.Offers.Where(o => o.Sex != own.Sex);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<ProposalChildInfo>[] list = offers.Select(o =>
            {
                Offset<ChildInfo> child = ChildInfoOf(fbb, o);
                StringOffset father = fbb.CreateString(o.FatherName);
                return ProposalChildInfo.CreateProposalChildInfo(fbb, child, o.FatherID, father, GirlNow() + Day);
            }).ToArray();
            VectorOffset vector = GetProposalReply.CreateOtherChildrenVector(fbb, list);
            return Finish(fbb, GetProposalReply.CreateGetProposalReply(fbb, 0, vector));
        }

        /// <summary>Pays a proposal or a marriage: the ChildDegree row's 10 diamonds (its item is item 4, diamonds,
        /// too, so both ItemTypes pay the same); false when short.</summary>
        static bool PayMarriage(PlayerState p, ushort itemType)
        {
            if (p.Diamond < 10) return false;
            p.Diamond -= 10;
            return true;
        }

        /// <summary>ProposalRequest 0x0355 {ChildID, OtherPlayerID (0 = all), ItemType}: the child is proposed; 257 = no such
        /// family (the other families are numbered from 20000).</summary>
        [Request(0x0355)]
        byte[] ProposalRequest(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ProposalRequest req = GameServer_Player_Messages.ProposalRequest.GetRootAsProposalRequest(bb);
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == req.ChildID && x.Adult);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (c == null || c.Status != 0 || (req.OtherPlayerID != 0 && req.OtherPlayerID < 20000))
                return Finish(fbb, ProposalRequestReply.CreateProposalRequestReply(fbb, 257));
            if (!PayMarriage(p, req.ItemType)) return Finish(fbb, ProposalRequestReply.CreateProposalRequestReply(fbb, NotEnoughDiamond));
            c.Status = 1;
            c.ProposalTime = GirlNow() + Day;
            Offset<AdultChildInfo> adult = AdultChildInfoOf(fbb, c);
            Offset<ItemInfo> item = DiamondInfo(fbb, p);
            return Finish(fbb, ProposalRequestReply.CreateProposalRequestReply(fbb, 0, adult, item));
        }

        /// <summary>CancelProposalRequest 0x0359 {ChildID}: the proposal is withdrawn and its price returned.</summary>
        [Request(0x0359)]
        byte[] CancelProposalRequest(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.CancelProposalRequest.GetRootAsCancelProposalRequest(bb).ChildID;
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == id && x.Adult);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            if (c == null || c.Status != 1) return Finish(fbb, CancelProposalRequestReply.CreateCancelProposalRequestReply(fbb, 260));
            c.Status = 0;
            c.ProposalTime = 0;
            p.Diamond += 10;
            Offset<AdultChildInfo> adult = AdultChildInfoOf(fbb, c);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 4, 10);
            return Finish(fbb, CancelProposalRequestReply.CreateCancelProposalRequestReply(fbb, 0, adult, item));
        }

        /// <summary>ProposalReject 0x0356 {OtherChildID, 0 = all}: offers turned down are gone.</summary>
        [Request(0x0356)]
        byte[] ProposalReject(ByteBuffer bb, PlayerState p)
        {
            ulong id = GameServer_Player_Messages.ProposalReject.GetRootAsProposalReject(bb).OtherChildID;
            p.Offers.RemoveAll(o => id == 0 || o.ChildID == id);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, ProposalRejectReply.CreateProposalRejectReply(fbb, 0));
        }

        /// <summary>ProposalApprove 0x0357 {ChildID, OtherChildID, ItemType}: the two marry; the spouse's father
        /// becomes an in-law (who sends a letter and a child to visit); 1283 = the sexes don't match.</summary>
        [Request(0x0357)]
        byte[] ProposalApprove(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ProposalApprove req = GameServer_Player_Messages.ProposalApprove.GetRootAsProposalApprove(bb);
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == req.ChildID && x.Adult);
            ChildState o = p.Offers.FirstOrDefault(x => x.ChildID == req.OtherChildID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (c == null || o == null || c.Status == 3) return Finish(fbb, ProposalApproveReply.CreateProposalApproveReply(fbb, 260));
            if (c.Sex == o.Sex) return Finish(fbb, ProposalApproveReply.CreateProposalApproveReply(fbb, 1283));
            if (!PayMarriage(p, req.ItemType)) return Finish(fbb, ProposalApproveReply.CreateProposalApproveReply(fbb, NotEnoughDiamond));
            p.Offers.Remove(o);
            c.Status = 3;
            c.Spouse = o;
            c.WeddedTime = GirlNow();
            if (!p.Relations.Any(r => r.PlayerID == o.FatherID))
            {
                p.Relations.Add(new RelationState
                {
                    PlayerID = o.FatherID, Nickname = o.FatherName, VisitingChildID = o.ChildID + 1000, VisitingChildName = "Yu"
                });
                p.RelationMails.Add(new RelationMailState
                {
                    MailID = p.NextMailID++, RelationID = o.FatherID, SenderID = o.FatherID, Content = "Greetings, in-law!", MailTime = GirlNow()
                });
            }
            Offset<ItemInfo> left = DiamondInfo(fbb, p);
            Offset<AdultChildInfo> adult = AdultChildInfoOf(fbb, c);
            VectorOffset rewards = ProposalApproveReply.CreateItemRewardVector(fbb, new Offset<ItemInfo>[0]);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, ProposalApproveReply.CreateProposalApproveReply(fbb, 0, left, adult, rewards, player));
        }

        /// <summary>GetWeddingNotify 0x0358: weddings made while the player was away (none in this stand-in).</summary>
        [Request(0x0358)]
        byte[] GetWeddingNotify(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            VectorOffset vector = GetWeddingNotifyReply.CreateInfoVector(fbb, new Offset<WeddingInfo>[0]);
            return Finish(fbb, GetWeddingNotifyReply.CreateGetWeddingNotifyReply(fbb, 0, vector));
        }

        // ---------------------------------------------------------------- in-laws

        /// <summary>An in-law as GetPlayerInfo 0x0300 answers for their id (the steward's top panel).</summary>
        public static Offset<PlayerInfo> InLawInfoOf(FlatBufferBuilder fbb, RelationState r)
        {
            StringOffset nickname = fbb.CreateString(r.Nickname);
            StringOffset empty = fbb.CreateString("");
            VectorOffset titles = PlayerInfo.CreateTitleListVector(fbb, new uint[0]);
            return PlayerInfo.CreatePlayerInfo(fbb, PlayerID: r.PlayerID, NicknameOffset: nickname, AvatarOffset: empty, Level: 5,
                TitleListOffset: titles, Attack: r.Attack, Intelligence: r.Intelligence, Policy: r.Policy, Charm: r.Charm,
                GuildNameOffset: empty, StageID: 1);
        }

        /// <summary>RelationGetList 0x0370: the in-laws (WeddedTime >= 10 = come to call).</summary>
        [Request(0x0370)]
        byte[] RelationGetList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            foreach (RelationState r in p.Relations)
                if (r.VisitChildID != 0 && r.ValidTime <= GirlNow()) { r.VisitChildID = 0; r.VisitStatus = 0; r.ValidTime = 0; }
            Offset<RelationInfo>[] list = p.Relations.Select(r =>
            {
                StringOffset name = fbb.CreateString(r.Nickname);
                return RelationInfo.CreateRelationInfo(fbb, r.PlayerID, name, r.WeddedTime, r.RelationValue, r.VisitChildID, r.VisitStatus,
                    r.ValidTime, r.Attack, r.Intelligence, r.Policy, r.Charm);
            }).ToArray();
            VectorOffset vector = RelationGetListReply.CreateRelationVector(fbb, list);
            return Finish(fbb, RelationGetListReply.CreateRelationGetListReply(fbb, 0, vector));
        }

        /// <summary>RelationGetVisitList 0x0371: the in-laws' children come to call.</summary>
        [Request(0x0371)]
        byte[] RelationGetVisitList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<ChildVisitInfo>[] list = p.Relations.Where(r => r.VisitingChildID != 0).Select(r =>
            {
                StringOffset child = fbb.CreateString(r.VisitingChildName);
                StringOffset name = fbb.CreateString(r.Nickname);
                return ChildVisitInfo.CreateChildVisitInfo(fbb, 100, r.VisitingChildID, child, name, r.PlayerID, Day,
                    r.VisitingChildLevelLimit, r.VisitingChildLevel, r.VisitingChildSex);
            }).ToArray();
            VectorOffset vector = RelationGetVisitListReply.CreateVisitVector(fbb, list);
            return Finish(fbb, RelationGetVisitListReply.CreateRelationGetVisitListReply(fbb, 0, vector));
        }

        /// <summary>RelationChildVisit 0x0372 {ChildID, TargetPlayerID}: a daughter goes to study at an in-law's
        /// for a day, for one item 234.</summary>
        [Request(0x0372)]
        byte[] RelationChildVisit(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RelationChildVisit req = GameServer_Player_Messages.RelationChildVisit.GetRootAsRelationChildVisit(bb);
            RelationState r = p.Relations.FirstOrDefault(x => x.PlayerID == req.TargetPlayerID);
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == req.ChildID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (r == null || c == null || r.VisitChildID != 0) return Finish(fbb, RelationChildVisitReply.CreateRelationChildVisitReply(fbb, 260));
            if (ItemCount(p, 234) == 0) return Finish(fbb, RelationChildVisitReply.CreateRelationChildVisitReply(fbb, NotEnoughItem));
            p.Items[234]--;
            r.VisitChildID = c.ChildID;
            r.VisitStatus = 1;
            r.ValidTime = GirlNow() + Day;
            c.Visit = 1;
            c.LastVisit = GirlNow();
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 234, p.Items[234]);
            return Finish(fbb, RelationChildVisitReply.CreateRelationChildVisitReply(fbb, 0, c.ChildID, r.PlayerID, r.ValidTime, item));
        }

        /// <summary>RelationChildCancel 0x0375 {PlayerID}: the daughter comes home; the item comes back.</summary>
        [Request(0x0375)]
        byte[] RelationChildCancel(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.RelationChildCancel.GetRootAsRelationChildCancel(bb).PlayerID;
            RelationState r = p.Relations.FirstOrDefault(x => x.PlayerID == pid);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (r == null || r.VisitChildID == 0) return Finish(fbb, RelationChildCancelReply.CreateRelationChildCancelReply(fbb, 260));
            ChildState c = p.Children.FirstOrDefault(x => x.ChildID == r.VisitChildID);
            if (c != null) c.Visit = 0;
            ulong childId = r.VisitChildID;
            r.VisitChildID = 0; r.VisitStatus = 0; r.ValidTime = 0;
            p.Items[234] = ItemCount(p, 234) + 1;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 234, 1);
            return Finish(fbb, RelationChildCancelReply.CreateRelationChildCancelReply(fbb, 0, pid, (uint)childId, item));
        }

        /// <summary>RelationChildReject 0x0373 {PlayerID, 0 = all}: visiting children sent home.</summary>
        [Request(0x0373)]
        byte[] RelationChildReject(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.RelationChildReject.GetRootAsRelationChildReject(bb).PlayerID;
            foreach (RelationState r in p.Relations.Where(r => pid == 0 || r.PlayerID == pid)) r.VisitingChildID = 0;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            return Finish(fbb, RelationChildRejectReply.CreateRelationChildRejectReply(fbb, 0, pid));
        }

        /// <summary>RelationChildApprove 0x0374 {PlayerID, GirlID}: a consort receives the visiting child; she
        /// gains charm by the child's stats (Attrib) and the relation grows.</summary>
        [Request(0x0374)]
        byte[] RelationChildApprove(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RelationChildApprove req = GameServer_Player_Messages.RelationChildApprove.GetRootAsRelationChildApprove(bb);
            RelationState r = p.Relations.FirstOrDefault(x => x.PlayerID == req.PlayerID && x.VisitingChildID != 0);
            GirlState g = GirlOf(p, req.GirlID);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (r == null || g == null) return Finish(fbb, RelationChildApproveReply.CreateRelationChildApproveReply(fbb, 260));
            uint attrib = 10;
            g.Charm += attrib;
            r.RelationValue += 10;
            r.VisitingChildID = 0;
            return Finish(fbb, RelationChildApproveReply.CreateRelationChildApproveReply(fbb, 0, r.PlayerID, g.GirlID, attrib));
        }

        /// <summary>RelationGetMailList 0x0380 {PlayerID}: the letters exchanged with that in-law.</summary>
        [Request(0x0380)]
        byte[] RelationGetMailList(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.RelationGetMailList.GetRootAsRelationGetMailList(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<RelationMailInfo>[] list = p.RelationMails.Where(m => m.RelationID == pid).Select(m =>
            {
                StringOffset content = fbb.CreateString(m.Content);
                return RelationMailInfo.CreateRelationMailInfo(fbb, m.MailTime, m.SenderID, 1, m.MailID, content);
            }).ToArray();
            VectorOffset vector = RelationGetMailListReply.CreateMailVector(fbb, list);
            return Finish(fbb, RelationGetMailListReply.CreateRelationGetMailListReply(fbb, 0, vector));
        }

        /// <summary>RelationSendMail 0x0381 {PlayerID, Content}: a letter to an in-law; 261 = empty letter.</summary>
        [Request(0x0381)]
        byte[] RelationSendMail(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RelationSendMail req = GameServer_Player_Messages.RelationSendMail.GetRootAsRelationSendMail(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (!p.Relations.Any(r => r.PlayerID == req.PlayerID) || string.IsNullOrEmpty(req.Content))
                return Finish(fbb, RelationSendMailReply.CreateRelationSendMailReply(fbb, 261));
            p.RelationMails.Add(new RelationMailState
            {
                MailID = p.NextMailID++, RelationID = req.PlayerID, SenderID = p.PlayerID, Content = req.Content, MailTime = GirlNow()
            });
            return Finish(fbb, RelationSendMailReply.CreateRelationSendMailReply(fbb, 0));
        }
    }
}
