// Stand-in for the game's game server: the campaign, the world boss dungeon and its score shop and
// board (see Server.cs; state in StageState.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>RetCode of RecoveryHeroAct/AttackBoss/PlayStage without the item or hero they need
        /// (PropStage shows lang 881 for it on a revive).</summary>
        public const uint ITEM_NOT_ENOUGH_REVIVE = 1284;
        /// <summary>ErrorCode.ItemNotEnough / ShopSoldOut (PropItem's purchase messages 719 / 867).</summary>
        public const uint SHOP_ITEM_NOT_ENOUGH = 805;
        public const uint SHOP_SOLD_OUT = 801;
        /// <summary>The revive item (UI_LevelHeroSelect checks item 13).</summary>
        public const uint REVIVE_ITEM = 13;
        /// <summary>Score ids of the shop replies: the alliance contribution and the dungeon score.</summary>
        public const uint GUILD_SCORE_ID = 2;
        public const uint FUBEN_SCORE_ID = 3;
        /// <summary>Board ids: the dungeon damage board (UI_FuBenFight/UI_FuBenRank) and the alliance board.</summary>
        public const ushort RANK_FUBEN = 11006;
        public const ushort RANK_GUILD = 12001;


        /// <summary>GetStage 0x0401: the current stage, sub-stage and enemies left, and the heroes for its boss.</summary>
        [Request(0x0401)]
        byte[] GetStage(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            VectorOffset heroes = GetStageReply.CreateAvailableHerosVector(fbb, p.StageHeroes.ToArray());
            VectorOffset none = GetStageReply.CreateUnrecoverableVector(fbb, new uint[0]);
            return Finish(fbb, GetStageReply.CreateGetStageReply(fbb, EnemyLeft: p.EnemyLeft, SubStage: p.SubStage, StageID: p.StageID,
                AvailableHerosOffset: heroes, UnrecoverableOffset: none));
        }

        /// <summary>PlayStage 0x0402 {StageID = hero id on the boss stage, 0 otherwise}. A normal stage:
        /// the soldiers fight the sub-stage's enemies; with at least as many soldiers the enemies fall
        /// for half their number in losses, else the soldiers all fall and take as many enemies with
        /// them. The boss stage: the hero strikes for 50 times its four attributes and must be revived
        /// before striking again. A cleared sub-stage gives money and exp and moves on (after the 8th,
        /// to the next stage with a prisoner); the last boss, once beaten, stands again at full HP.</summary>
        [Request(0x0402)]
        byte[] PlayStage(ByteBuffer bb, PlayerState p)
        {
            uint heroId = GameServer_Player_Messages.PlayStage.GetRootAsPlayStage(bb).StageID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            uint stage = p.StageID;
            List<KeyValuePair<uint, ulong>> items = new List<KeyValuePair<uint, ulong>>();
            uint prisoner = 0;
            if (stage >= StageRules.LastStage)
            {
                HeroState hero = p.Heroes.FirstOrDefault(h => h.HeroID == heroId);
                if (hero == null || !p.StageHeroes.Contains(heroId))
                    return Finish(fbb, PlayStageReply.CreatePlayStageReply(fbb, RetCode: ITEM_NOT_ENOUGH_REVIVE, EnemyLeft: p.EnemyLeft,
                        SubStage: p.SubStage, StageID: p.StageID, Soldiers: p.Soldier));
                ulong damage = 50 * (hero.Attack + hero.Intelligence + hero.Policy + hero.Charm);
                p.EnemyLeft = p.EnemyLeft > damage ? p.EnemyLeft - damage : 0;
                p.StageHeroes.Remove(heroId);
                if (p.EnemyLeft == 0)
                {
                    items.Add(new KeyValuePair<uint, ulong>(1, 1000));
                    items.Add(new KeyValuePair<uint, ulong>(REVIVE_ITEM, 1));
                }
            }
            else
            {
                if (p.Soldier == 0)
                    return Finish(fbb, PlayStageReply.CreatePlayStageReply(fbb, RetCode: 1, EnemyLeft: p.EnemyLeft,
                        SubStage: p.SubStage, StageID: p.StageID, Soldiers: 0));
                if (p.Soldier >= p.EnemyLeft)
                {
                    p.Soldier -= (p.EnemyLeft + 1) / 2;
                    p.EnemyLeft = 0;
                    items.Add(new KeyValuePair<uint, ulong>(1, 100 * stage));
                    items.Add(new KeyValuePair<uint, ulong>(6, 10));
                }
                else
                {
                    p.EnemyLeft -= p.Soldier;
                    p.Soldier = 0;
                }
            }
            ulong enemyLeft = p.EnemyLeft;
            foreach (KeyValuePair<uint, ulong> it in items)
                AddItem(p, it.Key, it.Value);
            if (enemyLeft == 0)
            {
                p.Count(5, 1);
                if (stage >= StageRules.LastStage)
                {
                    p.EnemyLeft = StageRules.BossHp;
                    p.StageHeroes = p.Heroes.Select(h => h.HeroID).ToList();
                }
                else if (p.SubStage >= StageRules.SubStages)
                {
                    prisoner = stage <= 2 ? stage : 0;
                    p.StageID = stage + 1;
                    p.SubStage = 1;
                    p.EnemyLeft = StageRules.EnemiesOf(p.StageID, 1);
                    p.StageHeroes = p.Heroes.Select(h => h.HeroID).ToList();
                }
                else
                {
                    p.SubStage++;
                    p.EnemyLeft = StageRules.EnemiesOf(stage, p.SubStage);
                }
            }
            // The reply tells the fight's outcome (enemies left 0 = won) with the stage it moved to.
            VectorOffset vector = PlayStageReply.CreateItemVector(fbb, items.Select(i => ItemInfo.CreateItemInfo(fbb, i.Key, i.Value)).ToArray());
            return Finish(fbb, PlayStageReply.CreatePlayStageReply(fbb, RetCode: 0, EnemyLeft: enemyLeft, ItemOffset: vector, Prisoner: prisoner,
                SubStage: p.SubStage, StageID: p.StageID, Soldiers: p.Soldier));
        }

        /// <summary>Adds an amount to a resource (ids 1..7) or a bag item.</summary>
        static void AddItem(PlayerState p, uint id, ulong amount)
        {
            switch (id)
            {
                case 1: p.Money += amount; break;
                case 2: p.Food += amount; break;
                case 3: p.Soldier += amount; break;
                case 4: p.Diamond += amount; break;
                case 6: p.Exp += amount; break;
                case 7: p.VIPExp += amount; break;
                default:
                    ulong have;
                    p.Items.TryGetValue(id, out have);
                    p.Items[id] = have + amount;
                    break;
            }
        }

        /// <summary>RecoveryHeroAct 0x0320 {Type 0 stage boss / 1 world boss / 2 alliance boss, HeroID, BossID}:
        /// one revive item brings the hero back to the boss's list; without one, 1284.</summary>
        [Request(0x0320)]
        byte[] RecoveryHeroAct(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RecoveryHeroAct req = GameServer_Player_Messages.RecoveryHeroAct.GetRootAsRecoveryHeroAct(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            ulong have;
            p.Items.TryGetValue(REVIVE_ITEM, out have);
            if (have == 0 || !p.Heroes.Any(h => h.HeroID == req.HeroID))
                return Finish(fbb, RecoveryHeroActReply.CreateRecoveryHeroActReply(fbb, ITEM_NOT_ENOUGH_REVIVE, req.Type, req.HeroID, req.BossID));
            List<uint> list = null;
            if (req.Type == 0) list = p.StageHeroes;
            else if (req.Type == 1) list = p.WorldBossHeroes;
            else
            {
                GuildState g = p.Guilds.FirstOrDefault(x => x.GuildID == p.GuildID);
                GuildBossState boss;
                if (g != null && g.Bosses.TryGetValue(req.BossID, out boss)) list = boss.Heroes;
            }
            if (list == null)
                return Finish(fbb, RecoveryHeroActReply.CreateRecoveryHeroActReply(fbb, 1, req.Type, req.HeroID, req.BossID));
            if (!list.Contains(req.HeroID)) list.Add(req.HeroID);
            p.Items[REVIVE_ITEM] = have - 1;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, REVIVE_ITEM, have - 1);
            return Finish(fbb, RecoveryHeroActReply.CreateRecoveryHeroActReply(fbb, 0, req.Type, req.HeroID, req.BossID, item));
        }

        /// <summary>The world boss as BossInfo: open all day, its window ending in an hour.</summary>
        static Offset<BossInfo> WorldBossOf(FlatBufferBuilder fbb, PlayerState p)
        {
            VectorOffset heroes = BossInfo.CreateAvailableHerosVector(fbb, p.WorldBossHeroes.ToArray());
            VectorOffset none = BossInfo.CreateUnrecoverableVector(fbb, new uint[0]);
            return BossInfo.CreateBossInfo(fbb, AvailableTime: Now() + 3600, BossID: p.WorldBossID, HPLeft: p.WorldBossHPLeft,
                HP: p.WorldBossHP, AvailableHerosOffset: heroes, UnrecoverableOffset: none);
        }

        /// <summary>GetBossInfo 0x0441: the world boss, open from 0 to 24 o'clock.</summary>
        [Request(0x0441)]
        byte[] GetBossInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<BossInfo> boss = WorldBossOf(fbb, p);
            return Finish(fbb, GetBossInfoReply.CreateGetBossInfoReply(fbb, 0, boss, CloseClock: 24, OpenClock: 0));
        }

        /// <summary>AttackBoss 0x0442 {hero id}: the hero strikes for 100 times its four attributes, then
        /// waits for a revive; the damage adds to the dungeon score (one point per 10) and gives money.</summary>
        [Request(0x0442)]
        byte[] AttackBoss(ByteBuffer bb, PlayerState p)
        {
            uint heroId = GameServer_Player_Messages.AttackBoss.GetRootAsAttackBoss(bb).BossID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            HeroState hero = p.Heroes.FirstOrDefault(h => h.HeroID == heroId);
            if (hero == null || !p.WorldBossHeroes.Contains(heroId) || p.WorldBossHPLeft == 0)
                return Finish(fbb, AttackBossReply.CreateAttackBossReply(fbb, ITEM_NOT_ENOUGH_REVIVE));
            ulong damage = Math.Min(p.WorldBossHPLeft, 100 * (hero.Attack + hero.Intelligence + hero.Policy + hero.Charm));
            p.WorldBossHPLeft -= damage;
            p.WorldBossHeroes.Remove(heroId);
            ulong score = damage / 10;
            p.FuBenScore += score;
            p.FuBenHisScore += score;
            p.Money += damage;
            Offset<BossInfo> boss = WorldBossOf(fbb, p);
            VectorOffset items = AttackBossReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, 1, damage) });
            return Finish(fbb, AttackBossReply.CreateAttackBossReply(fbb, 0, boss, items, score));
        }

        /// <summary>Shop rows of the dungeon (5) and alliance (4) shops: Shop.txt id -> price.</summary>
        static readonly Dictionary<uint, uint> ShopPrices = new Dictionary<uint, uint> { { 41, 100 }, { 42, 50 }, { 51, 200 }, { 52, 100 } };

        /// <summary>GetShop 0x0600 {ShopType}: the alliance shop (4, priced in contribution) and the dungeon
        /// shop (5, priced in dungeon score), each with its score; other shops are empty.</summary>
        byte[] StageGetShop(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.GetShop.GetRootAsGetShop(bb).ShopType;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Dictionary<uint, int> stock = ShopStock(p, type);
            Offset<ScoreInfo>[] scores = new Offset<ScoreInfo>[0];
            if (type == 4)
            {
                GuildMemberState me = MyMember(p);
                scores = new[] { ScoreInfo.CreateScoreInfo(fbb, GUILD_SCORE_ID, me == null ? 0 : me.Score, me == null ? 0 : me.HisScore) };
            }
            else if (type == 5)
                scores = new[] { ScoreInfo.CreateScoreInfo(fbb, FUBEN_SCORE_ID, p.FuBenScore, p.FuBenHisScore) };
            Offset<ShopItemInfo>[] rows = stock == null ? new Offset<ShopItemInfo>[0]
                : stock.Select(s => ShopItemInfo.CreateShopItemInfo(fbb, s.Key, s.Value, ShopPrices[s.Key], (ushort)type)).ToArray();
            VectorOffset scoreVector = GetShopReply.CreateScoreVector(fbb, scores);
            VectorOffset rowVector = GetShopReply.CreateShopItemVector(fbb, rows);
            return Finish(fbb, GetShopReply.CreateGetShopReply(fbb, 0, scoreVector, rowVector, type));
        }

        static Dictionary<uint, int> ShopStock(PlayerState p, ushort type)
        {
            return type == 4 ? p.GuildStock : type == 5 ? p.FuBenStock : null;
        }

        /// <summary>PurchaseItem 0x0601 {ShopType, ShopID}: takes the price from the shop's score and gives
        /// the row's item (Shop.txt Bundle of ItemID); 805 when the score is short, 801 when sold out.</summary>
        byte[] StagePurchaseItem(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.PurchaseItem req = GameServer_Player_Messages.PurchaseItem.GetRootAsPurchaseItem(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Dictionary<uint, int> stock = ShopStock(p, req.ShopType);
            int left;
            if (stock == null || !stock.TryGetValue(req.ShopID, out left))
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, 1, req.ShopType));
            if (left == 0)
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, SHOP_SOLD_OUT, req.ShopType));
            uint price = ShopPrices[req.ShopID];
            GuildMemberState me = MyMember(p);
            ulong score = req.ShopType == 4 ? (me == null ? 0 : me.Score) : p.FuBenScore;
            if (score < price)
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, SHOP_ITEM_NOT_ENOUGH, req.ShopType));
            if (req.ShopType == 4) me.Score -= price; else p.FuBenScore -= price;
            if (left > 0) stock[req.ShopID] = left - 1;
            uint itemId; ulong bundle;
            ShopRow(req.ShopID, out itemId, out bundle);
            AddItem(p, itemId, bundle);
            ulong total;
            p.Items.TryGetValue(itemId, out total);
            // PropItem sets the bag to the amounts it is sent.
            VectorOffset items = PurchaseItemReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, itemId, total) });
            Offset<ShopItemInfo> row = ShopItemInfo.CreateShopItemInfo(fbb, req.ShopID, stock[req.ShopID], price, req.ShopType);
            return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, 0, req.ShopType, items, row));
        }

        /// <summary>ItemID and Bundle of a Shop.txt row.</summary>
        static void ShopRow(uint shopId, out uint itemId, out ulong bundle)
        {
            itemId = 0; bundle = 1;
            string path = FindResource("TableData/Shop.txt");
            if (path == null) return;
            using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(System.IO.File.ReadAllText(path)))
                foreach (System.Text.Json.JsonElement row in doc.RootElement.EnumerateArray())
                    if (row.GetProperty("ID").GetUInt32() == shopId)
                    {
                        itemId = row.GetProperty("ItemID").GetUInt32();
                        bundle = row.GetProperty("Bundle").GetUInt64();
                    }
        }

        /// <summary>RankGetPlayerList 0x0901 {RankID}: the dungeon board (11006): the account's dungeon
        /// score among two other players; other boards are empty.</summary>
        byte[] StageRankGetPlayerList(ByteBuffer bb, PlayerState p)
        {
            ushort rankId = GameServer_Player_Messages.RankGetPlayerList.GetRootAsRankGetPlayerList(bb).RankID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            List<Tuple<uint, string, ulong>> board = new List<Tuple<uint, string, ulong>>();
            if (rankId == RANK_FUBEN)
            {
                board.Add(Tuple.Create(20001u, "Wolf", 300UL));
                board.Add(Tuple.Create(20002u, "Gatekeeper", 100UL));
                board.Add(Tuple.Create(p.PlayerID, p.Nickname, p.FuBenHisScore));
            }
            board = board.OrderByDescending(b => b.Item3).ToList();
            Offset<RankPlayerListInfo>[] rows = board.Select((b, i) => RankPlayerListInfo.CreateRankPlayerListInfo(fbb, 1,
                fbb.CreateString(b.Item2), b.Item1, 0, fbb.CreateString(p.ServerName), (uint)(i + 1), b.Item3)).ToArray();
            int mine = board.FindIndex(b => b.Item1 == p.PlayerID);
            VectorOffset vector = RankGetPlayerListReply.CreateRankListVector(fbb, rows);
            return Finish(fbb, RankGetPlayerListReply.CreateRankGetPlayerListReply(fbb, 0, (uint)(mine + 1), vector, 0, rankId,
                mine < 0 ? 0 : board[mine].Item3));
        }
    }
}
