// Stand-in for the game's game server: heroes (see Server.cs): roster, training (level, rank, skill,
// quality, halo, skin), exile estate, college seats, activity hero exchange. Refusals use the RetCodes
// PropHero tells apart: 260 no such hero, 769 not enough silver, 771 level cap, 772 not enough skill exp,
// 773 not enough book exp, 774 not enough items, 775 not enough diamonds, 776 seat or condition not met,
// 1280 at the cap / no more seats, 1281 aura at max level.
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>GetPlayerAllHero 0x0302: the whole roster (PropHero.UpdateMyHeros).</summary>
        [Request(0x0302)]
        byte[] GetPlayerAllHero(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<HeroInfo>[] heroes = p.Heroes.Select(h => HeroInfoOf(fbb, h)).ToArray();
            VectorOffset vector = GetPlayerAllHeroReply.CreateHerosVector(fbb, heroes);
            return Finish(fbb, GetPlayerAllHeroReply.CreateGetPlayerAllHeroReply(fbb, HerosOffset: vector));
        }

        /// <summary>One hero as PropHero.UpdateOneHero reads it (attribute lists are summed by the client; their four
        /// parts, as UI_HeroAttributeAlert shows them: talents, potions, consorts, auras).</summary>
        public static Offset<HeroInfo> HeroInfoOf(FlatBufferBuilder fbb, HeroState h)
        {
            Offset<HeroQualityInfo>[] qualities = h.Qualities
                .Select(q => HeroQualityInfo.CreateHeroQualityInfo(fbb, QuaID: q.Key, QuaLevel: q.Value, QuaValue: q.Value)).ToArray();
            VectorOffset quality = HeroInfo.CreateQualityVector(fbb, qualities);
            VectorOffset attack = HeroInfo.CreateAttackVector(fbb, new[] { h.Attack, 0UL, 0UL, 0UL });
            VectorOffset intelligence = HeroInfo.CreateIntelligenceVector(fbb, new[] { h.Intelligence, 0UL, 0UL, 0UL });
            VectorOffset policy = HeroInfo.CreatePolicyVector(fbb, new[] { h.Policy, 0UL, 0UL, 0UL });
            VectorOffset charm = HeroInfo.CreateCharmVector(fbb, new[] { h.Charm, 0UL, 0UL, 0UL });
            VectorOffset halo = HeroInfo.CreateHaloVector(fbb, h.Halo.ToArray());
            VectorOffset skill = HeroInfo.CreateSkillVector(fbb, h.Skills.ToArray());
            VectorOffset skins = HeroInfo.CreateSkinListVector(fbb, h.SkinList.ToArray());
            return HeroInfo.CreateHeroInfo(fbb, HeroID: h.HeroID, Level: h.Level, Exp: h.Exp, Exiled: h.Exiled, QuaExp: h.QuaExp,
                SkillExp: h.SkillExp, Power: h.Attack + h.Intelligence + h.Policy + h.Charm, RankID: h.RankID, SkinID: h.SkinID,
                AttackOffset: attack, IntelligenceOffset: intelligence, PolicyOffset: policy, CharmOffset: charm,
                HaloOffset: halo, SkillOffset: skill, SkinListOffset: skins, QualityOffset: quality);
        }

        public const uint NO_HERO = 260, NO_MONEY = 769, LEVEL_CAP = 771, NO_SKILL_EXP = 772, NO_BOOK_EXP = 773,
            NO_ITEM = 774, NO_DIAMOND = 775, NOT_MET = 776, AT_CAP = 1280, HALO_MAX = 1281;

        static ulong ItemCount(PlayerState p, int id) { ulong n; return p.Items.TryGetValue((uint)id, out n) ? n : 0; }

        /// <summary>Attribute of a quality type (1 attack, 2 intelligence, 3 policy, 4 charm) grows by n.</summary>
        static void Grow(HeroState h, int quaType, ulong n)
        {
            if (quaType == 1) h.Attack += n;
            else if (quaType == 2) h.Intelligence += n;
            else if (quaType == 3) h.Policy += n;
            else if (quaType == 4) h.Charm += n;
        }

        /// <summary>UpgradeHeroLevel 0x0310 {HeroID, UpgradeTo}: each level costs its HeroExp row in silver
        /// (less the exp already had), up to the rank's HeroMaxLv; each attribute grows by 2 x its quality level.</summary>
        [Request(0x0310)]
        byte[] UpgradeHeroLevel(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.UpgradeHeroLevel.GetRootAsUpgradeHeroLevel(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            HeroState h = p.Hero(req.HeroID);
            if (h == null) return Finish(fbb, UpgradeHeroLevelReply.CreateUpgradeHeroLevelReply(fbb, NO_HERO));
            int max = HeroTables.Rank[(int)h.RankID].HeroMaxLv;
            int to = System.Math.Min(req.UpgradeTo, max);
            if (h.Level >= max) return Finish(fbb, UpgradeHeroLevelReply.CreateUpgradeHeroLevelReply(fbb, LEVEL_CAP));
            ulong cost = 0;
            for (int lv = h.Level; lv < to; lv++) cost += HeroTables.Exp.TryGetValue(lv, out HeroExpConfig e) ? e.Exp : 0;
            cost -= System.Math.Min(cost, h.Exp);
            if (p.Money < cost) return Finish(fbb, UpgradeHeroLevelReply.CreateUpgradeHeroLevelReply(fbb, NO_MONEY));
            p.Count(42, (ulong)(to - h.Level));
            p.Money -= cost;
            foreach (var q in h.Qualities) Grow(h, HeroTables.Qua[(int)q.Key].QuaType, 2UL * q.Value * (ulong)(to - h.Level));
            h.Level = (ushort)to;
            h.Exp = 0;
            Offset<HeroInfo> hero = HeroInfoOf(fbb, h);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, UpgradeHeroLevelReply.CreateUpgradeHeroLevelReply(fbb, 0, 0, hero, player));
        }

        /// <summary>UpgradeHeroRank 0x0311 {HeroID}: at the rank's level cap, takes the rank's items and
        /// raises the rank; gives 100 book exp (QuaExp). The reply's items are the new counts.</summary>
        [Request(0x0311)]
        byte[] UpgradeHeroRank(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.UpgradeHeroRank.GetRootAsUpgradeHeroRank(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            HeroState h = p.Hero(req.HeroID);
            if (h == null) return Finish(fbb, UpgradeHeroRankReply.CreateUpgradeHeroRankReply(fbb, NO_HERO));
            RankConfig rank = HeroTables.Rank[(int)h.RankID];
            if (!HeroTables.Rank.ContainsKey((int)h.RankID + 1)) return Finish(fbb, UpgradeHeroRankReply.CreateUpgradeHeroRankReply(fbb, AT_CAP));
            if (h.Level < rank.HeroMaxLv) return Finish(fbb, UpgradeHeroRankReply.CreateUpgradeHeroRankReply(fbb, LEVEL_CAP));
            var cost = new[] { (rank.ItemId1, rank.Number1), (rank.ItemId2, rank.Number2), (rank.ItemId3, rank.Number3) }.Where(c => c.Item1 > 0 && c.Item2 > 0).ToList();
            if (cost.Any(c => ItemCount(p, c.Item1) < (ulong)c.Item2)) return Finish(fbb, UpgradeHeroRankReply.CreateUpgradeHeroRankReply(fbb, NO_ITEM));
            foreach (var c in cost) p.Items[(uint)c.Item1] -= (ulong)c.Item2;
            h.RankID++;
            const uint quaExp = 100;
            h.QuaExp += quaExp;
            VectorOffset items = UpgradeHeroRankReply.CreateItemVector(fbb, cost.Select(c => ItemInfo.CreateItemInfo(fbb, (uint)c.Item1, p.Items[(uint)c.Item1])).ToArray());
            return Finish(fbb, UpgradeHeroRankReply.CreateUpgradeHeroRankReply(fbb, 0, h.HeroID, items, quaExp, h.RankID));
        }

        /// <summary>UpgradeHeroSkill 0x0312 {HeroID, SkillID}: pays the skill's Consume in skill exp and
        /// replaces it with its NextId.</summary>
        [Request(0x0312)]
        byte[] UpgradeHeroSkill(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.UpgradeHeroSkill.GetRootAsUpgradeHeroSkill(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            HeroState h = p.Hero(req.HeroID);
            int at = h == null ? -1 : h.Skills.IndexOf(req.SkillID);
            if (at < 0) return Finish(fbb, UpgradeHeroSkillReply.CreateUpgradeHeroSkillReply(fbb, NO_HERO));
            SkillConfig skill = HeroTables.Skill[(int)req.SkillID];
            if (skill.NextId == 0 || skill.Consume <= 0) return Finish(fbb, UpgradeHeroSkillReply.CreateUpgradeHeroSkillReply(fbb, AT_CAP));
            if (h.SkillExp < (ulong)skill.Consume) return Finish(fbb, UpgradeHeroSkillReply.CreateUpgradeHeroSkillReply(fbb, NO_SKILL_EXP));
            h.SkillExp -= (ulong)skill.Consume;
            h.Skills[at] = (uint)skill.NextId;
            Offset<HeroInfo> hero = HeroInfoOf(fbb, h);
            return Finish(fbb, UpgradeHeroSkillReply.CreateUpgradeHeroSkillReply(fbb, 0, hero, (uint)skill.NextId));
        }

        /// <summary>UpgradeHeroQua 0x0313 {HeroID, QuaID, Way}: raises one quality a level, up to the rank's
        /// QuaMaxLv. Way 1 takes ItemId1 and succeeds with chance Value/10000 (Result 0 = failed, item spent);
        /// way 2 pays BookExp of book exp; way 3 takes ItemId2.</summary>
        [Request(0x0313)]
        byte[] UpgradeHeroQua(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.UpgradeHeroQua.GetRootAsUpgradeHeroQua(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            HeroState h = p.Hero(req.HeroID);
            if (h == null || !h.Qualities.ContainsKey(req.QuaID)) return Finish(fbb, UpgradeHeroQuaReply.CreateUpgradeHeroQuaReply(fbb, NO_HERO));
            QualificationsConfig qua = HeroTables.Qua[(int)req.QuaID];
            QuaLvUpConfig up = HeroTables.QuaLvUp.First(u => u.QuaType == qua.QuaType && u.QuaStar == qua.Star);
            if (h.Qualities[req.QuaID] >= HeroTables.Rank[(int)h.RankID].QuaMaxLv) return Finish(fbb, UpgradeHeroQuaReply.CreateUpgradeHeroQuaReply(fbb, AT_CAP));
            int itemId = req.Way == 1 ? up.ItemId1 : req.Way == 3 ? up.ItemId2 : 0;
            int number = req.Way == 1 ? up.Number1 : req.Way == 3 ? up.Number2 : 0;
            bool success = true;
            if (req.Way == 2)
            {
                if (h.QuaExp < up.BookExp) return Finish(fbb, UpgradeHeroQuaReply.CreateUpgradeHeroQuaReply(fbb, NO_BOOK_EXP));
                h.QuaExp -= (uint)up.BookExp;
            }
            else
            {
                if (itemId == 0 || ItemCount(p, itemId) < (ulong)number) return Finish(fbb, UpgradeHeroQuaReply.CreateUpgradeHeroQuaReply(fbb, NO_ITEM));
                p.Items[(uint)itemId] -= (ulong)number;
                if (req.Way == 1) success = new System.Random().Next(10000) < up.Value;
            }
            if (success && req.Way == 1) p.Count(43, 1);
            if (success)
            {
                h.Qualities[req.QuaID]++;
                Grow(h, qua.QuaType, 2UL * h.Level * (ulong)qua.Star);
            }
            Offset<ItemInfo> item = itemId == 0 ? default(Offset<ItemInfo>) : ItemInfo.CreateItemInfo(fbb, (uint)itemId, p.Items[(uint)itemId]);
            Offset<HeroInfo> hero = HeroInfoOf(fbb, h);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, UpgradeHeroQuaReply.CreateUpgradeHeroQuaReply(fbb, 0, hero, item, player, req.QuaID, req.Way, (ushort)(success ? 1 : 0)));
        }

        /// <summary>UpgradeHeroHalo 0x0314 {HeroID, HaloID}: replaces the aura with its NextLv. Its LvUpCondition
        /// must hold: 1 = hero level 10 or more, 2 = Value4 of item Value3 (taken). The reply names the aura
        /// upgraded (UI_HeroHaloUpAlert shows it and its NextLv).</summary>
        [Request(0x0314)]
        byte[] UpgradeHeroHalo(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.UpgradeHeroHalo.GetRootAsUpgradeHeroHalo(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            HeroState h = p.Hero(req.HeroID);
            int at = h == null ? -1 : h.Halo.IndexOf(req.HaloID);
            if (at < 0) return Finish(fbb, UpgradeHeroHaloReply.CreateUpgradeHeroHaloReply(fbb, NO_HERO));
            HaloConfig halo = HeroTables.Halo[(int)req.HaloID];
            if (halo.NextLv == 0) return Finish(fbb, UpgradeHeroHaloReply.CreateUpgradeHeroHaloReply(fbb, HALO_MAX));
            if (halo.LvUpCondition == 1 && h.Level < 10) return Finish(fbb, UpgradeHeroHaloReply.CreateUpgradeHeroHaloReply(fbb, NOT_MET));
            Offset<ItemInfo> item = default(Offset<ItemInfo>);
            if (halo.LvUpCondition == 2)
            {
                if (ItemCount(p, halo.Value3) < (ulong)halo.Value4) return Finish(fbb, UpgradeHeroHaloReply.CreateUpgradeHeroHaloReply(fbb, NO_ITEM));
                p.Items[(uint)halo.Value3] -= (ulong)halo.Value4;
                item = ItemInfo.CreateItemInfo(fbb, (uint)halo.Value3, p.Items[(uint)halo.Value3]);
            }
            h.Halo[at] = (uint)halo.NextLv;
            Offset<HeroInfo> hero = HeroInfoOf(fbb, h);
            Offset<PlayerInfo> player = PlayerInfoOf(fbb, p);
            return Finish(fbb, UpgradeHeroHaloReply.CreateUpgradeHeroHaloReply(fbb, 0, req.HaloID, item, hero, player));
        }

        /// <summary>ChangeHeroSkin 0x031D {HeroID, SkinID}: 0 (the hero's own look) or a skin owned.</summary>
        [Request(0x031D)]
        byte[] ChangeHeroSkin(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.ChangeHeroSkin.GetRootAsChangeHeroSkin(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            HeroState h = p.Hero(req.HeroID);
            if (h == null) return Finish(fbb, ChangeHeroSkinReply.CreateChangeHeroSkinReply(fbb, NO_HERO));
            if (req.SkinID != 0 && !h.SkinList.Contains(req.SkinID)) return Finish(fbb, ChangeHeroSkinReply.CreateChangeHeroSkinReply(fbb, NOT_MET));
            h.SkinID = req.SkinID;
            return Finish(fbb, ChangeHeroSkinReply.CreateChangeHeroSkinReply(fbb, 0, h.HeroID, h.SkinID));
        }

        // ---- exile estate ----

        /// <summary>GetExiledHero 0x0315: the seats (HeroID 0 = empty, ExileTime = when the exile ends) and
        /// the price of the next seat.</summary>
        [Request(0x0315)]
        byte[] GetExiledHero(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            VectorOffset list = GetExiledHeroReply.CreateExileListVector(fbb, p.ExileSeats
                .Select(s => ExiledHeroInfo.CreateExiledHeroInfo(fbb, s.Key, s.Value.HeroID, s.Value.EndTime)).ToArray());
            return Finish(fbb, GetExiledHeroReply.CreateGetExiledHeroReply(fbb, 0, p.ExileSeatCost, list));
        }

        /// <summary>ExileHero 0x0316 {ExileID, HeroID}: puts a hero that is not exiled and not studying in an
        /// empty seat for ExileSeconds.</summary>
        [Request(0x0316)]
        byte[] ExileHero(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.ExileHero.GetRootAsExileHero(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            HeroState h = p.Hero(req.HeroID);
            Seat seat;
            if (h == null) return Finish(fbb, ExileHeroReply.CreateExileHeroReply(fbb, NO_HERO));
            if (!p.ExileSeats.TryGetValue((uint)req.ExileID, out seat) || seat.HeroID != 0 || h.Exiled != 0
                || p.LearningSeats.Values.Any(s => s.HeroID == h.HeroID))
                return Finish(fbb, ExileHeroReply.CreateExileHeroReply(fbb, NOT_MET));
            seat.HeroID = h.HeroID;
            seat.EndTime = h.Exiled = PlayerState.Now() + p.ExileSeconds;
            Offset<ExiledHeroInfo> info = ExiledHeroInfo.CreateExiledHeroInfo(fbb, req.ExileID, h.HeroID, seat.EndTime);
            return Finish(fbb, ExileHeroReply.CreateExileHeroReply(fbb, 0, info));
        }

        /// <summary>RecallHero 0x0317 {ExileID, HeroID}: frees the seat; before the exile ends it costs 100
        /// diamonds for each day (begun) left.</summary>
        [Request(0x0317)]
        byte[] RecallHero(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.RecallHero.GetRootAsRecallHero(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Seat seat;
            if (!p.ExileSeats.TryGetValue((uint)req.ExileID, out seat) || seat.HeroID == 0 || seat.HeroID != req.HeroID)
                return Finish(fbb, RecallHeroReply.CreateRecallHeroReply(fbb, NO_HERO));
            ulong now = PlayerState.Now();
            ulong cost = seat.EndTime > now ? (seat.EndTime - now + 86399) / 86400 * 100 : 0;
            if (p.Diamond < cost) return Finish(fbb, RecallHeroReply.CreateRecallHeroReply(fbb, NO_DIAMOND));
            p.Diamond -= cost;
            p.Hero(seat.HeroID).Exiled = 0;
            seat.HeroID = 0;
            seat.EndTime = 0;
            return Finish(fbb, RecallHeroReply.CreateRecallHeroReply(fbb, 0, p.Diamond, req.ExileID, req.HeroID));
        }

        /// <summary>AddHeroExileSeat 0x0318: buys one more seat (ExileSeatCost diamonds, up to MaxSeats).</summary>
        [Request(0x0318)]
        byte[] AddHeroExileSeat(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (p.ExileSeats.Count >= p.MaxSeats) return Finish(fbb, AddHeroExileSeatReply.CreateAddHeroExileSeatReply(fbb, AT_CAP));
            if (p.Diamond < p.ExileSeatCost) return Finish(fbb, AddHeroExileSeatReply.CreateAddHeroExileSeatReply(fbb, NO_DIAMOND));
            p.Diamond -= p.ExileSeatCost;
            uint id = p.ExileSeats.Keys.Max() + 1;
            p.ExileSeats[id] = new Seat();
            if (p.ExileSeats.Count >= p.MaxSeats) p.ExileSeatCost = 0;
            return Finish(fbb, AddHeroExileSeatReply.CreateAddHeroExileSeatReply(fbb, 0, p.ExileSeatCost, p.Diamond, id));
        }

        // ---- college ----

        static Offset<HeroLearningInfo> LearningInfoOf(FlatBufferBuilder fbb, uint id, Seat s)
        {
            return HeroLearningInfo.CreateHeroLearningInfo(fbb, id, s.HeroID, s.EndTime);
        }

        /// <summary>GetLearningHero 0x0319: the college seats (LearningTime = when the study ends) and the
        /// price of the next seat.</summary>
        [Request(0x0319)]
        byte[] GetLearningHero(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            VectorOffset list = GetLearningHeroReply.CreateLearningListVector(fbb, p.LearningSeats.Select(s => LearningInfoOf(fbb, s.Key, s.Value)).ToArray());
            return Finish(fbb, GetLearningHeroReply.CreateGetLearningHeroReply(fbb, 0, p.LearningSeatCost, list));
        }

        /// <summary>Seats a hero that is not exiled and not studying in an empty college seat; the RetCode.</summary>
        static uint StartLearning(PlayerState p, uint seatId, uint heroId)
        {
            HeroState h = p.Hero(heroId);
            Seat seat;
            if (h == null) return NO_HERO;
            if (!p.LearningSeats.TryGetValue(seatId, out seat) || seat.HeroID != 0 || h.Exiled != 0
                || p.LearningSeats.Values.Any(s => s.HeroID == heroId))
                return NOT_MET;
            seat.HeroID = heroId;
            seat.EndTime = PlayerState.Now() + p.LearningSeconds;
            return 0;
        }

        /// <summary>StartHeroLearning 0x031A {LearningInfo {LearningID, HeroID}}.</summary>
        [Request(0x031A)]
        byte[] StartHeroLearning(ByteBuffer bb, PlayerState p)
        {
            HeroLearningInfo info = GameServer_Player_Messages.StartHeroLearning.GetRootAsStartHeroLearning(bb).LearningInfo.Value;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            uint ret = StartLearning(p, info.LearningID, info.HeroID);
            if (ret != 0) return Finish(fbb, StartHeroLearningReply.CreateStartHeroLearningReply(fbb, ret));
            p.Count(12, 1);
            return Finish(fbb, StartHeroLearningReply.CreateStartHeroLearningReply(fbb, 0, LearningInfoOf(fbb, info.LearningID, p.LearningSeats[info.LearningID])));
        }

        /// <summary>StartAllHeroLearning 0x031E {LearningInfo[]}: seats each pair that can be seated.</summary>
        [Request(0x031E)]
        byte[] StartAllHeroLearning(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.StartAllHeroLearning.GetRootAsStartAllHeroLearning(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            var started = new List<uint>();
            for (int i = 0; i < req.LearningInfoLength; i++)
            {
                HeroLearningInfo info = req.LearningInfo(i).Value;
                if (StartLearning(p, info.LearningID, info.HeroID) == 0) started.Add(info.LearningID);
            }
            if (started.Count == 0) return Finish(fbb, StartAllHeroLearningReply.CreateStartAllHeroLearningReply(fbb, NOT_MET));
            p.Count(12, (ulong)started.Count);
            VectorOffset list = StartAllHeroLearningReply.CreateLearningInfoVector(fbb, started.Select(id => LearningInfoOf(fbb, id, p.LearningSeats[id])).ToArray());
            return Finish(fbb, StartAllHeroLearningReply.CreateStartAllHeroLearningReply(fbb, 0, list));
        }

        /// <summary>Ends a finished study: the hero gains LearningQuaExp book exp and LearningSkillExp skill exp.</summary>
        static Offset<HeroLearningEndInfo> EndLearning(FlatBufferBuilder fbb, PlayerState p, uint seatId)
        {
            Seat seat = p.LearningSeats[seatId];
            HeroState h = p.Hero(seat.HeroID);
            h.QuaExp += p.LearningQuaExp;
            h.SkillExp += p.LearningSkillExp;
            uint heroId = seat.HeroID;
            seat.HeroID = 0;
            seat.EndTime = 0;
            return HeroLearningEndInfo.CreateHeroLearningEndInfo(fbb, heroId, seatId, 0, p.LearningQuaExp, p.LearningSkillExp);
        }

        static bool Finished(Seat s) { return s.HeroID != 0 && s.EndTime <= PlayerState.Now(); }

        /// <summary>EndHeroLearning 0x031B {LearningID, HeroID}: only once the study has ended.</summary>
        [Request(0x031B)]
        byte[] EndHeroLearning(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.EndHeroLearning.GetRootAsEndHeroLearning(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Seat seat;
            if (!p.LearningSeats.TryGetValue((uint)req.LearningID, out seat) || seat.HeroID != req.HeroID || seat.HeroID == 0)
                return Finish(fbb, EndHeroLearningReply.CreateEndHeroLearningReply(fbb, NO_HERO));
            if (!Finished(seat)) return Finish(fbb, EndHeroLearningReply.CreateEndHeroLearningReply(fbb, NOT_MET));
            Offset<HeroLearningEndInfo> end = EndLearning(fbb, p, (uint)req.LearningID);
            return Finish(fbb, EndHeroLearningReply.CreateEndHeroLearningReply(fbb, 0, end));
        }

        /// <summary>EndAllHeroLearning 0x031F: ends every finished study.</summary>
        [Request(0x031F)]
        byte[] EndAllHeroLearning(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<HeroLearningEndInfo>[] ends = p.LearningSeats.Where(s => Finished(s.Value)).Select(s => s.Key).ToList()
                .Select(id => EndLearning(fbb, p, id)).ToArray();
            VectorOffset list = EndAllHeroLearningReply.CreateReplyVector(fbb, ends);
            return Finish(fbb, EndAllHeroLearningReply.CreateEndAllHeroLearningReply(fbb, 0, list));
        }

        /// <summary>AddHeroLearningSeat 0x031C: buys one more college seat (LearningSeatCost diamonds, up to MaxSeats).</summary>
        [Request(0x031C)]
        byte[] AddHeroLearningSeat(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (p.LearningSeats.Count >= p.MaxSeats) return Finish(fbb, AddHeroLearningSeatReply.CreateAddHeroLearningSeatReply(fbb, AT_CAP));
            if (p.Diamond < p.LearningSeatCost) return Finish(fbb, AddHeroLearningSeatReply.CreateAddHeroLearningSeatReply(fbb, NO_DIAMOND));
            p.Diamond -= p.LearningSeatCost;
            uint id = p.LearningSeats.Keys.Max() + 1;
            p.LearningSeats[id] = new Seat();
            if (p.LearningSeats.Count >= p.MaxSeats) p.LearningSeatCost = 0;
            return Finish(fbb, AddHeroLearningSeatReply.CreateAddHeroLearningSeatReply(fbb, 0, id, p.Diamond, p.LearningSeatCost));
        }

        // ---- activity hero exchange ----

        /// <summary>ActivityHeroExchangeGetInfo 0x2130 {ActivityID}: open now, for seven days.</summary>
        [Request(0x2130)]
        byte[] ActivityHeroExchangeGetInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            ulong now = PlayerState.Now();
            return Finish(fbb, ActivityHeroExchangeGetInfoReply.CreateActivityHeroExchangeGetInfoReply(fbb, 0, now + 7 * 86400, now - 3600));
        }

        /// <summary>ActivityHeroExchange 0x2131 {ActivityID, HeroID}: takes the hero's ActivityHeroList price
        /// and gives the hero; the reply carries the hero and the item's new count.</summary>
        [Request(0x2131)]
        byte[] ActivityHeroExchange(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.ActivityHeroExchange.GetRootAsActivityHeroExchange(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            ActivityHeroListConfig conf;
            if (!HeroTables.ExchangeHero.TryGetValue((int)req.HeroID, out conf) || p.Hero(req.HeroID) != null)
                return Finish(fbb, ActivityHeroExchangeReply.CreateActivityHeroExchangeReply(fbb, NOT_MET));
            if (ItemCount(p, conf.ItemId) < (ulong)conf.Number) return Finish(fbb, ActivityHeroExchangeReply.CreateActivityHeroExchangeReply(fbb, NO_ITEM));
            p.Items[(uint)conf.ItemId] -= (ulong)conf.Number;
            HeroState h = new HeroState { HeroID = req.HeroID };
            p.Heroes.Add(h);
            p.Count(4, 1);
            Offset<HeroInfo> hero = HeroInfoOf(fbb, h);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, (uint)conf.ItemId, p.Items[(uint)conf.ItemId]);
            return Finish(fbb, ActivityHeroExchangeReply.CreateActivityHeroExchangeReply(fbb, 0, hero, item));
        }
    }
}
