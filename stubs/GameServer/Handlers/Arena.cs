// Stand-in for the game's game server: the arena (YaMen) chase and the ranking lists (see Server.cs).
// The player's arena hero chases the rival's heroes one fight at a time; a fight is worked out here
// and sent as a combat log (round 1 = the player's hero hits, round 2 = the rival's hero hits).
using System;
using System.Collections.Generic;
using System.Linq;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        public const uint ITEM_NOT_ENOUGH = 774;
        const ulong ArenaHit = 12, ArenaFoeHit = 8;

        static ulong Now() { return (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }

        /// <summary>A fresh chase: the first hero of the roster (or the one named) against the rival's heroes.</summary>
        static void NewChase(PlayerState p, uint heroId)
        {
            p.ArenaHeroID = heroId != 0 ? heroId : p.Heroes[0].HeroID;
            p.ArenaLaunched = 0;
            p.ArenaHPLeft = p.ArenaHP;
            p.ArenaAttackAddtion = 0;
            p.ArenaSkillAddtion = 0;
            p.ArenaChoiceAddtion = 0;
            p.ArenaBonus = 0;
            p.ArenaFoes = Enumerable.Range(0, p.RivalHeroCount).Select(i => new ArenaFoe { HeroID = (uint)(i % 3 + 1) }).ToList();
        }

        static Offset<ArenaHeroStatusInfo> ArenaStatusOf(FlatBufferBuilder fbb, PlayerState p)
        {
            return ArenaHeroStatusInfo.CreateArenaHeroStatusInfo(fbb, p.ArenaHPLeft, p.ArenaHP, p.ArenaAttackAddtion, p.ArenaSkillAddtion);
        }

        static VectorOffset ArenaFoesOf(FlatBufferBuilder fbb, PlayerState p, Func<FlatBufferBuilder, Offset<ArenaOpponentHeroInfo>[], VectorOffset> vector)
        {
            return vector(fbb, p.ArenaFoes.Select(f => ArenaOpponentHeroInfo.CreateArenaOpponentHeroInfo(fbb, f.HeroID, f.Level, f.RankID, f.Quality, f.HP)).ToArray());
        }

        /// <summary>ArenaGetInfo 0x0800: the arena hero, its state and the rival (a new chase when none runs).</summary>
        [Request(0x0800)]
        byte[] ArenaGetInfo(ByteBuffer bb, PlayerState p)
        {
            if (p.ArenaHeroID == 0 || p.ArenaFoes.Count == 0 || p.ArenaHPLeft == 0)
                NewChase(p, 0);
            HeroState hero = p.Heroes.FirstOrDefault(h => h.HeroID == p.ArenaHeroID) ?? p.Heroes[0];
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            StringOffset rival = fbb.CreateString(p.RivalName);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, p.ArenaItemID, p.ArenaItemAmount);
            Offset<ArenaHeroStatusInfo> status = ArenaStatusOf(fbb, p);
            return Finish(fbb, ArenaGetInfoReply.CreateArenaGetInfoReply(fbb, RetCode: 0, HeroID: p.ArenaHeroID, HeroStatusOffset: status,
                Type: p.ArenaType, Launched: p.ArenaLaunched, HeroRankID: hero.RankID, HeroLevel: hero.Level,
                HeroQua: (uint)hero.Qualities.Values.Sum(v => v), OpponentPlayerID: p.RivalID, OpponentNicknameOffset: rival,
                OpponentArenaScore: p.RivalScore, OpponentHeros: p.RivalHeroCount, ArenaScore: p.ArenaScore, ArenaItemOffset: item));
        }

        /// <summary>ArenaGetBoard 0x0809: the kill board, newest first.</summary>
        [Request(0x0809)]
        byte[] ArenaGetBoard(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<ArenaBoardInfo>[] rows = p.ArenaBoard.Select(b => ArenaBoardInfo.CreateArenaBoardInfo(fbb, b.HeroID, fbb.CreateString(b.Nickname),
                b.PlayerID, b.Time, b.Type, fbb.CreateString(b.TargetNickname), b.Kills, b.AllKilled)).ToArray();
            return Finish(fbb, ArenaGetBoardReply.CreateArenaGetBoardReply(fbb, 0, ArenaGetBoardReply.CreateBoardVector(fbb, rows)));
        }

        /// <summary>ArenaLaunch 0x0803: starts (or goes on with) the chase: the rival's heroes left, the boosts offered.</summary>
        [Request(0x0803)]
        byte[] ArenaLaunch(ByteBuffer bb, PlayerState p)
        {
            if (p.ArenaFoes.Count == 0)
                NewChase(p, p.ArenaHeroID);
            if (p.ArenaLaunched == 0) p.Count(11, 1);
            p.ArenaLaunched = 1;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            VectorOffset heros = ArenaFoesOf(fbb, p, ArenaLaunchReply.CreateHerosVector);
            VectorOffset addtion = ArenaLaunchReply.CreateAddtionVector(fbb, p.ArenaAddtions.ToArray());
            return Finish(fbb, ArenaLaunchReply.CreateArenaLaunchReply(fbb, 0, p.ArenaChoiceAddtion, heros, (ushort)p.ArenaFoes.Count, addtion, p.ArenaBonus));
        }

        /// <summary>ArenaAttack 0x0806 {OpponentHeroID}: one fight against that hero of the rival; a win takes
        /// it off the chase, adds 2 to the arena score and 1 arena item and leaves a chest to open; the
        /// chase ends when the rival has no hero left or the player's hero falls.</summary>
        [Request(0x0806)]
        byte[] ArenaAttack(ByteBuffer bb, PlayerState p)
        {
            uint foeId = GameServer_Player_Messages.ArenaAttack.GetRootAsArenaAttack(bb).OpponentHeroID;
            ArenaFoe foe = p.ArenaFoes.FirstOrDefault(f => f.HeroID == foeId);
            FlatBufferBuilder fbb = new FlatBufferBuilder(512);
            if (foe == null)
                return Finish(fbb, ArenaAttackReply.CreateArenaAttackReply(fbb, RetCode: 257));
            ulong hit = ArenaHit * (10000UL + p.ArenaAttackAddtion) / 10000UL;
            long foeHP = foe.HP;
            var log = new List<Offset<ArenaCombatLogInfo>>();
            while (foeHP > 0 && p.ArenaHPLeft > 0)
            {
                foeHP = Math.Max(0, foeHP - (long)hit);
                log.Add(ArenaCombatLogInfo.CreateArenaCombatLogInfo(fbb, 1, 0, hit, (ulong)foeHP));
                if (foeHP == 0) break;
                p.ArenaHPLeft = p.ArenaHPLeft > ArenaFoeHit ? p.ArenaHPLeft - ArenaFoeHit : 0;
                log.Add(ArenaCombatLogInfo.CreateArenaCombatLogInfo(fbb, 2, 0, ArenaFoeHit, p.ArenaHPLeft));
            }
            ushort result = (ushort)(foeHP == 0 ? 1 : 0);
            if (result == 1)
            {
                p.ArenaFoes.Remove(foe);
                p.ArenaScore += 2;
                p.RivalScore = p.RivalScore > 1 ? p.RivalScore - 1 : 0;
                p.ArenaItemAmount++;
                p.ArenaBonus = 1;
            }
            if (p.ArenaFoes.Count == 0 || p.ArenaHPLeft == 0)
            {
                ushort kills = (ushort)(p.RivalHeroCount - p.ArenaFoes.Count);
                p.ArenaBoard.Insert(0, new ArenaBoardEntry { HeroID = p.ArenaHeroID, Nickname = p.Nickname, PlayerID = p.PlayerID, Time = Now(),
                    Type = p.ArenaType, TargetNickname = p.RivalName, Kills = kills, AllKilled = (ushort)(p.ArenaFoes.Count == 0 ? 1 : 0) });
                p.ArenaLaunched = 0;
            }
            VectorOffset logs = ArenaAttackReply.CreateCombatLogVector(fbb, log.ToArray());
            VectorOffset heros = ArenaFoesOf(fbb, p, ArenaAttackReply.CreateHerosVector);
            VectorOffset addtion = ArenaAttackReply.CreateAddtionVector(fbb, p.ArenaAddtions.ToArray());
            return Finish(fbb, ArenaAttackReply.CreateArenaAttackReply(fbb, 0, p.ArenaChoiceAddtion, (ushort)p.ArenaFoes.Count, foeId, result,
                addtion, p.ArenaBonus, logs, heros));
        }

        /// <summary>ArenaChioceBonus 0x0805 {Choice 1..6}: opens the chest; the picked prize goes to the bag.</summary>
        [Request(0x0805)]
        byte[] ArenaChioceBonus(ByteBuffer bb, PlayerState p)
        {
            ushort choice = GameServer_Player_Messages.ArenaChioceBonus.GetRootAsArenaChioceBonus(bb).Choice;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (p.ArenaBonus == 0 || choice < 1 || choice > 6)
                return Finish(fbb, ArenaChioceBonusReply.CreateArenaChioceBonusReply(fbb, RetCode: 799));
            p.ArenaBonus = 0;
            p.ArenaBonusList = Enumerable.Range(1, 6).Select(i => new KeyValuePair<uint, ulong>((uint)i, (ulong)(i * 10))).ToList();
            KeyValuePair<uint, ulong> prize = p.ArenaBonusList[choice - 1];
            YmAddItem(p, prize.Key, (long)prize.Value);
            Offset<ItemInfo>[] bonus = p.ArenaBonusList.Select(b => ItemInfo.CreateItemInfo(fbb, b.Key, b.Value)).ToArray();
            VectorOffset vector = ArenaChioceBonusReply.CreateBonusVector(fbb, bonus);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, prize.Key, prize.Value);
            return Finish(fbb, ArenaChioceBonusReply.CreateArenaChioceBonusReply(fbb, 0, vector, choice, item));
        }

        /// <summary>ArenaChoiceAddtion 0x0804 {Choice}: buys one YaMen boost for this chase with the arena item
        /// (attack, skill or HP by the row's AttrType and Value in percent); 774 without the item.</summary>
        [Request(0x0804)]
        byte[] ArenaChoiceAddtion(ByteBuffer bb, PlayerState p)
        {
            ushort choice = GameServer_Player_Messages.ArenaChoiceAddtion.GetRootAsArenaChoiceAddtion(bb).Choice;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            // YaMen.txt: AttrType 1 attack, 2 skill, 3 HP; Value 10 (percent); Number 1 arena item
            if (p.ArenaItemAmount < 1)
                return Finish(fbb, ArenaChoiceAddtionReply.CreateArenaChoiceAddtionReply(fbb, RetCode: ITEM_NOT_ENOUGH));
            p.ArenaItemAmount--;
            p.ArenaChoiceAddtion = choice;
            if (choice == 1) p.ArenaAttackAddtion += 1000;
            else if (choice == 2) p.ArenaSkillAddtion += 1000;
            else p.ArenaHPLeft = Math.Min(p.ArenaHP, p.ArenaHPLeft + p.ArenaHP / 10);
            Offset<ArenaHeroStatusInfo> status = ArenaStatusOf(fbb, p);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, p.ArenaItemID, p.ArenaItemAmount);
            return Finish(fbb, ArenaChoiceAddtionReply.CreateArenaChoiceAddtionReply(fbb, 0, choice, status, item));
        }

        /// <summary>ArenaGetHeros 0x0807 {Type}: the heroes that can go out (the roster).</summary>
        [Request(0x0807)]
        byte[] ArenaGetHeros(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            VectorOffset heros = ArenaGetHerosReply.CreateHerosVector(fbb, p.Heroes.Select(h => h.HeroID).ToArray());
            return Finish(fbb, ArenaGetHerosReply.CreateArenaGetHerosReply(fbb, 0, heros));
        }

        /// <summary>ArenaSpecialLaunch 0x0808 {Type 1 revenge / 2 challenge / 3 hunt, HeroID, PlayerID}: a chase
        /// against that player with that hero, for one item 53 (141 for a hunt); the reply gives the item's
        /// new count. 257 for a player the server doesn't know, 795 without the item.</summary>
        [Request(0x0808)]
        byte[] ArenaSpecialLaunch(ByteBuffer bb, PlayerState p)
        {
            var req = GameServer_Player_Messages.ArenaSpecialLaunch.GetRootAsArenaSpecialLaunch(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            uint itemId = req.Type == 3 ? 141u : 53u;
            ulong have;
            p.Items.TryGetValue(itemId, out have);
            if (req.PlayerID != p.RivalID)
                return Finish(fbb, ArenaSpecialLaunchReply.CreateArenaSpecialLaunchReply(fbb, RetCode: USER_NOT_EXIST));
            if (have < 1)
                return Finish(fbb, ArenaSpecialLaunchReply.CreateArenaSpecialLaunchReply(fbb, RetCode: 795));
            p.Items[itemId] = have - 1;
            NewChase(p, req.HeroID);
            p.ArenaType = req.Type;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, itemId, have - 1);
            return Finish(fbb, ArenaSpecialLaunchReply.CreateArenaSpecialLaunchReply(fbb, 0, item));
        }

        /// <summary>ArenaGetDefendInfo 0x0801: who chased the player (the rival, once).</summary>
        [Request(0x0801)]
        byte[] ArenaGetDefendInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ArenaDefendInfo> row = ArenaDefendInfo.CreateArenaDefendInfo(fbb, 2, fbb.CreateString(p.RivalName), p.RivalID, Now(), 1, 1, 0, -1);
            VectorOffset v = ArenaGetDefendInfoReply.CreateDefendInfoVector(fbb, new[] { row });
            return Finish(fbb, ArenaGetDefendInfoReply.CreateArenaGetDefendInfoReply(fbb, 0, v));
        }

        /// <summary>ArenaGetEnemyInfo 0x0802: the player's enemies (the rival).</summary>
        [Request(0x0802)]
        byte[] ArenaGetEnemyInfo(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ArenaEnemyInfo> row = ArenaEnemyInfo.CreateArenaEnemyInfo(fbb, 100, 3, fbb.CreateString(p.RivalName), p.RivalID, Now());
            VectorOffset v = ArenaGetEnemyInfoReply.CreateEnemyInfoVector(fbb, new[] { row });
            return Finish(fbb, ArenaGetEnemyInfoReply.CreateArenaGetEnemyInfoReply(fbb, 0, v));
        }

        /// <summary>ArenaGetPlayerInfo 0x080A {PlayerID}: the player to hunt; 257 for an unknown id.</summary>
        [Request(0x080A)]
        byte[] ArenaGetPlayerInfo(ByteBuffer bb, PlayerState p)
        {
            uint pid = GameServer_Player_Messages.ArenaGetPlayerInfo.GetRootAsArenaGetPlayerInfo(bb).PlayerID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            if (pid != p.RivalID)
                return Finish(fbb, ArenaGetPlayerInfoReply.CreateArenaGetPlayerInfoReply(fbb, RetCode: USER_NOT_EXIST));
            uint rank = (uint)(RankRows(p, 11004).FindIndex(r => r.Item2 == p.RivalID) + 1);
            return Finish(fbb, ArenaGetPlayerInfoReply.CreateArenaGetPlayerInfoReply(fbb, 0, fbb.CreateString("1"), 100, 3,
                fbb.CreateString(p.RivalName), p.RivalID, 0, p.RivalHeroCount, rank, p.RivalScore));
        }

        /// <summary>The rows of a rank list: the player and the rival (name, id, level, score), first place first,
        /// by that board's score (11004 arena score, 11005 palace worships, 11007 feast score, else the level).</summary>
        static List<Tuple<string, uint, ushort, ulong>> RankRows(PlayerState p, ushort rankId)
        {
            ulong mine = rankId == 11004 ? p.ArenaScore : rankId == 11005 ? p.PalaceWorships : rankId == 11007 ? p.PartyScore : p.Level;
            ulong rival = rankId == 11004 ? p.RivalScore : rankId == 11005 ? 1UL : rankId == 11007 ? p.RivalPartyScore : 3UL;
            return new List<Tuple<string, uint, ushort, ulong>>
            {
                Tuple.Create(p.Nickname, p.PlayerID, p.Level, mine),
                Tuple.Create(p.RivalName, p.RivalID, (ushort)3, rival),
            }.OrderByDescending(r => r.Item4).ToList();
        }

        /// <summary>RankGetPlayerList 0x0901 {RankID}: the rows of RankRows; Rank is the player's place.</summary>
        byte[] ArenaRankGetPlayerList(ByteBuffer bb, PlayerState p)
        {
            ushort rankId = GameServer_Player_Messages.RankGetPlayerList.GetRootAsRankGetPlayerList(bb).RankID;
            var rows = RankRows(p, rankId);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<RankPlayerListInfo>[] list = rows.Select((r, i) => RankPlayerListInfo.CreateRankPlayerListInfo(fbb, r.Item3, fbb.CreateString(r.Item1),
                r.Item2, 0, fbb.CreateString(p.ServerName), (uint)(i + 1), r.Item4)).ToArray();
            uint rank = (uint)(rows.FindIndex(r => r.Item2 == p.PlayerID) + 1);
            return Finish(fbb, RankGetPlayerListReply.CreateRankGetPlayerListReply(fbb, 0, rank, RankGetPlayerListReply.CreateRankListVector(fbb, list), 0, rankId, rows[(int)rank - 1].Item4));
        }

        /// <summary>Adds delta of an item to the player (ids 1-4 are money, food, soldiers, diamonds; the rest
        /// the bag) and returns the new amount, as the client's SetItemCount takes it.</summary>
        public static ulong YmAddItem(PlayerState p, uint id, long delta)
        {
            switch (id)
            {
                case 1: return p.Money = (ulong)((long)p.Money + delta);
                case 2: return p.Food = (ulong)((long)p.Food + delta);
                case 3: return p.Soldier = (ulong)((long)p.Soldier + delta);
                case 4: return p.Diamond = (ulong)((long)p.Diamond + delta);
            }
            ulong have;
            p.Items.TryGetValue(id, out have);
            return p.Items[id] = (ulong)((long)have + delta);
        }

        /// <summary>The prisoner of GetPrisonReply: once one is finished, the next of those taken (none past the last).</summary>
        static byte[] PrisonReply(PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (p.PrisonerNum == 0)
                return Finish(fbb, GetPrisonReply.CreateGetPrisonReply(fbb, RetCode: NO_PRISONER));
            if (p.PrisonerHP == 0 && p.PrisonerID < p.PrisonerNum)
            {
                p.PrisonerID++;
                p.PrisonerHP = 10000;
            }
            return Finish(fbb, GetPrisonReply.CreateGetPrisonReply(fbb, 0, p.PrisonerHP, p.PrisonerID, p.PrisonerNum, p.PrisonTimesAvailable, p.PrisonTimesLimit));
        }

        public const uint NO_PRISONER = 782, NO_PRISON_TIMES = 783;

        /// <summary>GetPrison 0x0421: the prisoner being questioned; 782 with none taken.</summary>
        [Request(0x0421)]
        byte[] GetPrison(ByteBuffer bb, PlayerState p) { return PrisonReply(p); }

        /// <summary>TorturePrisoner 0x0422 {Type 0 once / 1 all at once}: each questioning takes a quarter of
        /// the prisoner's HP and one of today's times, and gives gold (Prison.txt Cost x 10); 782 when the
        /// prisoner is finished, 783 when no time is left today.</summary>
        [Request(0x0422)]
        byte[] TorturePrisoner(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.TorturePrisoner.GetRootAsTorturePrisoner(bb).Type;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            if (p.PrisonerNum == 0 || p.PrisonerHP == 0)
                return Finish(fbb, TorturePrisonerReply.CreateTorturePrisonerReply(fbb, RetCode: NO_PRISONER));
            if (p.PrisonTimesAvailable == 0)
                return Finish(fbb, TorturePrisonerReply.CreateTorturePrisonerReply(fbb, RetCode: NO_PRISON_TIMES));
            ushort times = 0;
            do
            {
                p.PrisonerHP = (ushort)Math.Max(0, p.PrisonerHP - 2500);
                p.PrisonTimesAvailable--;
                times++;
            } while (type == 1 && p.PrisonerHP > 0 && p.PrisonTimesAvailable > 0);
            p.Count(13, times);
            long gold = (p.PrisonerID == 1 ? 10 : 20) * 10 * times;
            YmAddItem(p, 1, gold);
            VectorOffset items = TorturePrisonerReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, 1, (ulong)gold) });
            return Finish(fbb, TorturePrisonerReply.CreateTorturePrisonerReply(fbb, 0, items, p.PrisonerHP, p.PrisonerID, p.PrisonTimesAvailable, times));
        }
    }
}
