// Stand-in for the game's game server: bag, item use and merge, titles, the rename card (see Server.cs).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Item given by the rename card (PlayerRename takes one).</summary>
        public const uint RenameCard = 45;

        /// <summary>GetPlayerAllItem 0x0306: the bag (PropItem rebuilds its item list).</summary>
        [Request(0x0306)]
        byte[] GetPlayerAllItem(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<ItemInfo>[] items = p.Items.Select(i => ItemInfo.CreateItemInfo(fbb, i.Key, i.Value)).ToArray();
            VectorOffset vector = GetPlayerAllItemReply.CreateItemVector(fbb, items);
            return Finish(fbb, GetPlayerAllItemReply.CreateGetPlayerAllItemReply(fbb, ItemOffset: vector));
        }

        /// <summary>TitleItemList 0x0B50: the titles owned (PlayerState.Titles, none active).</summary>
        [Request(0x0B50)]
        byte[] TitleItemList(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            Offset<TitleItemInfo>[] titles = p.Titles
                .Select(t => TitleItemInfo.CreateTitleItemInfo(fbb, ItemID: t, Amount: 1, Actived: (ushort)(t == p.Title ? 1 : 0))).ToArray();
            VectorOffset vector = TitleItemListReply.CreateTitleItemVector(fbb, titles);
            return Finish(fbb, TitleItemListReply.CreateTitleItemListReply(fbb, TitleItemOffset: vector));
        }

        /// <summary>ItemUse 0x0B00 {ItemID, ItemAmount, TargetID}: on a hero (TargetID a hero id, IsUse 1) each
        /// unit adds 10 qualification exp; on a consort (IsUse 2) 10 intimacy; else each unit gives 1000
        /// silver. Too few held: 805.</summary>
        [Request(0x0B00)]
        byte[] ItemUse(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ItemUse req = GameServer_Player_Messages.ItemUse.GetRootAsItemUse(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            JsonElement? cfg = QuestRow("Item", (int)req.ItemID);
            if (cfg == null || req.ItemAmount == 0 || p.Held(req.ItemID) < req.ItemAmount)
                return Finish(fbb, ItemUseReply.CreateItemUseReply(fbb, RetCode: ERR_ITEM_NOT_ENOUGH));
            ulong left = p.Take(req.ItemID, req.ItemAmount);
            int use = QuestInt(cfg.Value, "IsUse");
            VectorOffset heroes = default(VectorOffset), girls = default(VectorOffset), got = default(VectorOffset), other = default(VectorOffset);
            HeroState hero = use == 1 ? p.Heroes.FirstOrDefault(h => h.HeroID == req.TargetID) : null;
            GirlState girl = use == 2 ? p.Girls.FirstOrDefault(g => g.GirlID == req.TargetID) : null;
            if (hero != null)
            {
                hero.QuaExp += 10 * req.ItemAmount;
                heroes = ItemUseReply.CreateHeroVector(fbb, new[] { HeroInfoOf(fbb, hero) });
                other = ItemUseReply.CreateOtherGotVector(fbb, new[] { ItemUseResult.CreateItemUseResult(fbb, 7, hero.HeroID, 10 * req.ItemAmount) });
            }
            else if (girl != null)
            {
                girl.Intimacy += 10 * req.ItemAmount;
                girls = ItemUseReply.CreateGirlVector(fbb, new[] { GirlInfoOf(fbb, girl) });
                other = ItemUseReply.CreateOtherGotVector(fbb, new[] { ItemUseResult.CreateItemUseResult(fbb, 4, girl.GirlID, 10 * req.ItemAmount) });
            }
            else
                got = GiveItems(fbb, p, new[] { new KeyValuePair<int, int>(1, 1000 * (int)req.ItemAmount) }, ItemUseReply.CreateItemGotVector);
            Offset<ItemInfo> itemLeft = ItemInfo.CreateItemInfo(fbb, req.ItemID, left);
            return Finish(fbb, ItemUseReply.CreateItemUseReply(fbb, RetCode: 0, GirlOffset: girls, HeroOffset: heroes, ItemGotOffset: got,
                ItemLeftOffset: itemLeft, OtherGotOffset: other));
        }

        /// <summary>ItemSynthesis 0x0B01 {ItemID (a Type 2 formula row), ItemAmount}: each one made takes Number of
        /// its FormulaId. Too few held: 805.</summary>
        [Request(0x0B01)]
        byte[] ItemSynthesis(ByteBuffer bb, PlayerState p)
        {
            GameServer_Player_Messages.ItemSynthesis req = GameServer_Player_Messages.ItemSynthesis.GetRootAsItemSynthesis(bb);
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            JsonElement? cfg = QuestRow("Item", (int)req.ItemID);
            uint material = cfg == null ? 0 : (uint)QuestInt(cfg.Value, "FormulaId");
            ulong need = cfg == null ? 0 : (ulong)QuestInt(cfg.Value, "Number") * req.ItemAmount;
            if (cfg == null || QuestInt(cfg.Value, "Type") != 2 || req.ItemAmount == 0 || p.Held(material) < need)
                return Finish(fbb, ItemSynthesisReply.CreateItemSynthesisReply(fbb, RetCode: ERR_ITEM_NOT_ENOUGH));
            ulong left = p.Take(material, need);
            p.Give(req.ItemID, req.ItemAmount);
            Offset<ItemInfo> got = ItemInfo.CreateItemInfo(fbb, req.ItemID, req.ItemAmount);
            Offset<ItemInfo> itemLeft = ItemInfo.CreateItemInfo(fbb, material, left);
            return Finish(fbb, ItemSynthesisReply.CreateItemSynthesisReply(fbb, RetCode: 0, ItemGotOffset: got, ItemLeftOffset: itemLeft));
        }

        /// <summary>PlayerRename 0x0308 {Nickname}: takes a rename card; refused with USER_NICKNAME_EXIST for an
        /// empty or taken name, 805 without a card. Item answers the cards left.</summary>
        [Request(0x0308)]
        byte[] PlayerRename(ByteBuffer bb, PlayerState p)
        {
            string name = GameServer_Player_Messages.PlayerRename.GetRootAsPlayerRename(bb).Nickname ?? "";
            FlatBufferBuilder fbb = new FlatBufferBuilder(64);
            uint ret = 0;
            if (name.Length == 0 || p.TakenNames.Contains(name)) ret = USER_NICKNAME_EXIST;
            else if (p.Held(RenameCard) < 1) ret = ERR_ITEM_NOT_ENOUGH;
            if (ret != 0)
                return Finish(fbb, PlayerRenameReply.CreatePlayerRenameReply(fbb, RetCode: ret));
            ulong left = p.Take(RenameCard, 1);
            p.Nickname = name;
            Offset<ItemInfo> item = ItemInfo.CreateItemInfo(fbb, RenameCard, left);
            StringOffset nickname = fbb.CreateString(name);
            return Finish(fbb, PlayerRenameReply.CreatePlayerRenameReply(fbb, RetCode: 0, ItemOffset: item, NicknameOffset: nickname));
        }
    }
}
