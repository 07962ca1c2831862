// Stand-in for the game's game server: the diamond shop and its parcels (see Server.cs). The Shop and
// Salelist tables name the goods; the price and stock of shop 1 are the server's (ShopPrice).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using FlatBuffers;
using GameServer_Player_Messages;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Diamond price of each Shop row (by ID), and the stock a player may buy of each.</summary>
        public static readonly Dictionary<uint, uint> ShopPrice = new Dictionary<uint, uint> { { 1, 20 }, { 2, 50 }, { 3, 100 }, { 4, 200 } };
        public const int DiamondShopStock = 10;
        public const ushort ParcelStock = 1;

        static Offset<ShopItemInfo> ShopItemOf(FlatBufferBuilder fbb, PlayerState p, uint shopId)
        {
            int bought;
            p.ShopBought.TryGetValue(shopId, out bought);
            uint price;
            ShopPrice.TryGetValue(shopId, out price);
            return ShopItemInfo.CreateShopItemInfo(fbb, ShopID: shopId, ItemAmount: DiamondShopStock - bought, Price: price, Currency: 4);
        }

        /// <summary>GetShop 0x0600 {ShopType}: shop 1 (DiamondShop) lists the Shop rows of ShopPrice; its score 0 is the diamonds held.
        /// Other shops (alliance, dungeon, feast) are their areas' own.</summary>
        [Request(0x0600)]
        byte[] GetShop(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.GetShop.GetRootAsGetShop(bb).ShopType;
            if (type == PartyShopType) return PartyGetShop(bb, p);
            if (type == 4 || type == 5) return StageGetShop(bb, p);
            return DiamondShop(type, p);
        }

        static byte[] DiamondShop(ushort type, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(256);
            Offset<ShopItemInfo>[] items = type == 1 ? ShopPrice.Keys.Select(id => ShopItemOf(fbb, p, id)).ToArray() : new Offset<ShopItemInfo>[0];
            VectorOffset item = GetShopReply.CreateShopItemVector(fbb, items);
            VectorOffset score = GetShopReply.CreateScoreVector(fbb, new[] { ScoreInfo.CreateScoreInfo(fbb, 4, p.Diamond, p.Diamond) });
            return Finish(fbb, GetShopReply.CreateGetShopReply(fbb, RetCode: 0, ScoreOffset: score, ShopItemOffset: item, ShopType: type));
        }

        /// <summary>PurchaseItem 0x0601 {ShopType 1, ShopID}: takes the price in diamonds and gives Bundle of the
        /// item. Refused: too few diamonds (804), VIP below the row's Vip (803), none left (801). Items
        /// answer with the totals now held: the item, then the diamonds.</summary>
        [Request(0x0601)]
        byte[] PurchaseItem(ByteBuffer bb, PlayerState p)
        {
            ushort type = GameServer_Player_Messages.PurchaseItem.GetRootAsPurchaseItem(bb).ShopType;
            if (type == PartyShopType) return PartyPurchaseItem(bb, p);
            if (type == 4 || type == 5) return StagePurchaseItem(bb, p);
            return DiamondPurchase(GameServer_Player_Messages.PurchaseItem.GetRootAsPurchaseItem(bb), p);
        }

        static byte[] DiamondPurchase(GameServer_Player_Messages.PurchaseItem req, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            JsonElement? cfg = QuestRow("Shop", (int)req.ShopID);
            uint price = 0;
            int bought;
            p.ShopBought.TryGetValue(req.ShopID, out bought);
            uint ret = 0;
            if (req.ShopType != 1 || cfg == null || !ShopPrice.TryGetValue(req.ShopID, out price)) ret = ERR_NOT_REACHED;
            else if (bought >= DiamondShopStock) ret = ERR_SOLD_OUT;
            else if (p.VIP < QuestInt(cfg.Value, "Vip")) ret = ERR_VIP_LIMIT;
            else if (p.Diamond < price) ret = ERR_NOT_ENOUGH_GOLD;
            if (ret != 0)
                return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, RetCode: ret, ShopType: req.ShopType));
            uint itemId = (uint)QuestInt(cfg.Value, "ItemID");
            p.Take(4, price);
            ulong held = p.Give(itemId, (ulong)QuestInt(cfg.Value, "Bundle"));
            p.ShopBought[req.ShopID] = bought + 1;
            VectorOffset items = PurchaseItemReply.CreateItemVector(fbb, new[] { ItemInfo.CreateItemInfo(fbb, itemId, held), ItemInfo.CreateItemInfo(fbb, 4, p.Diamond) });
            Offset<ShopItemInfo> shopItem = ShopItemOf(fbb, p, req.ShopID);
            return Finish(fbb, PurchaseItemReply.CreatePurchaseItemReply(fbb, RetCode: 0, ShopType: req.ShopType, ItemOffset: items, ShopItemOffset: shopItem));
        }

        static Offset<ShopParcelInfo> ParcelOf(FlatBufferBuilder fbb, PlayerState p, uint id)
        {
            ushort bought;
            p.ParcelBought.TryGetValue(id, out bought);
            return ShopParcelInfo.CreateShopParcelInfo(fbb, ParcelID: id, ValidTime: QuestNow() + 7 * 86400, ParcelAmount: (ushort)(ParcelStock - bought));
        }

        /// <summary>GetShopParcel 0x0602: every Salelist row, one of each for sale for a week.</summary>
        [Request(0x0602)]
        byte[] GetShopParcel(ByteBuffer bb, PlayerState p)
        {
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            VectorOffset parcels = GetShopParcelReply.CreateParcelVector(fbb, QuestRows("Salelist").Select(r => ParcelOf(fbb, p, (uint)QuestInt(r, "ID"))).ToArray());
            return Finish(fbb, GetShopParcelReply.CreateGetShopParcelReply(fbb, RetCode: 0, ParcelOffset: parcels));
        }

        /// <summary>PurchaseParcel 0x0603 {ParcelID}: takes PriceCurrent diamonds, gives Item1..8. Refused: none
        /// left (801), VIP below VIPLimit (803), too few diamonds (804).</summary>
        [Request(0x0603)]
        byte[] PurchaseParcel(ByteBuffer bb, PlayerState p)
        {
            uint id = GameServer_Player_Messages.PurchaseParcel.GetRootAsPurchaseParcel(bb).ParcelID;
            FlatBufferBuilder fbb = new FlatBufferBuilder(128);
            JsonElement? cfg = QuestRow("Salelist", (int)id);
            ushort bought;
            p.ParcelBought.TryGetValue(id, out bought);
            uint ret = 0;
            if (cfg == null || bought >= ParcelStock) ret = ERR_SOLD_OUT;
            else if (p.VIP < QuestInt(cfg.Value, "VIPLimit")) ret = ERR_VIP_LIMIT;
            else if (p.Diamond < (ulong)QuestInt(cfg.Value, "PriceCurrent")) ret = ERR_NOT_ENOUGH_GOLD;
            if (ret != 0)
                return Finish(fbb, PurchaseParcelReply.CreatePurchaseParcelReply(fbb, RetCode: ret, Diamond: p.Diamond));
            p.Take(4, (ulong)QuestInt(cfg.Value, "PriceCurrent"));
            p.ParcelBought[id] = (ushort)(bought + 1);
            VectorOffset items = GiveItems(fbb, p, RowItems(cfg.Value, "Item{0}ID", "Item{0}Num", 8), PurchaseParcelReply.CreateItemVector);
            Offset<ShopParcelInfo> parcel = ParcelOf(fbb, p, id);
            return Finish(fbb, PurchaseParcelReply.CreatePurchaseParcelReply(fbb, RetCode: 0, Diamond: p.Diamond, ItemOffset: items, ParcelOffset: parcel));
        }
    }
}
