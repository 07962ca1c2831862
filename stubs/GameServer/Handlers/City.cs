// Stand-in for the game's game server: the main city's production, affairs, level-up and titles (see Server.cs).
using System;
using System.Collections.Generic;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Seconds until the uses of a production or of the affairs come back.</summary>
        public static ulong OperationCooldown = 600;
        /// <summary>RetCodes the client checks: no use left (produce 512), not enough grain (produce 770),
        /// not enough of the restoring item (affairs 774).</summary>
        public const uint NO_TIMES = 512, NOT_ENOUGH_FOOD = 770, ITEM_NONE = 774;

        /// <summary>The uses come back once their time has passed.</summary>
        static OperationState Refilled(OperationState s)
        {
            if (s.TimesAvailable == 0 && Now() >= s.AvailableTime)
                s.TimesAvailable = s.TimesLimited;
            return s;
        }

        static void Use(OperationState s)
        {
            s.TimesAvailable--;
            if (s.TimesAvailable == 0)
                s.AvailableTime = Now() + OperationCooldown;
        }

        static Offset<OperationColdingInfo> Colding(FlatBufferBuilder fbb, OperationState s)
        {
            return OperationColdingInfo.CreateOperationColdingInfo(fbb, s.TimesLimited, s.TimesAvailable, s.TimesAvailable > 0 ? 0 : s.AvailableTime);
        }

        /// <summary>GetProduce 0x0511 {ProduceType}: the uses of that production.</summary>
        [Request(0x0511)]
        byte[] GetProduce(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.GetProduce.GetRootAsGetProduce(bb).ProduceType;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (type < 1 || type > 3)
                return Finish(fbb, GetProduceReply.CreateGetProduceReply(fbb, NO_TIMES));
            Offset<OperationColdingInfo> info = Colding(fbb, Refilled(p.Produce[type]));
            return Finish(fbb, GetProduceReply.CreateGetProduceReply(fbb, 0, info, type));
        }

        /// <summary>TakeProduce 0x0512 {Type}: one use of production 1/2/3 (0: every use of all three).
        /// Silver comes from intelligence, grain from politics, soldiers from charm and cost as much grain.
        /// The reply's items are the amounts gained; its cooldowns are money, food, soldier for type 0.</summary>
        [Request(0x0512)]
        byte[] TakeProduce(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.TakeProduce.GetRootAsTakeProduce(bb).Type;
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            if (type > 3)
                return Finish(fbb, TakeProduceReply.CreateTakeProduceReply(fbb, NO_TIMES, type));
            List<ushort> kinds = new List<ushort>();
            for (ushort k = 1; k <= 3; k++)
                if (type == 0 || type == k) kinds.Add(k);
            ulong[] gain = new ulong[4];
            int uses = 0;
            foreach (ushort k in kinds)
            {
                OperationState s = Refilled(p.Produce[k]);
                int n = type == 0 ? s.TimesAvailable : Math.Min(1, (int)s.TimesAvailable);
                ulong each = k == 1 ? p.Intelligence : k == 2 ? p.Policy : p.Charm;
                if (k == 3 && p.Food + gain[2] < each * (ulong)n)
                {
                    if (type == 3) return Finish(fbb, TakeProduceReply.CreateTakeProduceReply(fbb, NOT_ENOUGH_FOOD, type));
                    continue;
                }
                for (int i = 0; i < n; i++) Use(s);
                gain[k] += each * (ulong)n;
                uses += n;
                p.Count(5 + k, (ulong)n);
            }
            if (uses == 0)
                return Finish(fbb, TakeProduceReply.CreateTakeProduceReply(fbb, NO_TIMES, type));
            p.Money += gain[1];
            p.Food += gain[2];
            p.Food -= gain[3];
            p.Soldier += gain[3];
            List<Offset<ItemInfo>> items = new List<Offset<ItemInfo>>();
            for (uint k = 1; k <= 3; k++)
                if (gain[k] > 0) items.Add(ItemInfo.CreateItemInfo(fbb, k, gain[k]));
            List<Offset<OperationColdingInfo>> infos = new List<Offset<OperationColdingInfo>>();
            foreach (ushort k in kinds) infos.Add(Colding(fbb, p.Produce[k]));
            VectorOffset itemVector = TakeProduceReply.CreateItemVector(fbb, items.ToArray());
            VectorOffset infoVector = TakeProduceReply.CreateOperationInfoVector(fbb, infos.ToArray());
            return Finish(fbb, TakeProduceReply.CreateTakeProduceReply(fbb, 0, type, 0, itemVector, infoVector));
        }

        /// <summary>RecoveryProduce 0x0513 {ProduceType, Times}: item 11 gives back that many uses.</summary>
        [Request(0x0513)]
        byte[] RecoveryProduce(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.RecoveryProduce req = GameServer_Player_Messages.RecoveryProduce.GetRootAsRecoveryProduce(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong held;
            p.Items.TryGetValue(11, out held);
            if (req.ProduceType < 1 || req.ProduceType > 3 || req.Times == 0 || held < req.Times)
                return Finish(fbb, RecoveryProduceReply.CreateRecoveryProduceReply(fbb, ITEM_NONE, req.ProduceType));
            p.Items[11] = held - req.Times;
            OperationState s = p.Produce[req.ProduceType];
            s.TimesAvailable += req.Times;
            Offset<OperationColdingInfo> info = Colding(fbb, s);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 11, p.Items[11]);
            return Finish(fbb, RecoveryProduceReply.CreateRecoveryProduceReply(fbb, 0, req.ProduceType, info, item));
        }

        /// <summary>GetAffair 0x0501: the affair on offer and the uses left.</summary>
        [Request(0x0501)]
        byte[] GetAffair(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            Offset<OperationColdingInfo> info = Colding(fbb, Refilled(p.Affair));
            return Finish(fbb, GetAffairReply.CreateGetAffairReply(fbb, 0, p.AffairType, p.AffairValue, info));
        }

        /// <summary>TakeAffair 0x0502 {Choice}: 1 takes the affair's item (Mission ItemId 1..3: silver, grain,
        /// soldiers, AffairValue of it), 2 takes the level's political experience (10, item 6). The next
        /// affair follows.</summary>
        [Request(0x0502)]
        byte[] TakeAffair(ByteBuffer bb, PlayerState p)
        {
            ushort choice = GameServer_Player_Messages.TakeAffair.GetRootAsTakeAffair(bb).Choice;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            OperationState s = Refilled(p.Affair);
            if (s.TimesAvailable == 0 || (choice != 1 && choice != 2))
                return Finish(fbb, TakeAffairReply.CreateTakeAffairReply(fbb, NO_TIMES));
            uint itemId;
            ulong amount;
            if (choice == 1)
            {
                itemId = p.AffairType;
                amount = p.AffairValue;
                if (itemId == 1) p.Money += amount;
                else if (itemId == 2) p.Food += amount;
                else p.Soldier += amount;
            }
            else
            {
                itemId = 6;
                amount = 10;
                p.Exp += amount;
            }
            Use(s);
            p.Count(9, 1);
            p.AffairType = (ushort)(p.AffairType % 3 + 1);
            p.AffairValue = 100UL * p.Level;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, itemId, amount);
            Offset<OperationColdingInfo> info = Colding(fbb, s);
            return Finish(fbb, TakeAffairReply.CreateTakeAffairReply(fbb, 0, item, p.AffairType, p.AffairValue, info));
        }

        /// <summary>RecoveryAffair 0x0503 {Times}: item 12 gives back that many uses; 774 without enough of it.</summary>
        [Request(0x0503)]
        byte[] RecoveryAffair(ByteBuffer bb, PlayerState p)
        {
            ushort times = GameServer_Player_Messages.RecoveryAffair.GetRootAsRecoveryAffair(bb).Times;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            ulong held;
            p.Items.TryGetValue(12, out held);
            if (times == 0 || held < times)
                return Finish(fbb, RecoveryAffairReply.CreateRecoveryAffairReply(fbb, ITEM_NONE));
            p.Items[12] = held - times;
            p.Affair.TimesAvailable += times;
            Offset<OperationColdingInfo> info = Colding(fbb, p.Affair);
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, 12, p.Items[12]);
            return Finish(fbb, RecoveryAffairReply.CreateRecoveryAffairReply(fbb, 0, p.AffairType, p.AffairValue, info, item));
        }

        /// <summary>PlayerUpgradeLevel 0x0307: the next office (PlayerExp: level L takes 100·L² experience,
        /// levels 1 to 10); the experience left over stays.</summary>
        [Request(0x0307)]
        byte[] PlayerUpgradeLevel(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            ulong need = 100UL * p.Level * p.Level;
            if (p.Level >= 10 || p.Exp < need)
                return Finish(fbb, PlayerUpgradeLevelReply.CreatePlayerUpgradeLevelReply(fbb, NO_TIMES, p.Exp, default(Offset<HeroInfo>), p.Level));
            p.Exp -= need;
            p.Level++;
            p.Count(2, 1);
            return Finish(fbb, PlayerUpgradeLevelReply.CreatePlayerUpgradeLevelReply(fbb, 0, p.Exp, default(Offset<HeroInfo>), p.Level));
        }

        /// <summary>TitleSet 0x0B52 {ItemID}: wears an owned title.</summary>
        [Request(0x0B52)]
        byte[] TitleSet(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.TitleSet.GetRootAsTitleSet(bb).ItemID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            if (!p.Titles.Contains(id))
                return Finish(fbb, TitleSetReply.CreateTitleSetReply(fbb, ITEM_NONE, p.Title));
            p.Title = (ushort)id;
            return Finish(fbb, TitleSetReply.CreateTitleSetReply(fbb, 0, p.Title));
        }
    }
}
